/*
 * Configures a CYVETOCiselnik lookup read through "cVisZamestnanecResitel". Rows are keyed by
 * "id", display "prijmeni" with "jmeno" as detail, and the popup also shows "titul". All three
 * columns are 80 wide. The cache id is "cZamestnanec", which is a different string from the Init
 * name. Init runs after every setting.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.SpolCiselniky.VIS
{
   /// <summary>
   /// poznamka pro autorizaci:
   /// tato trida zavisi do Visualie
   /// cGenClass = CiselnikVisZamestnanecResitelGen
   /// </summary>

   public class CiselnikVisZamestnanecResitelGen : CYVETOCiselnik
   {
      public CiselnikVisZamestnanecResitelGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
         : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

      public CiselnikVisZamestnanecResitelGen() { }

      protected override void InitializeFromMDA()
      {
         KeyField = "id";                                             
         DisplayField = "prijmeni";
         AddPopupColumn("prijmeni", "Příjmení", 80);
         DetailField = "jmeno";
         AddPopupColumn("jmeno", "Jméno", 80);
         AddPopupColumn("titul", "Titul", 80);
         IDProCache = "cZamestnanec";

         Init("cVisZamestnanecResitel");
      }
   }
}
