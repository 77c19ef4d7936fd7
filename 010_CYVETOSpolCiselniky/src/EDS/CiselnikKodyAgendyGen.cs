/*
 * Sets up a selection control whose display column is kodAgendy and whose detail column is
 * nazevAgendy. Both also appear in the popup, with widths 40 and 150. The subclass carries the MDA
 * name and adds nothing of its own.
 */
namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Kódy agend
    /// </summary>
    public class CiselnikKodyAgendyGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikKodyAgendyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikKodyAgendyGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "kodAgendy";
            AddPopupColumn("kodAgendy", "Kód agendy", 40);

            DetailField = "nazevAgendy";
            AddPopupColumn("nazevAgendy", "Název agendy", 150);
            
            // No cache identifier is assigned here. Init receives the source name once all columns
            // are configured.
            Init("isp_eKodyAgendy");
        }




    }

    /// <summary>
    /// Kódy agend
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyAgendy")]
    public class CiselnikKodyAgendy : CiselnikKodyAgendyGen
    {
        
    }
}
