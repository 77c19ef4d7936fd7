/*
 * Configures an AvCiselnik lookup read through "cVisGcZakaznik". Rows are keyed by "id", display
 * "nazev" with "popis" as detail, and the popup also lists "cisloUzlu", "platnostOd" and
 * "platnostDo", all 80 wide. No IDProCache is assigned. Init runs last, after the key, the fields
 * and every column are set.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.VIS
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi na VisualStore
   /// cGenClass = CiselnikVisGcZakaznikSubjektGen
   /// </summary>

   public class CiselnikVisGcZakaznikSubjektGen : AvCiselnik, AvICiselnik
   {
      public CiselnikVisGcZakaznikSubjektGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikVisGcZakaznikSubjektGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayField = "nazev";
         AddPopupColumn("nazev", "Název", 80);
         DetailField = "popis";
         AddPopupColumn("popis", "Popis", 80);
         AddPopupColumn("cisloUzlu", "Uzel", 80);
         AddPopupColumn("platnostOd", "Platnost od", 80);
         AddPopupColumn("platnostDo", "Platnost do", 80);

         Init("cVisGcZakaznik");
      }
   }
}
