/*
 * Sets up a lookup keyed by id that displays nazev, not a code, with popis as the detail. Both
 * popup columns are 80 wide. The cache id cSSProjektovaSlozka differs from the Init name
 * cSSProjektovaSlozkaAgenda.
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
  public class CiselnikSSProjektovaSlozkaGen : CYVETOCiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikSSProjektovaSlozkaGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikSSProjektovaSlozkaGen()
    {
    }

    
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "nazev";
      this.AddPopupColumn("nazev", "Název", 80);
      DetailField = "popis";
      this.AddPopupColumn("popis", "Popis", 80);
      this.IDProCache = "cSSProjektovaSlozka";
      this.Init("cSSProjektovaSlozkaAgenda");
    }
  }
}
