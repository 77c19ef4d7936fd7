/*
 * Sets up the budget account picker. InitializeFromMDA maps the key, the display field (cisloUctu)
 * and the detail field (nazevUctu), adds three popup columns and calls Init last.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RT
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikRTRozpoctovyUcet
    /// </summary>
    public class CiselnikRTRozpoctovyUcetGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikRTRozpoctovyUcetGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikRTRozpoctovyUcetGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "cisloUctu";
            AddPopupColumn("cisloUctu", "Číslo účtu", 80);

            DetailField = "nazevUctu";
            AddPopupColumn("nazevUctu", "Název účtu", 80);

            // This nazev column, labelled as the breakdown name, is a different source column from
            // nazevUctu, the account name used as detail.
            AddPopupColumn("nazev", "Rozpad název", 80);

            // The cache ID and the Init name differ only by the Agenda suffix.
            IDProCache = "cRTRozpoctovyUcet";
            Init("cRTRozpoctovyUcetAgenda");
        }
    }

}
