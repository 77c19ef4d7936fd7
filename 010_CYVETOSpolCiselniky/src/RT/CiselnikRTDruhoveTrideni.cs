using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys.DALPrizpusobeni;
using CYVETO.DAL.Extensions;

namespace CYVETO.SpolCiselniky.RT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTDruhoveTrideni")]
    public partial class CiselnikRTDruhoveTrideni : CiselnikRTDruhoveTrideniGen
    { 
    }
}
