/*
 * Configures the AvCiselnik lookup read through "cKartaMajetkuPrislusenstviHistorieCiselnik". It
 * displays "cisloPrislusenstvi" with "nazev" as detail and shows five 80-wide popup columns,
 * including "poradoveCisloZmeny", "cas" and "property". Init is called last.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.EM
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida dedi ciselnik
   /// metody jsou převzaté a upravené z DCZakladniCiselnik
   /// </summary>

   public class CiselnikKartaMajetkuPrislusenstviHistorieGen : AvCiselnik, AvICiselnik
   {
      public CiselnikKartaMajetkuPrislusenstviHistorieGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikKartaMajetkuPrislusenstviHistorieGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayField = "cisloPrislusenstvi";
         AddPopupColumn("cisloPrislusenstvi", "Číslo příslušenství", 80);
         DetailField = "nazev";
         AddPopupColumn("nazev", "Název", 80);
         AddPopupColumn("poradoveCisloZmeny", "Pořadové číslo změny", 80);
         AddPopupColumn("cas", "Čas", 80);
         AddPopupColumn("property", "Property", 80);
         // The cache id "cKartaMajetkuPrislusenstvi" is a different string from the Init name
         // below. The subclass narrows these rows by passing a cKartaMajetku_id parameter and then
         // calls NactiRucneData.
         IDProCache = "cKartaMajetkuPrislusenstvi";

         Init("cKartaMajetkuPrislusenstviHistorieCiselnik");
      }
   }
}
