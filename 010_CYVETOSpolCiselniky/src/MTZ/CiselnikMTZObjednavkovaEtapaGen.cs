/*
 * Sets up the order stage picker. InitializeFromMDA maps the key, shows obdobi in the control with
 * the catalog name as detail, adds five popup columns and calls Init last.
 * CiselnikMTZObjednavkovaEtapa layers popup filters on the stav column on top of this setup.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikMTZObjednavkovaEtapa
    /// </summary>
    public class CiselnikMTZObjednavkovaEtapaGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikMTZObjednavkovaEtapaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikMTZObjednavkovaEtapaGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "obdobi";
            AddPopupColumn("obdobi", "Období", 80);

            DetailField = "nazevKatalogu";
            AddPopupColumn("nazevKatalogu", "Katalog", 80);

            // The popup shows stavLong, but the subclass filters on stav with the codes 'A', 'H'
            // and 'B'. Renaming either column must keep the other working.
            AddPopupColumn("stavLong", "Stav", 80);

            AddPopupColumn("platnostOd", "Platnost od", 80);
            AddPopupColumn("platnostDo", "Platnost do", 80);

            IDProCache = "cMTZObjednavkovaEtapa";
            Init("cMTZObjednavkovaEtapaAgenda");
        }
    }
}
