/*
 * Exposes CiselnikVisSmluvniVztahGen unchanged under the MDAName key
 * "CYVETOSpolCiselniky:CiselnikVisSmluvniVztah".
 */
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
   [MDAName("CYVETOSpolCiselniky:CiselnikVisSmluvniVztah")]
   public class CiselnikVisSmluvniVztah : SpolCiselniky.VIS.CiselnikVisSmluvniVztahGen
   {
   }
}
