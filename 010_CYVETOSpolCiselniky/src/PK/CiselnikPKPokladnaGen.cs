using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.PK
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikPKPokladna
    /// </summary>
    public class CiselnikPKPokladnaGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikPKPokladnaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikPKPokladnaGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            // Fixed display width to fit the short cash office code, while the popup gives the
            // name column more room (30 against 150).
            this.DisplayWidth = 100;
            DisplayField = "kodPokladny";
            AddPopupColumn("kodPokladny", "Kód", 30);

            DetailField = "popisPokladny";
            AddPopupColumn("popisPokladny", "Název pokladny", 150);

            // The cache id comes before Init, so the loaded rows are stored under it.
            IDProCache = "cPKPokladna";
            // Init runs last, once every field and column is in place.
            Init("cPKPokladnaCiselnik");
        }
    }

}
