using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník <see cref="cMTZKategoriePolozek"/>.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikMTZKategoriePolozek")]
    public class CiselnikMTZKategoriePolozek : CiselnikMTZKategoriePolozekGen
    {
    }
}
