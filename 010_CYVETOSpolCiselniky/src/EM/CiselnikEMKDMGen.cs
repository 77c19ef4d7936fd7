/*
 * Configures the AvCiselnik lookup read through "cEMKDMCiselnik". It is keyed by "id", displays
 * "kod" with "popis" as detail, and also lists "EMDUOkod" and "pocetLet" as 80-wide popup columns.
 * The cache id is "cEMKDM", and Init is called only after all of these settings are assigned.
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

   public class CiselnikEMKDMGen : AvCiselnik, AvICiselnik
   {
      public CiselnikEMKDMGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikEMKDMGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayField = "kod";
         AddPopupColumn("kod", "Kód", 80);
         DetailField = "popis";
         AddPopupColumn("popis", "Popis", 80);
         AddPopupColumn("EMDUOkod", "Kód definice účetního odpisování", 80);
         AddPopupColumn("pocetLet", "Počet let", 80);
         IDProCache = "cEMKDM";

         Init("cEMKDMCiselnik");
      }
   }
}
