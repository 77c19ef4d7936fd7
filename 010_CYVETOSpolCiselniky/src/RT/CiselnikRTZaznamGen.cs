/*
 * Configures the RTZaznam lookup: key id, shown value cisloDokladu with popis as detail, plus
 * columns for cisloRezervace, stavIISSP, rozpad code and name, stredisko number and name, zustatek
 * and druhRezervaceLong. Data comes from the cRTZaznamCiselnik store under cache id cRTZaznam.
 */
using System.Windows;

using CYVETO.CYVETOFramework;





using CYVETO.CYVETOFramework.PrevodniTabulka;


namespace CYVETO.SpolCiselniky.RT
{
    /// <summary>
    /// Ciselnik pro RTZaznamGen.
    /// </summary>
    public class CiselnikRTZaznamGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Ciselnik pro RTZaznamGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikRTZaznamGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRTZaznamGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "cisloDokladu";
            AddPopupColumn("cisloDokladu", "Číslo dokladu", 80);
            this.DetailField = "popis";
            AddPopupColumn("popis", "Popis", 150);
            AddPopupColumn("cisloRezervace", "Číslo rezervace", 80);
            AddPopupColumn("stavIISSP", "Stav IISSP", 60);
            // CiselnikRTZaznam.ImportyVPS removes these two columns by these exact names.
            AddPopupColumn("cRTPravomoc_kodRozpadu", "Kód rozpadu", 80);
            AddPopupColumn("cRTPravomoc_nazev", "Název rozpadu", 150);
            AddPopupColumn("cStredisko_cislo", "Číslo střediska", 80);
            AddPopupColumn("cStredisko_nazev", "Název střediska", 150);
            AddPopupColumn("zustatek", "Zůstatek ZPK", 150);
            AddPopupColumn("druhRezervaceLong", "Druh rezervace", 150);

            // IDProCache is set before Init and differs from the store name Init receives.
            this.IDProCache = "cRTZaznam";
            Init("cRTZaznamCiselnik");
        }
    }
}
