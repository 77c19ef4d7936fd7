/*
 * Lookup control over the _prgKodyProgramPodprogram source, keyed by id and showing
 * kod_programPodprogram with nazev. The bool constructor puts pouzePodprogramy = 1 into
 * AdditionalParms and records this in mPouzePodprogramy. That lets the CBlokOkruh_id setter
 * rebuild the parameters later without losing the flag. Setting CBlokOkruh_id changes the cache
 * version for the source and reloads through NactiRucneData. VyberPrioritProgram then picks the
 * first loaded row with priorita 1.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyVyber;

namespace CYVETO.WinControls.Ciselniky
{
  #region CiselnikProgramISP
  public class CiselnikProgramISP : AvCiselnik, AvICiselnik
  {
		private System.ComponentModel.Container components = null;

    private string cBlokOkruh_id = null;
    private bool mPouzePodprogramy = false;

    public CiselnikProgramISP()
    {
			KeyField = "id";
      DisplayField="kod_programPodprogram";     
      DetailField="nazev";
      this.AddPopupColumn("kod_programPodprogram", "Kód podprogramu", 30);
      this.AddPopupColumn("nazev", "Název" ,80);
      this.IDProCache = "_prgKodyProgramPodprogram";        
		  Init("_prgKodyProgramPodprogram");
		}
    public CiselnikProgramISP(bool pouzePodprogramy)
    {
			KeyField = "id";
      DisplayField="kod_programPodprogram";     
      DetailField="nazev";
      AddPopupColumn("kod_programPodprogram", "Kód podprogramu", 30);
      AddPopupColumn("nazev", "Název", 80);
      IDProCache = "_prgKodyProgramPodprogram";
      Hashtable hParms = new Hashtable();
      hParms.Add("pouzePodprogramy", 1);
      mPouzePodprogramy = true;
      this.AdditionalParms = hParms;
      Init("_prgKodyProgramPodprogram");
    }

    #region Zajišt.rozšíření
    public string CBlokOkruh_id
    {
      set
      {
        // A new table replaces AdditionalParms only for a non-null id. With null, the previous
        // parameters stay in place, but the version change and the reload still happen.
        cBlokOkruh_id = value;
        Hashtable hParms = new Hashtable();
        if (cBlokOkruh_id != null)
        {
          hParms.Add("cBlokOkruh_id", cBlokOkruh_id);
          // Re-added because the fresh table would otherwise drop the flag that the bool
          // constructor set.
          if (mPouzePodprogramy) hParms.Add("pouzePodprogramy", 1);
          this.AdditionalParms = hParms;
        }
        // Runs before NactiRucneData, so the reload happens after the version for
        // _prgKodyProgramPodprogram has been changed.
        CYVETO.CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_prgKodyProgramPodprogram");
        NactiRucneData();
      }
    }
    //vybere z daneho rozpoctu default programove oblasti
    public void VyberPrioritProgram()
    {
      DataTable progOblasti = null;
      // Searches the whole underlying Table, not just the rows the view's filter shows. With no
      // view or no table, Key is not touched.
      if (this.CurrentDataView != null) progOblasti = this.CurrentDataView.Table;
      if (progOblasti != null)
      {
        foreach (DataRow progOblastR in progOblasti.Rows)
        {
          // The first row whose priorita reads "1" sets Key and ends the search. Without such a
          // row, Key stays as it was.
          if (progOblastR["priorita"].ToString() == "1")
          {
            this.Key = progOblastR["id"].ToString();
            return;
          }
        }
      }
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
	}
  #endregion
}
