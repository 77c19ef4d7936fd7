using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys.DALPrizpusobeni;
using CYVETO.DAL.Extensions;

namespace CYVETO.SpolCiselniky.RT
{
    [MDANameAttribute("CYVETOSpolCiselniky:Ciselnikisp_KodyKa")]
    public partial class Ciselnikisp_KodyKa: Ciselnikisp_KodyKaGen
    { 
    }
}
