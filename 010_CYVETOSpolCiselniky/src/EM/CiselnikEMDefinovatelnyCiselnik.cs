/*
 * Configures a selection control whose display column is kod and whose detail column is nazev.
 * Both appear in the popup, with popis as a third, popup-only column, all 80 wide. Init receives
 * the source name last, and no cache identifier is set. The attributed subclass only carries the
 * MDA name.
 */
namespace CYVETO.SpolCiselniky.EM
{
    /// <summary>
    /// Definovatelný číselník
    /// </summary>
    public class CiselnikEMDefinovatelnyCiselnikGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikEMDefinovatelnyCiselnikGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikEMDefinovatelnyCiselnikGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);

            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);
            // popis is shown in the popup but is neither the display field nor the detail field.
            AddPopupColumn("popis", "Popis", 80);

            Init("cEMDefinovatelnyCiselnik");
        }



    }

    /// <summary>
    /// Definovatelný číselník
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikEMDefinovatelnyCiselnik")]
    public class CiselnikEMDefinovatelnyCiselnik : CiselnikEMDefinovatelnyCiselnikGen
    {
        
    }
}
