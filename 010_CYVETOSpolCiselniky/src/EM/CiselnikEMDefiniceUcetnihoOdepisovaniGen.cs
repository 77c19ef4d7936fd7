/*
 * Configures the AvCiselnik lookup read through "cEMDefiniceUcetnihoOdepisovaniAgenda". It uses
 * key "id", display "kod" and detail "popis", and adds four 80-wide popup columns in this order:
 * kod, popis, pocetLet, druhMajetku. Init is called last, after every field, column and the cache
 * id have been assigned. The subclass CiselnikEMDefiniceUcetnihoOdepisovani runs this setup before
 * it sets Aktual.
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

   public class CiselnikEMDefiniceUcetnihoOdepisovaniGen : AvCiselnik, AvICiselnik
   {
      public CiselnikEMDefiniceUcetnihoOdepisovaniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikEMDefiniceUcetnihoOdepisovaniGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayField = "kod";
         AddPopupColumn("kod", "Kód", 80);
         DetailField = "popis";
         AddPopupColumn("popis", "Popis", 80);
         AddPopupColumn("pocetLet", "Počet let", 80);
         AddPopupColumn("druhMajetku", "Druh majetku", 80);
         IDProCache = "cEMDefiniceUcetnihoOdepisovani";

         Init("cEMDefiniceUcetnihoOdepisovaniAgenda");
      }
   }
}
