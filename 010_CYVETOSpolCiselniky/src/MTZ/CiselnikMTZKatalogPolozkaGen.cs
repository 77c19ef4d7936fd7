/*
 * Sets up the catalog item picker. InitializeFromMDA maps the key to id, shows kodPolozky in the
 * control and nazev as detail, lists five popup columns and calls Init last. Unlike most pickers
 * here, it sets no IDProCache before Init.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník MTZKatalogPolozka
    /// </summary>
    public class CiselnikMTZKatalogPolozkaGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikMTZKatalogPolozkaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikMTZKatalogPolozkaGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "kodPolozky";
            AddPopupColumn("kodPolozky", "Kód položky", 80);

            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);

            AddPopupColumn("popis", "Popis", 80);
            // Colour and the price per unit including VAT are popup-only columns. Neither one
            // drives the display or the detail field.
            AddPopupColumn("barva", "Barva", 80);
            AddPopupColumn("cenaSDPH", "Cena/MJ v Kč. vč. DPH", 80);

            Init("cMTZKatalogPolozka");
        }
    }
}
