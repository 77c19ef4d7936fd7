/*
 * Configures a CYVETOCiselnik lookup read through "cUTOdyseaSouborStav". Rows are keyed by "id",
 * show "kod" with "popis" as detail, and both appear as 80-wide popup columns. No IDProCache is
 * assigned, unlike most of the sibling lookups.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.SpolCiselniky.UT
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi na Invsys
   /// </summary>

   public class CiselnikUTOdyseaSouborStavGen : CYVETOCiselnik
   {

      public CiselnikUTOdyseaSouborStavGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikUTOdyseaSouborStavGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";                                                 // jaký sloupec z CiselnikCiselnik
         DisplayField = "kod";
         AddPopupColumn("kod", "Kód", 80);
         DetailField = "popis";
         AddPopupColumn("popis", "Popis", 80);

         Init("cUTOdyseaSouborStav");
      }
   }
}
