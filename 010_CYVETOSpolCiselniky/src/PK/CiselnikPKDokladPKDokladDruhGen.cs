/*
 * Sets up the document type picker. It derives from AvCiselnik and implements AvICiselnik instead
 * of deriving from CYVETOCiselnik. InitializeFromMDA maps the key, the display field (kodDruhu)
 * and the detail field (popisDruhu), adds three popup columns and calls Init last.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.PK
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikPKDokladPKDokladDruh
    /// </summary>
    public class CiselnikPKDokladPKDokladDruhGen : CYVETO.WinControls.Custom.AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikPKDokladPKDokladDruhGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikPKDokladPKDokladDruhGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "kodDruhu";
            AddPopupColumn("kodDruhu", "Kód druhu", 80);

            DetailField = "popisDruhu";
            AddPopupColumn("popisDruhu", "Popis druhu", 80);

            AddPopupColumn("typDruhu", "Typ druhu", 80);

            // The cache ID cPKDoklad differs from the name passed to Init,
            // cPKDokladDruhPKDokladCiselnik. The two are set independently.
            IDProCache = "cPKDoklad";
            Init("cPKDokladDruhPKDokladCiselnik");
        }

    }
}
