/*
 * Lookup control over the cPodaciList source, where cisloListu serves as key, display and detail.
 * It is sent with a ciselnik = true parameter. NastavParametry stores an optional lower bound, and
 * the overridden VratRowFilter appends cisloListu >= bound to whatever filter the base returns.
 */
using System;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyVyber;

namespace CYVETO.WinControls.Ciselniky
{
  #region CiselnikSsPodaciList
  public class CiselnikSsPodaciList : AvCiselnik, AvICiselnik
  {
    #region Declarations
    private System.ComponentModel.Container components = null;
    private string minList = null; 
    #endregion Declarations

    #region Construktors
    public CiselnikSsPodaciList()
    {
      try
      {
        InitializeComponent();
        Aktual = false;
        KeyField = "cisloListu";
        DisplayField = "cisloListu";
        DetailField = "cisloListu";
        AddPopupColumn("cisloListu", "Podací list", 50);
        AddPopupColumn("datOdesilani", "Datum odeslání", 110);
        DisplayWidth = 85;
        this.PopisekVisible = false;
        PridejAdditionalParms("ciselnik",true);
        Init("cPodaciList");
      }
      catch (Exception ex)
      { AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }
    } 
    #endregion Construktors

    #region Public
    public override void NastavParametry(object param)
    {
      // Null clears the bound. Any other value is kept as its ToString text and later inserted
      // unquoted, so it must be numeric for the filter to parse.
      if (param == null)
        minList = null;
      else
        minList = param.ToString();
    }
    public override string VratRowFilter()
    {
      string vysl = base.VratRowFilter();
      // For example, base "a = 1" with minList "100" gives "(a = 1) and  cisloListu >= 100". An
      // empty base gives " cisloListu >= 100". With no bound, the base filter is returned
      // unchanged.
      if (!string.IsNullOrEmpty(minList))
      {
        if (!string.IsNullOrEmpty(vysl))
          vysl = "(" + vysl + ") and ";
        vysl = vysl + " cisloListu >= " + minList;
      }
      return vysl;
    }     
    #endregion Public             

    #region Component Designer generated code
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
  #endregion
}
