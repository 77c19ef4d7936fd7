/*
 * Exposes CiselnikVPSVydajStavGen unchanged under the MDAName key
 * "CYVETOSpolCiselniky:CiselnikVPSVydajStav".
 */
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.VPS
{
   [MDAName("CYVETOSpolCiselniky:CiselnikVPSVydajStav")]
   public class CiselnikVPSVydajStav : SpolCiselniky.VPS.CiselnikVPSVydajStavGen
   {
   }

}
