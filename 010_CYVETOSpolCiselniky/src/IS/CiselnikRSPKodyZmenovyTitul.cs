/*
 * Exposes CiselnikRSPKodyZmenovyTitulGen unchanged under the MDAName key
 * "CYVETOSpolCiselniky:CiselnikRSPKodyZmenovyTitul".
 */
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
   [MDAName("CYVETOSpolCiselniky:CiselnikRSPKodyZmenovyTitul")]
   public class CiselnikRSPKodyZmenovyTitul : SpolCiselniky.IS.CiselnikRSPKodyZmenovyTitulGen
   {
   }
}
