/*
 * Adds nothing to the lookup its base class configures except the MDANameAttribute name.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IAE
 {
   [MDANameAttribute("CYVETOSpolCiselniky:CiselnikIAEUzlyPodleTypuZprav")]
   public class CiselnikIAEUzlyPodleTypuZprav : CiselnikIAEUzlyPodleTypuZpravGen
   {
   }
}
