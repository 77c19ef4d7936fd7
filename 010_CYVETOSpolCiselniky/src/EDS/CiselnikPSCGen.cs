using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.EDS
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi na EDS
   /// metody jsou převzaté a upravené z DCZakladniCiselnik
   /// </summary>

   public class CiselnikPSCGen : AvCiselnik, AvICiselnik
   {
      /// <summary>
      /// This constructor passes the operator and prefill settings to the base picker.
      /// </summary>
      public CiselnikPSCGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikPSCGen() { }

      /// <summary>
      /// The postal code is displayed and the municipality is the detail. The post office appears
      /// only in the popup.
      /// </summary>
      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayField = "psc";
         AddPopupColumn("psc", "PSČ", 80);
         DetailField = "obec";
         AddPopupColumn("obec", "Obec", 80);
         AddPopupColumn("posta", "Pošta", 80);

         // Init is called last, after the columns are configured.
         Init("_ePSC");
      }
   }
}
