/*
 * Holds the whole catalog picker. The empty MDA-named class inherits everything from
 * CiselnikMTZKatalogGen. That class's InitializeFromMDA maps the key, display and detail fields,
 * adds six popup columns and calls Init last. The validity dates and the supplier code and name
 * appear only in the popup.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník MTZKatalog.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikMTZKatalog")]
    public class CiselnikMTZKatalog : CiselnikMTZKatalogGen
    {
    }

    /// <summary>
    /// Implementuje generické vyhledávání pro číselník MTZKatalog.
    /// </summary>
    public class CiselnikMTZKatalogGen : CYVETOCiselnik
    {
        /// <summary>
        /// Generator konstruktoru.
        /// </summary>
        public CiselnikMTZKatalogGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikMTZKatalogGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            // The catalog name is what the closed control shows and is also the first popup
            // column. The description serves as the detail field.
            DisplayField = "nazevKatalogu";
            AddPopupColumn("nazevKatalogu", "Název", 80);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);

            AddPopupColumn("platnostOd", "Platnost od", 80);
            AddPopupColumn("platnostDo", "Platnost do", 80);
            AddPopupColumn("kodPobocky", "Dodavatel - kód", 80);
            AddPopupColumn("nazevPartnera", "Dodavatel - název", 80);

            // The cache ID cMTZKatalog differs from the Init argument cMTZKatalogAgenda, so a
            // rename must keep both in step.
            IDProCache = "cMTZKatalog";
            Init("cMTZKatalogAgenda");
        }

    }
}
