using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.SpolCiselniky.VPS
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi na VPS
   /// metody jsou převzaté a upravené z DCZakladniCiselnik
   /// cGenClass = CiselnikVPSVydajStavGen
   /// </summary>

   public class CiselnikVPSVydajStavGen : CYVETOCiselnik
   {
      /// <summary>
      /// This constructor passes the operator and prefill settings to the base picker.
      /// </summary>
      public CiselnikVPSVydajStavGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikVPSVydajStavGen() { }

      /// <summary>
      /// The code column is narrow at 20 and the description is wide at 100. No cache id is set
      /// here.
      /// </summary>
      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayField = "kod";
         AddPopupColumn("kod", "Kód", 20);
         DetailField = "popis";
         AddPopupColumn("popis", "Popis", 100);

         // Init is called last, after the columns are configured.
         Init("cVPSVydajStav");
      }

   }
}
