/*
 * Extends the generated setup: InitializeFromMDA runs the base configuration first and then sets
 * Aktual to true.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTStrediskaNakladova")]
    public partial class CiselnikRTStrediskaNakladova: CiselnikRTStrediskaNakladovaGen
    { 
        protected override void InitializeFromMDA()
        {
            base.InitializeFromMDA();
            this.Aktual = true;
        }
    }
}
