using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys.DALPrizpusobeni;
using CYVETO.DAL.Extensions;

namespace CYVETO.SpolCiselniky.VPS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVPSVydajDruh")]
    public partial class CiselnikVPSVydajDruh : CiselnikVPSVydajDruhGen
    { 
    }
}
