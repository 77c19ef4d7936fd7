using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Custom;


namespace CYVETO.SpolCiselniky.RT
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník CiselnikRTRozpoctovyUcet.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikRTRozpoctovyUcet")]
    public class CiselnikRTRozpoctovyUcet : CiselnikRTRozpoctovyUcetGen
    {
    }
}
