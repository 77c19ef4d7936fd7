/*
 * Uses CiselnikEMDruhMajetkuGen with SqlTablePrefix "DR" set in AdjustControls. This override does
 * not call base.AdjustControls.
 */
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EM
{
   [MDAName("CYVETOSpolCiselniky:CiselnikEMDruhMajetku")]
   public class CiselnikEMDruhMajetku : SpolCiselniky.EM.CiselnikEMDruhMajetkuGen
   {
      protected override void AdjustControls()
      {
         this.SqlTablePrefix = "DR";
      }
   }
}
