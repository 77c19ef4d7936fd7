using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VPS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVPSVydajDruh")]
    public partial class CiselnikVPSVydajDruh : CiselnikVPSVydajDruhGen
    { 
    }
}
