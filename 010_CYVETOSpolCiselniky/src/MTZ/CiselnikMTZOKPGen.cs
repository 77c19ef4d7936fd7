using System.Windows;


using CYVETO.CYVETOFramework.PrevodniTabulka;



namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Ciselnik pro MTZOKPGen.
    /// </summary>
    public class CiselnikMTZOKPGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Ciselnik pro MTZOKPGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikMTZOKPGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikMTZOKPGen()
        {
        }

        /// <summary>
        /// The detail column shows the long text of the stage state, not an id.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "cislo";
            AddPopupColumn("cislo", "Číslo", 80);
            this.DetailField = "stavObjEtapyLong";
            AddPopupColumn("stavObjEtapyLong", "Stav", 80);

            // Caching uses the cOKP key, while loading comes from the agenda source.
            this.IDProCache = "cMTZOKP";
            Init("cMTZOKPAgenda");
        }

    }
}
