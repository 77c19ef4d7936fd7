/*
 * Sets up a contact lookup keyed by id that displays kontakt with poznamka as the detail. Both
 * popup columns are 80 wide. The cache id cKontakt differs from the Init name cKontaktCiselnik.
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
 
namespace CYVETO.SpolCiselniky.OF
{
  public class CiselnikKontaktGen : CYVETOCiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikKontaktGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikKontaktGen()
    {
    }

    
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "kontakt";
      this.AddPopupColumn("kontakt", "Kontakt", 80);
      DetailField = "poznamka";
      this.AddPopupColumn("poznamka", "Poznámka", 80);
      this.IDProCache = "cKontakt";

      this.Init("cKontaktCiselnik");
    }
  }
}
