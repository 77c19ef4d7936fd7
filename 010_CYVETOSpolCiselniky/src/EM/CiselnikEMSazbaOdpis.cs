using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EM
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEMSazbaOdpis")]
    public partial class CiselnikEMSazbaOdpis: CiselnikEMSazbaOdpisGen
    { 
    }
}
