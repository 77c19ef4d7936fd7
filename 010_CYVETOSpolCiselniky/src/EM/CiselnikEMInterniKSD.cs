using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys.DALPrizpusobeni;
using CYVETO.DAL.Extensions;

namespace CYVETO.SpolCiselniky.EM
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEMInterniKSD")]
    public partial class CiselnikEMInterniKSD: CiselnikEMInterniKSDGen
    { 
    }
}
