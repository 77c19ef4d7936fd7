using System.Windows;


using CYVETO.CYVETOFramework.PrevodniTabulka;



namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Ciselnik pro MTZDodaciListGen.
    /// </summary>
    public class CiselnikMTZDodaciListGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Ciselnik pro MTZDodaciListGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikMTZDodaciListGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikMTZDodaciListGen()
        {
        }

        /// <summary>
        /// Delivery notes show only their number. The cache key differs from the data source.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "cislo";
            AddPopupColumn("cislo", "Číslo", 80);

            this.IDProCache = "cMTZDodaciList";
            Init("cMTZDodaciListAgenda");
        }

    }
}
