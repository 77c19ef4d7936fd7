/*
 * Sets up the VEMA import picker. InitializeFromMDA maps the key, the display field (cisloImportu)
 * and the detail field (nazevSouboru), adds four popup columns and calls Init last.
 * CiselnikUTVEMAImport adds the nepripojeneImporty and cBankovniVypis_id parameters on top of this
 * setup.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.UT
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikUTVEMAImport
    /// </summary>
    public class CiselnikUTVEMAImportGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikUTVEMAImportGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikUTVEMAImportGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "cisloImportu";
            AddPopupColumn("cisloImportu", "Číslo importu", 80);

            DetailField = "nazevSouboru";
            AddPopupColumn("nazevSouboru", "Název souboru", 80);

            // Creation date and period appear only in the popup. They drive neither the display
            // field nor the detail field.
            AddPopupColumn("datumVytvoreni", "Datum vytvoření", 80);
            AddPopupColumn("obdobi", "Období", 80);

            IDProCache = "cUTVEMAImport";
            Init("cUTVEMAImportAgenda");
        }
    }

}
