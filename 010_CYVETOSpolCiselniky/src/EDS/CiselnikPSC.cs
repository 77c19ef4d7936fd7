/*
 * Exposes CiselnikPSCGen unchanged under the MDAName key "CYVETOSpolCiselniky:CiselnikPSC".
 */
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EDS
{
   [MDAName("CYVETOSpolCiselniky:CiselnikPSC")]
   public class CiselnikPSC : SpolCiselniky.EDS.CiselnikPSCGen
   {
   }
}
