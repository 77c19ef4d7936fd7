/*
 * Sets up a lookup keyed by id that displays cisloUctu with nazevUctu as the detail. Both popup
 * columns are 80 wide. The cache id cACStatUcet differs from the Init name cACStatUcetCiselnik.
 * The subclass flag later replaces DetailField set here.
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
  public class CiselnikACStatUcetGen : AvCiselnik , AvICiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikACStatUcetGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikACStatUcetGen()
    {
    }

    
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "cisloUctu";
      this.AddPopupColumn("cisloUctu", "Číslo účtu", 80);
      DetailField = "nazevUctu";
      this.AddPopupColumn("nazevUctu", "Název účtu", 80);
      this.IDProCache = "cACStatUcet";

      this.Init("cACStatUcetCiselnik");
    }
  }
}
