/*
 * Subclass of the generated list that only changes the default display width to 60.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EM
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikSKPVykaz")]
    public partial class CiselnikSKPVykaz : CiselnikSKPVykazGen
    {
        protected override int DefaultDisplayWidth { get { return (60); } }
    }
}
