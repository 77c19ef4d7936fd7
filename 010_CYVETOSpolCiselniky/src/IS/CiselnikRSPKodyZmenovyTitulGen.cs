/*
 * Configures a CYVETOCiselnik lookup read through "cRSPKodyZmenovyTitulAgenda". Each row is
 * identified by "id", shows "kod" captioned "Kód titulu", and has "nazev" as detail text. Both
 * columns are 80 wide in the popup. The cache id "cRSPKodyZmenovyTitul" is set before Init, which
 * runs last.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.SpolCiselniky.IS
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi na Invsys
   /// cGenClass = CiselnikRSPKodyZmenovyTitulGen
   /// </summary>

   public class CiselnikRSPKodyZmenovyTitulGen : CYVETOCiselnik
   {

      public CiselnikRSPKodyZmenovyTitulGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikRSPKodyZmenovyTitulGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";                                                 // jaký sloupec z CiselnikCiselnik
         DisplayField = "kod";
         AddPopupColumn("kod", "Kód titulu", 80);
         DetailField = "nazev";
         AddPopupColumn("nazev", "Název", 80);
         IDProCache = "cRSPKodyZmenovyTitul";

         Init("cRSPKodyZmenovyTitulAgenda");
      }
   }
}
