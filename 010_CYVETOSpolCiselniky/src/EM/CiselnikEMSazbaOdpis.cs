using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys.DALPrizpusobeni;
using CYVETO.DAL;
using CYVETO.DAL.Extensions;

namespace CYVETO.SpolCiselniky.EM
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEMSazbaOdpis")]
    public partial class CiselnikEMSazbaOdpis: CiselnikEMSazbaOdpisGen
    { 
    }
}
