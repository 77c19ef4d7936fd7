/*
 * Configures a selection control with nazev as the display column and popis as the detail column.
 * poradi is added as an extra popup column, and all three are 80 wide. Init is then called with
 * the source name, and no cache identifier is set. The attributed subclass only carries the MDA
 * name.
 */
namespace CYVETO.SpolCiselniky.ERMS
{
    public class CiselnikERMSBezpecnostniKategorieGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikERMSBezpecnostniKategorieGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikERMSBezpecnostniKategorieGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "nazev";
            AddPopupColumn("nazev", "Název", 80);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);

            // poradi is popup-only; it is used as neither the display field nor the detail field.
            AddPopupColumn("poradi", "Pořadí", 80);


            Init("cERMSBezpecnostniKategorie");

        }



    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSBezpecnostniKategorie")]
    public class CiselnikERMSBezpecnostniKategorie : CiselnikERMSBezpecnostniKategorieGen
    {
        
    }
}
