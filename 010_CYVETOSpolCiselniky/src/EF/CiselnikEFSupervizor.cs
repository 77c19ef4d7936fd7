using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys.DALPrizpusobeni;
using CYVETO.DAL;
using CYVETO.DAL.Extensions;

namespace CYVETO.SpolCiselniky.EF
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEFSupervizor")]
    public partial class CiselnikEFSupervizor: CiselnikEFSupervizorGen
    {
    }
}
