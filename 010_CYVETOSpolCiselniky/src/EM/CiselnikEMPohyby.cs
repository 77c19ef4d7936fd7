/*
 * Adds JenUcetni, which replaces any existing Where with " ucetni = 1 " on the CiselnikEMPohybyGen
 * lookup.
 */
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EM
{
   [MDAName("CYVETOSpolCiselniky:CiselnikEMPohyby")]
   public class CiselnikEMPohyby : SpolCiselniky.EM.CiselnikEMPohybyGen
   {
      public void JenUcetni()
      {
         Where = " ucetni = 1 ";
      }
   }
}
