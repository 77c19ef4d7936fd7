/*
 * Configures the RTPravomoc lookup: key id, shown value kodRozpadu with nazev as detail, and popup
 * columns for centre number and name, disponibilniRozpocet, three castka amounts and
 * predbeznyZustatek. Data comes from the cRTPravomocCiselnik store under cache id cRTPravomoc.
 */
using System.Windows;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.PrevodniTabulka;











namespace CYVETO.SpolCiselniky.RT
{
    /// <summary>
    /// Ciselnik pro RTPravomocGen.
    /// </summary>
    public class CiselnikRTPravomocGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Ciselnik pro RTPravomocGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikRTPravomocGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRTPravomocGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kodRozpadu";

            // Code, name and amount columns are 30 wide; only the two stredisko columns are 100.
            AddPopupColumn("kodRozpadu", "Kód rozpadu", 30);
            this.DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 30);
            AddPopupColumn("stredisko_cislo", "Středisko č.", 100);
            AddPopupColumn("stredisko_nazev", "Středisko název", 100);
            AddPopupColumn("disponibilniRozpocet", "Disponibilní rozp.", 30);
            AddPopupColumn("castkaCerpana", "Č. čerpaná", 30);
            AddPopupColumn("castkaUpravena", "Č. upravená", 30);
            AddPopupColumn("castkaSchvalena", "Č. schválená", 30);
            // CiselnikRTPravomoc.BezPredbeznyZustatek removes this column by this exact name, so
            // the two must stay in step.
            AddPopupColumn("predbeznyZustatek", "Před. zůstatek", 30);

            // IDProCache is set before Init and differs from the store name Init receives.
            this.IDProCache = "cRTPravomoc";
            Init("cRTPravomocCiselnik");
        }
    }
}
