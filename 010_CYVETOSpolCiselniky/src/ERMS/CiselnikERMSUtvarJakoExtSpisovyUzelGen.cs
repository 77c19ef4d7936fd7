/*
 * Sets up the picker for the cERMSUtvarJakoExtSpisovyUzel codebook. InitializeFromMDA sets the
 * key, display and detail fields, adds three popup columns and calls Init last. The cache ID and
 * the name passed to Init are two separate strings, so renaming one does not rename the other.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ERMS
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikERMSUtvarJakoExtSpisovyUzel
    /// </summary>
    public class CiselnikERMSUtvarJakoExtSpisovyUzelGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikERMSUtvarJakoExtSpisovyUzelGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikERMSUtvarJakoExtSpisovyUzelGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "externiKod";
            AddPopupColumn("externiKod", "Kód", 80);

            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);

            // Popis is shown only in the popup. It is neither the display field nor the detail
            // field.
            AddPopupColumn("popis", "Popis", 80);

            IDProCache = "cERMSUtvarJakoExtSpisovyUzel";
            Init("cERMSUtvarJakoExtSpisovyUzelAgenda");
        }
    }

}
