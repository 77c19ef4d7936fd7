/*
 * Sets up the organisational structure picker. InitializeFromMDA maps the key, the display field
 * (kodStruktury) and the detail field (nazevStruktury), adds three popup columns and calls Init
 * last. The name passed to Init differs from the cache ID.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RZ
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikOrganizacniStruktura
    /// </summary>
    public class CiselnikOrganizacniStrukturaGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikOrganizacniStrukturaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikOrganizacniStrukturaGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "kodStruktury";
            AddPopupColumn("kodStruktury", "Kód", 80);

            DetailField = "nazevStruktury";
            AddPopupColumn("nazevStruktury", "Název", 80);
            // The stav column is shown only in the popup. Nothing in this setup filters on it.
            AddPopupColumn("stav", "Stav", 80);

            IDProCache = "cOrganizacniStruktura";
            Init("cOrganizacniStrukturaAgenda");
        }
    }

}
