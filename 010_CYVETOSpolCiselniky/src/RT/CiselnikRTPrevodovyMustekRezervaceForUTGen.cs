/*
 * Sets up the transfer bridge reservation picker with twenty-seven popup columns: three
 * identifiers, the breakdown code and OSS, then eleven code-and-name pairs for related codebooks.
 * InitializeFromMDA sets the key, display and detail fields first and calls Init last. Its cache
 * ID differs from the Init name.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RT
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikRTPrevodovyMustekRezervaceForUT
    /// </summary>
    public class CiselnikRTPrevodovyMustekRezervaceForUTGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikRTPrevodovyMustekRezervaceForUTGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikRTPrevodovyMustekRezervaceForUTGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            // identifikator1 is shown in the closed control and identifikator2 serves as detail.
            // identifikator3 appears only in the popup.
            DisplayField = "identifikator1";
            AddPopupColumn("identifikator1", "Identifikátor 1", 80);

            DetailField = "identifikator2";
            AddPopupColumn("identifikator2", "Identifikátor 2", 80);

            AddPopupColumn("identifikator3", "Identifikátor 3", 80);

            AddPopupColumn("kodRozpadu", "Kód rozpadu", 80);
            // OSS is a single column with no matching name column.
            AddPopupColumn("oss", "OSS", 80);

            // From here the columns come in pairs, code first and then name, so each related
            // codebook takes two adjacent popup columns. Adding a codebook means adding both
            // columns.
            AddPopupColumn("kod_cRTOdvetvoveTrideni", "Odv.tř. - kód", 80);
            AddPopupColumn("nazev_cRTOdvetvoveTrideni", "Odv.tř. - název", 80);

            AddPopupColumn("kod_cRTNastrojMF", "N.MF - kód", 80);
            AddPopupColumn("nazev_cRTNastrojMF", "N.MF - název", 80);

            AddPopupColumn("kod_cRTBlokOkruh", "Blok - kód", 80);
            AddPopupColumn("nazev_cRTBlokOkruh", "Blok - název", 80);

            AddPopupColumn("kod_cRTZdroj", "Zdroj - kód", 80);
            AddPopupColumn("nazev_cRTZdroj", "Zdroj - název", 80);

            AddPopupColumn("kod_cRTUcel", "Účel - kód", 80);
            AddPopupColumn("nazev_cRTUcel", "Účel - název", 80);

            AddPopupColumn("kod_cRTUcelovost", "Účelov. - kód", 80);
            AddPopupColumn("nazev_cRTUcelovost", "Účelov. - název", 80);

            AddPopupColumn("kod_cBankovniUcet", "BÚ. - kód", 80);
            AddPopupColumn("nazev_cBankovniUcet", "BÚ. - název", 80);

            AddPopupColumn("kod_isp_eProjekt", "Akce - kód", 80);
            AddPopupColumn("nazev_isp_eProjekt", "Akce - název", 80);

            AddPopupColumn("kod_cRTZdrojMF", "Z.MF - kód", 80);
            AddPopupColumn("nazev_cRTZdrojMF", "Z.MF - název", 80);

            AddPopupColumn("kod_cRTZdrojIISSP", "Z.IISSP – kód", 80);
            AddPopupColumn("nazev_cRTZdrojIISSP", "Z.IISSP – název", 80);

            AddPopupColumn("kod_cRTPVS", "PVS  – kód", 80);
            AddPopupColumn("nazev_cRTPVS", "PVS – název", 80);

            // The cache ID leaves out the CiselnikForUT part that the Init name carries.
            IDProCache = "cRTPrevodovyMustekRezervace";
            Init("cRTPrevodovyMustekRezervaceCiselnikForUT");
        }
    }

}
