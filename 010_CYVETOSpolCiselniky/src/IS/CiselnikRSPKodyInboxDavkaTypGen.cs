/*
 * Configures a selection control with kod as the display column and nazev as the detail column,
 * both shown in the popup at width 80. It assigns a cache identifier and then calls Init with the
 * source name. The attributed subclass adds nothing beyond its MDA name.
 */
namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Kód druhu předávané sestavy
    /// </summary>
    public class CiselnikRSPKodyInboxDavkaTypGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikRSPKodyInboxDavkaTypGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikRSPKodyInboxDavkaTypGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);

            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);

            // The cache identifier is the source name passed to Init without its Agenda suffix.
            IDProCache = "cRSPKodyInboxDavkaTyp";

            Init("cRSPKodyInboxDavkaTypAgenda");

        }



    }

    /// <summary>
    /// Kód druhu předávané sestavy
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyInboxDavkaTyp")]
    public class CiselnikRSPKodyInboxDavkaTyp : CiselnikRSPKodyInboxDavkaTypGen
    {
        
    }
}
