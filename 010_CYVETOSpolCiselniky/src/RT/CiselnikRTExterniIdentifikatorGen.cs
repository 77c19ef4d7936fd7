/*
 * Sets up a lookup keyed by id that displays externiIdentifikator with popis as the detail. Both
 * popup columns are 80 wide. The cache id cRTExterniIdentifikator differs from the Init name
 * cRTExterniIdentifikatorCiselnik. The subclass builds its filters on top of this configuration.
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

namespace CYVETO.SpolCiselniky.RT
{
  public class CiselnikRTExterniIdentifikatorGen : CYVETOCiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikRTExterniIdentifikatorGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikRTExterniIdentifikatorGen()
    {
    }

    
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "externiIdentifikator";
      this.AddPopupColumn("externiIdentifikator", "Externí identifikátor", 80);
      DetailField = "popis";
      this.AddPopupColumn("popis", "Popis", 80);
      this.IDProCache = "cRTExterniIdentifikator";

      this.Init("cRTExterniIdentifikatorCiselnik");
    }
  }
}
