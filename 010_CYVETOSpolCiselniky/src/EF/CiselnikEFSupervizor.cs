using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EF
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEFSupervizor")]
    public partial class CiselnikEFSupervizor: CiselnikEFSupervizorGen
    {
    }
}
