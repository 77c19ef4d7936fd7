/*
 * Exposes CiselnikUTOdyseaSouborStavGen unchanged under the MDAName key
 * "CYVETOSpolCiselniky:CiselnikUTOdyseaSouborStav".
 */
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.UT
{
   [MDAName("CYVETOSpolCiselniky:CiselnikUTOdyseaSouborStav")]
   public class CiselnikUTOdyseaSouborStav : SpolCiselniky.UT.CiselnikUTOdyseaSouborStavGen
   {
   }
}
