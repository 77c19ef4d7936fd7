/*
 * Sets up a lookup keyed by id that displays kod with nazev as the detail. The popup shows both
 * columns at width 80. IDProCache is cACSkupinaPartneru, the same name the subclass passes to
 * GetDataTableFromDataStore. Init receives the different name cACSkupinaPartneruAgenda.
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

namespace CYVETO.SpolCiselniky.AC
{
  /// <summary>
  /// Partner group picker. It derives from CYVETOCiselnik, unlike the AvCiselnik-based AC pickers.
  /// </summary>
  public class CiselnikACSkupinaPartneruGen : CYVETOCiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikACSkupinaPartneruGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikACSkupinaPartneruGen()
    {
    }

    
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "kod";
      this.AddPopupColumn("kod", "Kód", 80);
      DetailField = "nazev";
      this.AddPopupColumn("nazev", "Název", 80);
      this.IDProCache = "cACSkupinaPartneru";

      this.Init("cACSkupinaPartneruAgenda");
    }
  }
}
