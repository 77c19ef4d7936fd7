/*
 * Configures the AvCiselnik lookup read through "cVsKartaAgenda". The display field
 * "cVsModifikace_kod" and detail field "cVsModifikace_nazev" match the column aliases in the
 * "select" parameter that CiselnikVsKartaModifikace adds before it calls this method. The cache id
 * "cVsKarta" and the Init name are the same strings CiselnikVsKartaSlevaGen uses.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.VS
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi na VisualStore
   /// </summary>

   public class CiselnikVsKartaModifikaceGen : AvCiselnik, AvICiselnik
   {

      public CiselnikVsKartaModifikaceGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikVsKartaModifikaceGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayWidth = 80;
         DisplayField = "cVsModifikace_kod";
         AddPopupColumn("cVsModifikace_kod", "Kód modifikace", 50);
         DetailField = "cVsModifikace_nazev";
         AddPopupColumn("cVsModifikace_nazev", "Název modifikace", 150);
         IDProCache = "cVsKarta";

         Init("cVsKartaAgenda");
      }
   }
}
