/*
 * Configures a CYVETOCiselnik lookup read through "cVisUkolCiselnik". It displays "ukolCiselnik"
 * in a field 100 wide, with "Modul" as detail. Unlike the sibling lookups, its popup columns have
 * different widths: 100, 30, 50 and 200. The cache id is "cVisUkol". The subclass adds its module
 * and version filters to AdditionalParms on top of this setup.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.SpolCiselniky.VIS
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi na VisualStore
   /// </summary>

   public class CiselnikVisUkolGen : CYVETOCiselnik
   {

      public CiselnikVisUkolGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikVisUkolGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayWidth = 100;
         DisplayField = "ukolCiselnik";
         AddPopupColumn("ukolCiselnik", "ukolCiselnik", 100);
         DetailField = "Modul";
         AddPopupColumn("Modul", "Modul", 30);
         AddPopupColumn("cisloUkolu", "Číslo úkolu", 50);
         AddPopupColumn("predmet", "Předmět", 200);
         IDProCache = "cVisUkol";

         Init("cVisUkolCiselnik");
      }

   }
}
