using System.Collections;
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
   /// <summary>
   /// This is registered under its MDA name and adds module and version filtering.
   /// </summary>
   [MDAName("CYVETOSpolCiselniky:CiselnikVisUkol")]
   public class CiselnikVisUkol : SpolCiselniky.VIS.CiselnikVisUkolGen
   {
      /// <summary>
      /// Each call replaces the previous values; a null id removes its filter. This method does not
      /// reload the data.
      /// </summary>
      public void SetFilterModulAVerze(DBGuid modulId, DBGuid verzeId)
      {
         if (AdditionalParms == null)
            AdditionalParms = new Hashtable();

         if (!modulId.IsNull)
            AdditionalParms["cModul_id"] = modulId.ToGuid();
         else
            AdditionalParms.Remove("cModul_id");

         if (!verzeId.IsNull)
            AdditionalParms["cVisVerze_id"] = verzeId.ToGuid();
         else
            AdditionalParms.Remove("cVisVerze_id");
      }

   }
}
