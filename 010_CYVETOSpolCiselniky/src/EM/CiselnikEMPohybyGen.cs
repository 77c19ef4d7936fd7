using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.SpolCiselniky.EM
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida dedi ciselnik
   /// metody jsou převzaté a upravené z DCZakladniCiselnik
   /// </summary>

   public class CiselnikEMPohybyGen : CYVETOCiselnik
   {
      /// <summary>
      /// This constructor passes the operator and prefill settings to the base picker.
      /// </summary>
      public CiselnikEMPohybyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikEMPohybyGen() { }

      /// <summary>
      /// The movement number is displayed and the description is the detail. No cache id is set
      /// here.
      /// </summary>
      protected override void InitializeFromMDA()
      {
         KeyField = "id";
         DisplayField = "cisloPohybu";
         AddPopupColumn("cisloPohybu", "Kód", 80);
         DetailField = "popis";
         AddPopupColumn("popis", "Popis", 80);

         // Init is called last, after the columns are configured.
         Init("cPohyby");
      }
   }
}
