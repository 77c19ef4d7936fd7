/*
 * Configures a CYVETOCiselnik lookup read through "cVisGcUzelZakaznik". Rows are keyed by "id",
 * display "cislo" with "nazev" as detail, and the popup also lists "typ" and "uzel". Every column
 * is 80 wide, and no IDProCache is assigned before Init.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.SpolCiselniky.VIS
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida dedi ciselnik
   /// metody jsou převzaté a upravené z DCZakladniCiselnik
   /// </summary>

   public class CiselnikVisGcUzelZakaznikGen : CYVETOCiselnik
   {
      public CiselnikVisGcUzelZakaznikGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikVisGcUzelZakaznikGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayField = "cislo";
         AddPopupColumn("cislo", "Číslo", 80);
         DetailField = "nazev";
         AddPopupColumn("nazev", "Název", 80);
         AddPopupColumn("typ", "typ", 80);
         AddPopupColumn("uzel", "Uzel", 80);

         Init("cVisGcUzelZakaznik");
      }
   }
}
