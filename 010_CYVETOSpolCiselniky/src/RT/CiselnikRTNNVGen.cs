/*
 * Sets up the NNV picker. InitializeFromMDA maps the key, shows the document number in the control
 * with the breakdown name as detail, adds twelve popup columns and calls Init last. CiselnikRTNNV
 * can narrow the rows with a Where clause on HL.ukoncen and can pass typDatNNV as an additional
 * parameter.
 */
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RT
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikRTNNV
    /// </summary>
    public class CiselnikRTNNVGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikRTNNVGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikRTNNVGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "cisloDokladu";
            AddPopupColumn("cisloDokladu", "Číslo dokladu", 80);

            DetailField = "rozpadNazev";
            AddPopupColumn("rozpadNazev", "Rozpad", 80);

            AddPopupColumn("strediskoCislo", "Středisko", 80);
            AddPopupColumn("kodRozpadu", "Kód rozpadu", 80);

            // The next eight columns show only the codes of related codebooks, without their
            // names. They cover block, purpose, source, IISSP source, sector, PVS, purposefulness
            // and project.
            AddPopupColumn("kod_cRTBlokOkruh", "Blok okruh", 80);
            AddPopupColumn("kod_cRTUcel", "Účel", 80);
            AddPopupColumn("kod_cRTZdroj1", "Zdroj", 80);
            AddPopupColumn("kod_cRTZdrojIISSP", "Zdroj IISSP", 80);
            AddPopupColumn("kod_cRTOdvetvoveTrideni", "Odvětvové třídění", 80);
            AddPopupColumn("kod_cRTPVS", "PVS", 80);
            AddPopupColumn("kod_cRTUcelovost", "Účelovost", 80);
            AddPopupColumn("kod_isp_eProjekt", "Akce", 80);

            IDProCache = "cRTNNV";
            Init("cRTNNVAgenda");
        }
    }

}
