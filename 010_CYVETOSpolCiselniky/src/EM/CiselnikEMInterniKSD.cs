using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EM
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEMInterniKSD")]
    public partial class CiselnikEMInterniKSD: CiselnikEMInterniKSDGen
    { 
    }
}
