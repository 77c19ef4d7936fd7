/*
 * Sets up a lookup keyed by id that displays nazev with popis as the detail. Both popup columns
 * are 80 wide. No cache id is set before Init receives cSSSkupinaProjSlozek.
 */
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
#region region pro PRO multikontriku (sdilena data)

using System.Data.SqlClient;
using System.Windows;
using CYVETO.XAMLControls.Custom;
#endregion
 
namespace CYVETO.SpolCiselniky.SS
{
  public class CiselnikSSSkupinaProjSlozekGen : CYVETOCiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikSSSkupinaProjSlozekGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikSSSkupinaProjSlozekGen()
    {
    }

    
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "nazev";
      this.AddPopupColumn("nazev", "Název", 80);
      DetailField = "popis";
      this.AddPopupColumn("popis", "Popis", 80);
      this.Init("cSSSkupinaProjSlozek");
    }
  }
}
