using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys.DALPrizpusobeni;
using CYVETO.DAL;
using CYVETO.DAL.Extensions;

namespace CYVETO.SpolCiselniky.FA
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikFaDPHVzorHlav")]
    public partial class CiselnikFaDPHVzorHlav : CiselnikFaDPHVzorHlavGen
    {
    }
}
