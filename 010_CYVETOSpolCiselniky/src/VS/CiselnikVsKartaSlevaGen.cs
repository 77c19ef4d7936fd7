/*
 * Configures the AvCiselnik lookup read through "cVsKartaAgenda". It displays only "sleva"
 * (display width 80, popup column width 50), and no DetailField is set. It shares the cache id
 * "cVsKarta" and the Init name with CiselnikVsKartaModifikaceGen.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.VS
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi na VisualStore
   /// </summary>

   public class CiselnikVsKartaSlevaGen : AvCiselnik, AvICiselnik
   {

      public CiselnikVsKartaSlevaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikVsKartaSlevaGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayWidth = 80;
         DisplayField = "sleva";
         AddPopupColumn("sleva", "Sleva", 50);
         IDProCache = "cVsKarta";

         Init("cVsKartaAgenda");
      }
   }
}
