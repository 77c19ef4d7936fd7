/*
 * Configures a CYVETOCiselnik lookup read through "cDruhMajetkuCiselnik". It is keyed by "id",
 * displays "druh" under the caption "Kód" with "popis" as detail, and caches under "cDruhMajetku".
 * Init runs after all of these settings.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.SpolCiselniky.EM
{
   public class CiselnikEMDruhMajetkuGen : CYVETOCiselnik
   {
      public CiselnikEMDruhMajetkuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikEMDruhMajetkuGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayField = "druh";
         AddPopupColumn("druh", "Kód", 80);
         DetailField = "popis";
         AddPopupColumn("popis", "Popis", 80);
         IDProCache = "cDruhMajetku";

         Init("cDruhMajetkuCiselnik");
      }
   }
}
