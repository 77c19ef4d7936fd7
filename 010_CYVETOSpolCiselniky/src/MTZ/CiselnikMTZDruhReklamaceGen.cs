using System.Windows;






namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Ciselnik pro MTZDruhReklamaceGen.
    /// </summary>
    public class CiselnikMTZDruhReklamaceGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Ciselnik pro MTZDruhReklamaceGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikMTZDruhReklamaceGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikMTZDruhReklamaceGen()
        {
        }

        /// <summary>
        /// Complaint type lookup that shows code and description.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);

            Init("cMTZDruhReklamace");
        }

    }
}
