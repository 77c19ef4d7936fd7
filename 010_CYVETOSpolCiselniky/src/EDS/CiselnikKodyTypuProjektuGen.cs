using System.Windows;






namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Ciselnik pro .eKodyTypuProjektuGen.
    /// </summary>
    public class CiselnikKodyTypuProjektuGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Ciselnik pro .eKodyTypuProjektuGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikKodyTypuProjektuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikKodyTypuProjektuGen()
        {
        }

        /// <summary>
        /// The data source name starts with an underscore, unlike the other lookups; keep it
        /// exactly as written.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kodTypProjektu";
            AddPopupColumn("kodTypProjektu", "Kód", 80);
            this.DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);

            Init("_eKodyTypuProjektu");
        }

    }
}
