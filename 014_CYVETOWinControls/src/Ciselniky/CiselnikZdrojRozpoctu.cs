/*
 * Lookup control over the _kodyZdroj source, keyed by id and showing kod_zdroj with popis. Setting
 * PouzeRozpPod to true adds a pouzeRozpPod = 1 parameter. Two helpers pick a row from data already
 * loaded: VyberSRDefault takes the first row whose trimmed kod_zdroj is "SR", and VyberPrioritZroj
 * takes the first whose priorita reads "1".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Summary description for CiselnikZdrojRozpoctu.
	/// </summary>
  public class CiselnikZdrojRozpoctu : AvCiselnik, AvICiselnik
  {
		private System.ComponentModel.Container components = null;
    private bool pouzeRozpPod;

    public CiselnikZdrojRozpoctu()
    {
      this.KeyField = "id";
      this.DisplayField = "kod_zdroj";      
      this.DetailField = "popis";
      this.AddPopupColumn("kod_zdroj", "Kód zdroje" ,30);
      this.AddPopupColumn("popis", "Popis" ,80);      
      this.Init("_kodyZdroj");
    }

    public bool PouzeRozpPod
    {
      set
      {
        pouzeRozpPod = value;
        // Setting false only updates the field, and a pouzeRozpPod entry added earlier stays in
        // the parameters.
        if (pouzeRozpPod) this.PridejAdditionalParms("pouzeRozpPod", 1);
      }
      get { return pouzeRozpPod; }
    }


    //pri startu ciselnik jeste nevi o hodnote propert. ciselnik naplni az po zmene hodnoty- neco jako async
    public void VyberSRDefault()
    {
      DataTable zdroje = null;
      // Reads the whole Table behind CurrentDataView and ignores its row filter. With no view, no
      // table or no matching row, Key is left unchanged.
      if (this.CurrentDataView != null) zdroje = this.CurrentDataView.Table;
      if (zdroje != null)
      {
        foreach (DataRow zdrojR in zdroje.Rows)
        {
          // Trim lets a padded code such as "SR  " match, while the comparison stays
          // case-sensitive.
          if (zdrojR["kod_zdroj"].ToString().Trim() == "SR")
          {
            this.Key = zdrojR["id"].ToString();
            return;
          }
        }
      }
    }

    public void VyberPrioritZroj()
    {
      DataTable zdroje = null;
      // Same search as VyberSRDefault, but it compares priorita's text exactly with "1", so a
      // value such as " 1" does not match.
      if (this.CurrentDataView != null) zdroje = this.CurrentDataView.Table;
      if (zdroje != null)
      {
        foreach (DataRow zdrojR in zdroje.Rows)
        {
          if (zdrojR["priorita"].ToString() == "1")
          {
            this.Key = zdrojR["id"].ToString();
            return;
          }
        }
      }
    }

    #region Component Designer generated code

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
    
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

	  #endregion
	}
}
