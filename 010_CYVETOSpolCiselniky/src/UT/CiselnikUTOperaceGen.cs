/*
 * Configures a CYVETOCiselnik lookup read through "cUTCiselnikOperace". It is keyed by "id",
 * displays "kodOperace" with "nazevOperace" as detail, and adds "typOperace" as a third 80-wide
 * popup column. The cache id is "cUTOperace", and Init runs after all of these settings.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.SpolCiselniky.UT
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi na Invsys
   /// metody jsou převzaté a upravené z DCZakladniCiselnik
   /// </summary>

   public class CiselnikUTOperaceGen : CYVETOCiselnik
   {
      public CiselnikUTOperaceGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikUTOperaceGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayField = "kodOperace";
         AddPopupColumn("kodOperace", "Kód operace", 80);
         DetailField = "nazevOperace";
         AddPopupColumn("nazevOperace", "Název operace", 80);
         AddPopupColumn("typOperace", "Typ operace", 80);
         IDProCache = "cUTOperace";

         Init("cUTCiselnikOperace");
      }
   }
}
