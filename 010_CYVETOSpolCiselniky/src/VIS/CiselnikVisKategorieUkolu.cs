using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys.DALPrizpusobeni;
using CYVETO.DAL;
using CYVETO.DAL.Extensions;

namespace CYVETO.SpolCiselniky.VIS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisKategorieUkolu")]
    public partial class CiselnikVisKategorieUkolu: CiselnikVisKategorieUkoluGen
    {
    }
}
