using System.Windows;





namespace CYVETO.SpolCiselniky.RD
{
    /// <summary>
    /// Ciselnik pro RDReportDefinitionStyleGen.
    /// </summary>
    public class CiselnikRDReportDefinitionStyleGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Ciselnik pro RDReportDefinitionStyleGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikRDReportDefinitionStyleGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRDReportDefinitionStyleGen()
        {
        }

        /// <summary>
        /// Only one column is shown, so the description label next to the value is hidden.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "popis";
            AddPopupColumn("popis", "Název", 80);
            // The display field already shows the text, so a separate label would repeat it.
            PopisekVisible = false;

            Init("cRDReportDefinitionStyle");
        }

    }
}
