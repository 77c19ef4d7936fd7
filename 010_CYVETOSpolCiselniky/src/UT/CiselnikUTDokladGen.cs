using System.Windows;


namespace CYVETO.SpolCiselniky.UT
{
    /// <summary>
    /// Ciselnik pro UTDokladGen.
    /// </summary>
    public class CiselnikUTDokladGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Ciselnik pro UTDokladGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikUTDokladGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor, used when the control is created from XAML or the designer;
        /// the base sets its own defaults.
        /// </summary>
        public CiselnikUTDokladGen()
        {
        }

        /// <summary>
        /// Column and key setup runs here rather than in the constructor, so subclasses can adjust
        /// afterwards. Init is called last, after the fields it reads are set.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "cisloDokladu";
            AddPopupColumn("cisloDokladu", "Číslo dokladu", 80);

            // The data source name passed to Init; renaming it breaks the lookup.
            Init("cUTDoklad");
        }

    }
}
