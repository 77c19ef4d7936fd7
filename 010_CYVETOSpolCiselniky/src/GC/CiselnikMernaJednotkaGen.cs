using System;
using System.Windows;



namespace CYVETO.SpolCiselniky.GC
{
    /// <summary>
    /// Ciselnik pro MernaJednotkaGen.
    /// </summary>
    public class CiselnikMernaJednotkaGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Ciselnik pro MernaJednotkaGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikMernaJednotkaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikMernaJednotkaGen()
        {
        }

        /// <summary>
        /// Lookup keyed by id that shows the unit code and uses the description as detail.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);

            Init("cMernaJednotka");
        }

    }
}
