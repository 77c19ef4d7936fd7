using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.PK
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník CiselnikPKDokladPKDokladDruh.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikPKDokladPKDokladDruh")]
    public class CiselnikPKDokladPKDokladDruh : CiselnikPKDokladPKDokladDruhGen
    {
    }
}
