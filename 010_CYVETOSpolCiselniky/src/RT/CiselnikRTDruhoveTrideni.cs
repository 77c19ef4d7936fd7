using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTDruhoveTrideni")]
    public partial class CiselnikRTDruhoveTrideni : CiselnikRTDruhoveTrideniGen
    { 
    }
}
