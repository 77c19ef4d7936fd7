/*
 * Sets up a lookup keyed by id that displays cisloUrovne with popis as the detail. Both popup
 * columns are 80 wide. No cache id is set before Init receives cERMSUrovenPravidla.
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
 
namespace CYVETO.SpolCiselniky.ERMS
{
  public class CiselnikERMSUrovenPravidlaGen : CYVETOCiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikERMSUrovenPravidlaGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikERMSUrovenPravidlaGen()
    {
    }

    
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "cisloUrovne";
      this.AddPopupColumn("cisloUrovne", "Úroveň", 80);
      DetailField = "popis";
      this.AddPopupColumn("popis", "Popis", 80);
      this.Init("cERMSUrovenPravidla");
    }
  }
}
