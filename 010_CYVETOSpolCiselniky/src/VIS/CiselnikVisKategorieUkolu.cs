using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisKategorieUkolu")]
    public partial class CiselnikVisKategorieUkolu: CiselnikVisKategorieUkoluGen
    {
    }
}
