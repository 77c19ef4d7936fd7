using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyVyber;

namespace CYVETO.WinControls.Ciselniky
{
  #region CiselnikUsCleneniTree
  public class CiselnikUsCleneniTree : AvCiselnik, AvICiselnik
  {
		private System.ComponentModel.Container components = null;
    private bool jenNeurcKZANeZruseni = false;
    private bool jenNezrusene = false;
    private bool vcetneNeprANeplSkladu = false;

    public CiselnikUsCleneniTree()
    {
      try
      {
        InitializeComponent();
        // Called before Init, so the first load already sees the parameters.
        nastavParam();
        
        // toto je konfigurace pro AvCiselnik - co je ID atd.
        KeyField = "id";
        IDProCache = "cUsCleneniSkladTree";
        DisplayField = "nazev";
        DetailField = "nazevSkladu";
        this.DisplayWidth = 250;

        // sloupce do popupu
        AddPopupColumn("nazev", "Název umístění", 110);
        AddPopupColumn("nazevNadriz", "Název nadříz. členění", 110);
        AddPopupColumn("nazevSkladu", "Sklad", 110);

        // The handler is attached before the caption button is added and before Init runs.
        ButtonCaptionPressed += new System.EventHandler(CiselnikUsPolozkaTree_ButtonPressed);

        AddButtonCaption(" •");
        Init("cUsCleneniSkladTree");

      }
      catch (Exception ex)
      { AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
    }
    /// <summary>
    /// Rebuilds AdditionalParms from scratch on every call, so any parameter added from outside is
    /// dropped. Each of the three flags is sent only when it is true.
    /// </summary>
    public virtual void nastavParam()
    {
      if (AdditionalParms == null)
        AdditionalParms = new Hashtable();
      // Clears the parameters in place, which also affects any other holder of this same
      // Hashtable.
      AdditionalParms.Clear();//musim smazat - je klonovany ve frmUsPolozkaTree

      if (this.vcetneNeprANeplSkladu)
        AdditionalParms.Add("vcetneNeprANeplSkladu", true);
      if (this.jenNeurcKZANeZruseni)
        AdditionalParms.Add("jenNeurcKZANeZruseni", true);
      if (this.jenNezrusene)
        AdditionalParms.Add("jenNezrusene", true);
    }


    #region properties
    public bool JenNeurcKZANeZruseni
    {
      get { return jenNeurcKZANeZruseni; }
      set
      {
        jenNeurcKZANeZruseni = value;
        nastavParam();
      }
    }
    public bool JenNezrusene
    {
      get { return jenNezrusene; }
      set
      {
        jenNezrusene = value;
        nastavParam();
      }
    }
    public bool VcetneNeprANeplSkladu
    {
      get { return vcetneNeprANeplSkladu; }
      set
      {
        vcetneNeprANeplSkladu = value;
        nastavParam();
      }
    }
    #endregion

    /// <summary>
    /// Opens the browse dialog and, on OK, selects whatever object the dialog returned.
    /// </summary>
    protected void CiselnikUsPolozkaTree_ButtonPressed(object sender, System.EventArgs e)
    {
      frmUsCleneniBrowse frm = new frmUsCleneniBrowse(null);
      if (frm.ShowAsDialog() == DialogResult.OK)
        this.SetObjectId(frm.CObjectName, frm.CObject_id);
    }
    /// <summary>
    /// A stock item is shown as a copy row, so its id is looked up through cUsPolozka_id. Any other
    /// object name uses the id directly as the Key.
    /// </summary>
    public void SetObjectId(string cObjectName, string cObject_id)
    {
      //pokud jde o polozku, je radkem v ciselniku reprezentovana jeji kopii, kterou najdu podle cUsPolozka_id
      if (this.CurrentDataView != null && cObjectName == "cUsPolozka")
      {
        // The id is put into the filter text unescaped. Without a copy row the Key stays as it was.
        DataRow[] dr = this.CurrentDataView.Table.Select("cUsPolozka_id='" + cObject_id + "'");
        if (dr.Length > 0)
          this.Key = dr[0]["id"].ToString();
      }
      else 
        this.Key = cObject_id;
    }
    public string CUsSklad_id
    {
      get
      {
        // Gives an empty string when no row is selected.
        return CurrentDataRow == null ? "" : CurrentDataRow["cUsSklad_id"].ToString();
      }
    }
    /// <summary>
    /// The id depends on the row's imgIndex: above 6 is a stock item (id), 2 to 6 except 4 is a
    /// storage place (cUsCleneniSklad_id), 1 and 4 (invalid) are a warehouse (id). 0 or below gives
    /// "". imgIndex must be an int, or the cast throws.
    /// </summary>
    public string CObject_id
    {
      get
      {
        string vysl = "";
        if (CurrentDataRow != null)
        {
          int imgIndex = (int)CurrentDataRow["imgIndex"];
          if (imgIndex > 6)//polozky
            vysl = CurrentDataRow["id"].ToString();
          else if (imgIndex > (int)frmUsCleneniBrowse.TreeObjectImage.skladPlatny && imgIndex != (int)frmUsCleneniBrowse.TreeObjectImage.skladNeplatny)  //skladova mista
            vysl = CurrentDataRow["cUsCleneniSklad_id"].ToString();
          else if (imgIndex == (int)frmUsCleneniBrowse.TreeObjectImage.skladPlatny || imgIndex == (int)frmUsCleneniBrowse.TreeObjectImage.skladNeplatny)//sklady (4 = neplatny sklad)
            vysl = CurrentDataRow["id"].ToString();
        }

        return vysl;
      }
    }
    public string CObjectName
    {
      get
      {
        string vysl = "";
        if (CurrentDataRow != null)
        {
          int imgIndex = (int)CurrentDataRow["imgIndex"];
          if (imgIndex > 6)//polozky
            vysl = "cUsPolozka";
          else if (imgIndex > (int)frmUsCleneniBrowse.TreeObjectImage.skladPlatny && imgIndex != (int)frmUsCleneniBrowse.TreeObjectImage.skladNeplatny)  //skladova mista
            vysl = "cUsCleneniSklad";
          else if (imgIndex == (int)frmUsCleneniBrowse.TreeObjectImage.skladPlatny || imgIndex == (int)frmUsCleneniBrowse.TreeObjectImage.skladNeplatny)//sklady (4 = neplatny sklad)
            vysl = "cUsSklad";
        }

        return vysl;
      }
      // The setter only validates and stores nothing: it throws for any value other than empty,
      // cUsSklad, cUsCleneniSklad or cUsPolozka.
      set
      {
        if (!string.IsNullOrEmpty(value) && value != "cUsSklad" && value != "cUsCleneniSklad"
          && value != "cUsPolozka")
          throw new Exception("Nepovoleny cObjectName.");
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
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
