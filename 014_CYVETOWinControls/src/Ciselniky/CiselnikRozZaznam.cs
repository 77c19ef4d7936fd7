/*
 * Lookup control over the cCiselnikRozZaznam source, keyed by id and showing cisloDokladu with
 * popis. Its rows can be narrowed on the client by cStredisko_id. FiltrujPodleStredisek builds a
 * row filter from the base VratRowFilter, a fragment from the caller, and one or two cStredisko
 * values. It assigns the result to CurrentDataView.RowFilter, so nothing is reloaded. When the
 * OORO_PKCDCR parameter is true, each given value is widened by the value that
 * GetUzloveStrediskoFromStredisko returns for it. Rows carrying that value match only where
 * nabizetPodrStred = 1.
 */
using System;
using System.Collections;
using System.Data;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyVyber;
using System.Windows.Forms;



namespace CYVETO.WinControls.Ciselniky
{
  public class CiselnikRozZaznam : AvCiselnik, AvICiselnik
  {
		private System.ComponentModel.Container components = null;

    public CiselnikRozZaznam()
    {
      InitializeComponent();
      KeyField = "id";
      DisplayField = "cisloDokladu";
      DetailField = "popis";
      IDProCache = "cRozZaznam";
      AddPopupColumn("cisloDokladu", "Číslo", 2);
      AddPopupColumn("popis", "Popis", 150);
      Init("cCiselnikRozZaznam");
    }
    public void FiltrujPodleStredisek(string cStredisko_MD,string cStredisko_D,string addPKRowFilter)
    {
      if (this.Enabled)//aby se vymenou format.vyuctu nefiltoval ciselnik kdyz je disablnuty
      {

        string MDstrNadrizene = null;
        string Dstrnadrizene = null;

        CYVETO.CYVETOFramework.cParametr parmFiltrovatClidPodrizSt = new CYVETO.CYVETOFramework.cParametr(CYVETO.CYVETOFramework.Session.Current.ID);
        // The parameter is read on every call. Its Hodnota text must be a boolean such as "True"
        // or "False", or Convert.ToBoolean throws a FormatException.
        parmFiltrovatClidPodrizSt = (CYVETO.CYVETOFramework.cParametr)parmFiltrovatClidPodrizSt.ClientLoad("OORO_PKCDCR");


        string rowFilter = VratRowFilter();
        // An empty base filter becomes " 1=1 ", so every later fragment can start with " and ".
        if (string.IsNullOrEmpty(rowFilter)) rowFilter = " 1=1 ";
        // addPKRowFilter is appended as-is, so it must begin with its own connective, such as "
        // and ...".
        if (!string.IsNullOrEmpty(addPKRowFilter)) rowFilter += addPKRowFilter; //z gridu

        // Branch for MD only. For example, MD "S1" with the parameter false yields " 1=1  and
        // (cStredisko_id = 'S1')".
        if (!string.IsNullOrEmpty(cStredisko_MD) && string.IsNullOrEmpty(cStredisko_D))
        {
          rowFilter += " and (cStredisko_id = '" + cStredisko_MD + "'";

          if (Convert.ToBoolean(parmFiltrovatClidPodrizSt.Hodnota.ToString()))
          {

            Hashtable hParms = new Hashtable();
            hParms.Add("cStredisko_id", cStredisko_MD);
            DataTable dtUzlovaStr = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("GetUzloveStrediskoFromStredisko", CYVETO.CYVETOFramework.Session.Current.ID, null, hParms);
            // The returned value is used only when exactly one row comes back. Otherwise
            // MDstrNadrizene stays null, and the concatenation compares with an empty quoted
            // string.
            if (dtUzlovaStr.Rows.Count == 1)
              MDstrNadrizene = dtUzlovaStr.Rows[0]["cStredisko_id"].ToString();

            rowFilter += " or (cStredisko_id = '" + MDstrNadrizene + "' and nabizetPodrStred = 1)";//podriz.strediska
          }

          rowFilter += ")";
        }

        // Mirrors the MD-only branch for a D value given alone, looking up Dstrnadrizene in the
        // same way.
        if (string.IsNullOrEmpty(cStredisko_MD) && !string.IsNullOrEmpty(cStredisko_D))
        {
          rowFilter += " and (cStredisko_id = '" + cStredisko_D + "'";

          if (Convert.ToBoolean(parmFiltrovatClidPodrizSt.Hodnota.ToString()))
          {

            Hashtable hParms = new Hashtable();
            hParms.Add("cStredisko_id", cStredisko_D);
            DataTable dtUzlovaStr = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("GetUzloveStrediskoFromStredisko", CYVETO.CYVETOFramework.Session.Current.ID, null, hParms);
            if (dtUzlovaStr.Rows.Count == 1)
              Dstrnadrizene = dtUzlovaStr.Rows[0]["cStredisko_id"].ToString();

            rowFilter += " or (cStredisko_id = '" + Dstrnadrizene + "' and nabizetPodrStred = 1)";//podriz.strediska
          }

          rowFilter += ")";
        }


        // Both values given: a row may match either side. With the parameter true, each value is
        // looked up separately, reusing hParms after Clear, and the two widened groups are joined
        // by or. With false, MD "S1" and D "S2" append " and (cStredisko_id ='S1' or cStredisko_id
        // ='S2')".
        if (!string.IsNullOrEmpty(cStredisko_MD) && !string.IsNullOrEmpty(cStredisko_D))
        {
          if (Convert.ToBoolean(parmFiltrovatClidPodrizSt.Hodnota.ToString()))
          {
            Hashtable hParms = new Hashtable();
            hParms.Add("cStredisko_id", cStredisko_MD);
            DataTable dtUzlovaStr = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("GetUzloveStrediskoFromStredisko", CYVETO.CYVETOFramework.Session.Current.ID, null, hParms);
            if (dtUzlovaStr.Rows.Count == 1)
              MDstrNadrizene = dtUzlovaStr.Rows[0]["cStredisko_id"].ToString();

            hParms.Clear();
            hParms.Add("cStredisko_id", cStredisko_D);
            dtUzlovaStr.Clear();
            dtUzlovaStr = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("GetUzloveStrediskoFromStredisko", CYVETO.CYVETOFramework.Session.Current.ID, null, hParms);
            if (dtUzlovaStr.Rows.Count == 1)
              Dstrnadrizene = dtUzlovaStr.Rows[0]["cStredisko_id"].ToString();

            rowFilter += " and ( (cStredisko_id ='" + cStredisko_MD + "' or (cStredisko_id = '" + MDstrNadrizene + "' and nabizetPodrStred = 1)) or (cStredisko_id ='" + cStredisko_D + "' or (cStredisko_id = '" + Dstrnadrizene + "' and nabizetPodrStred = 1)) )";
          }
          else
            rowFilter += " and (cStredisko_id ='" + cStredisko_MD + "' or cStredisko_id ='" + cStredisko_D + "')";
        }

        // With both values empty, only the base filter and addPKRowFilter remain. The DataView
        // throws if the assembled expression does not parse.
        this.CurrentDataView.RowFilter = rowFilter;
      }
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
  }
}
