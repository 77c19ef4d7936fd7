using System.Windows;


using CYVETO.CYVETOFramework;



using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys;


namespace CYVETO.SpolCiselniky.PK
{
    /// <summary>
    /// Ciselnik pro PKPokladnaViditelnostOldGen.
    /// </summary>
    public class CiselnikPKPokladnaViditelnostOldGen : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// Ciselnik pro PKPokladnaViditelnostOldGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikPKPokladnaViditelnostOldGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikPKPokladnaViditelnostOldGen()
        {
        }

        /// <summary>
        /// This class is built on the Windows Forms AvCiselnik base, not the WPF CYVETOCiselnik
        /// base. Code is narrow at 30 and name wide at 150.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayWidth = 100;
            this.DisplayField = "kodPokladny";
            AddPopupColumn("kodPokladny", "Kód", 30);
            this.DetailField = "popisPokladny";
            AddPopupColumn("popisPokladny", "Název pokladny", 150);

            // Shares the cache key of the cash-desk lookup while loading from a separate data
            // source.
            this.IDProCache = "cPKPokladna";
            Init("cPKPokladnaCiselnik");
        }
    }
}
