using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.SB
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikSouborProCNBParametr")]
    public class CiselnikSouborProCNBParametr : CiselnikSouborProCNBParametrGen
    {
    }
}
