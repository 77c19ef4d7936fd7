/*
 * Configures a CYVETOCiselnik lookup read through "cVisSmluvniVztahAgenda". Rows display "nazev"
 * with "popis" as detail. Both popup columns use the field names themselves as captions and are 80
 * wide. The cache id "cVisSmluvniVztah" is assigned before Init, which is called last.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.SpolCiselniky.VIS
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi na VisualStore
   /// cGenClass = CiselnikVisSmluvniVztahGen
   /// </summary>

   public class CiselnikVisSmluvniVztahGen : CYVETOCiselnik
   {
      public CiselnikVisSmluvniVztahGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikVisSmluvniVztahGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";                                                 // jaký sloupec z CiselnikCiselnik
         DisplayField = "nazev";
         AddPopupColumn("nazev", "nazev", 80);
         DetailField = "popis";
         AddPopupColumn("popis", "popis", 80);
         IDProCache = "cVisSmluvniVztah";

         Init("cVisSmluvniVztahAgenda");
      }
   }
}
