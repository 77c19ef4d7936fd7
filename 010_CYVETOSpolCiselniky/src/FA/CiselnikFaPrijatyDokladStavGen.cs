using System.Windows;





namespace CYVETO.SpolCiselniky.FA
{
    /// <summary>
    /// Ciselnik pro FaPrijatyDokladStavGen.
    /// </summary>
    public class CiselnikFaPrijatyDokladStavGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Ciselnik pro FaPrijatyDokladStavGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikFaPrijatyDokladStavGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikFaPrijatyDokladStavGen()
        {
        }

        /// <summary>
        /// A state list with a single column, so the label is hidden.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "popis";
            AddPopupColumn("popis", "Stav", 80);
            PopisekVisible = false;

            Init("cFaPrijatyDokladStav");
        }

    }
}
