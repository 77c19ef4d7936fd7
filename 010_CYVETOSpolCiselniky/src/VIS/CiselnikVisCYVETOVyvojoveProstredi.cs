using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisCYVETOVyvojoveProstredi")]
    public partial class CiselnikVisCYVETOVyvojoveProstredi : CiselnikVisCYVETOVyvojoveProstrediGen
    { 
    }
}
