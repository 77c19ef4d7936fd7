/*
 * Sets up an AvCiselnik lookup read through "_eKodyKapitolaStrediskoCiselnik". Rows are keyed by
 * "id", show "kodKapitola" with "popis" as the detail text, and both appear as 80-wide popup
 * columns. The cache id "_eKodyKapitola" is a different string from the name passed to Init.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.EDS
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi na EDS
   /// metody jsou převzaté a upravené z DCZakladniCiselnik
   /// </summary>

   public class CiselnikKodyKapitolaStrediskoGen : AvCiselnik, AvICiselnik
   {
      public CiselnikKodyKapitolaStrediskoGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikKodyKapitolaStrediskoGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayField = "kodKapitola";
         AddPopupColumn("kodKapitola", "Kód", 80);
         DetailField = "popis";
         AddPopupColumn("popis", "Popis", 80);
         IDProCache = "_eKodyKapitola";

         Init("_eKodyKapitolaStrediskoCiselnik");
      }
   }
}
