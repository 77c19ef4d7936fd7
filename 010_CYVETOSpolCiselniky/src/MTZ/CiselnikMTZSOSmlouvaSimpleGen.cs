/*
 * Sets up the simple contract picker. InitializeFromMDA maps the key, the display field (cislo)
 * and the detail field (predmet), adds six popup columns and calls Init last without setting
 * IDProCache. The subclass CiselnikMTZSOSmlouvaSimple only changes the loading mode in its
 * constructor, so all column setup lives here.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník MTZSOSmlouvaSimple
    /// </summary>
    public class CiselnikMTZSOSmlouvaSimpleGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikMTZSOSmlouvaSimpleGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikMTZSOSmlouvaSimpleGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "cislo";
            AddPopupColumn("cislo", "Číslo", 80);

            DetailField = "predmet";
            AddPopupColumn("predmet", "Předmět", 80);

            AddPopupColumn("platnostOd", "Platnost od", 80);
            AddPopupColumn("platnostDo", "Platnost do", 80);

            // Branch code and partner name are popup-only. They use the same source columns that
            // the catalog picker labels as supplier code and name.
            AddPopupColumn("kodPobocky", "Pobočka - kód", 80);
            AddPopupColumn("nazevPartnera", "Partner - název", 80);

            Init("cMTZSOSmlouvaSimple");
        }
    }

}
