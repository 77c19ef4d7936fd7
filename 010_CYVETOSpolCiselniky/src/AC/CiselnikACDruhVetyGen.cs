/*
 * Sets up a lookup keyed by id that displays kod with nazev as the detail. Unlike the similar
 * definable lookup, its popup has only the kod and nazev columns, each at width 80. No IDProCache
 * is set here before Init receives cACDruhVety.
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
  public class CiselnikACDruhVetyGen : AvCiselnik  , AvICiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikACDruhVetyGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikACDruhVetyGen()
    {
    }

    
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "kod";
      this.AddPopupColumn("kod", "Kód", 80);
      DetailField = "nazev";
      this.AddPopupColumn("nazev", "Název", 80);

      this.Init("cACDruhVety");
    }
  }
}
