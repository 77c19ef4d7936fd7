/*
 * Sets up the item category picker, the only picker here that also sets IDParentTreeView.
 * InitializeFromMDA maps the key, display and detail fields, adds five popup columns and calls
 * Init last.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikMTZKategoriePolozek
    /// </summary>
    public class CiselnikMTZKategoriePolozekGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikMTZKategoriePolozekGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikMTZKategoriePolozekGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "nazev";
            AddPopupColumn("nazev", "Název", 80);

            DetailField = "nazevKatalogu";
            AddPopupColumn("nazevKatalogu", "Katalog", 80);

            AddPopupColumn("nazevKategorie", "Nadřízená kategorie", 80);
            AddPopupColumn("platnostOd", "Platnost od", 80);
            AddPopupColumn("platnostDo", "Platnost do", 80);

            // IDParentTreeView names cMTZKategoriePolozek_id, a column named after this same
            // codebook. It sits next to the "Nadřízená kategorie" (parent category) popup column
            // and is set before Init, like every other setting here.
            IDParentTreeView = "cMTZKategoriePolozek_id";
            IDProCache = "cMTZKategoriePolozek";
            Init("cMTZKategoriePolozekAgenda");
        }
    }
}
