using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
    [MDANameAttribute("CYVETOSpolCiselniky:Ciselnikisp_KodyKa")]
    public partial class Ciselnikisp_KodyKa: Ciselnikisp_KodyKaGen
    { 
    }
}
