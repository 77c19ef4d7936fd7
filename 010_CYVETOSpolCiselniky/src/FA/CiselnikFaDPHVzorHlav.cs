using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.FA
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikFaDPHVzorHlav")]
    public partial class CiselnikFaDPHVzorHlav : CiselnikFaDPHVzorHlavGen
    {
    }
}
