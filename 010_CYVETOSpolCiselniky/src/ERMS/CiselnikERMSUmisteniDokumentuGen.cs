/*
 * Configures a selection control with kod as the display column and nazev as the detail column,
 * both added to the popup at width 80. Init is then called with the source name, and no cache
 * identifier is set. The attributed subclass adds nothing beyond its MDA name.
 */
namespace CYVETO.SpolCiselniky.ERMS
{
    /// <summary>
    /// Číselník Úložiště XML dokumentu OU
    /// </summary>
    public class CiselnikERMSUmisteniDokumentuGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikERMSUmisteniDokumentuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikERMSUmisteniDokumentuGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);

            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);


            // Init runs after the key, display and detail fields and both popup columns are set.
            Init("cERMSUmisteniDokumentu");

        }



    }

    /// <summary>
    /// Číselník Úložiště XML dokumentu OU
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSUmisteniDokumentu")]
    public class CiselnikERMSUmisteniDokumentu : CiselnikERMSUmisteniDokumentuGen
    {
        
    }
}
