/*
 * Configures a selection control with nazev as the display column and popis as the detail column,
 * both added to the popup at width 80. Init is then called with the source name, and no cache
 * identifier is set. The attributed subclass only carries the MDA name.
 */
namespace CYVETO.SpolCiselniky.ESS
{
    public class CiselnikERMSSpisGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikERMSSpisGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikERMSSpisGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            
            DisplayField = "nazev";
            AddPopupColumn("nazev", "Název", 80);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);

            // Init is last, after all column settings.
            Init("cERMSSpis");

        }



    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSSpis")]
    public class CiselnikERMSSpis : CiselnikERMSSpisGen
    {
        
    }
}
