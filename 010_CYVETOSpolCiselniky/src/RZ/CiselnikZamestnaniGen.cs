using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RZ
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník Zamestnání.
    /// </summary>
    public class CiselnikZamestnaniGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikZamestnaniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikZamestnaniGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // The key is the row id, and the occupation code is the display value.
            KeyField = "id";

            DisplayField = "kodZamestnani";
            AddPopupColumn("kodZamestnani", "Kód", 80);

            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);

            // The cache id is set before Init, so the loaded rows are stored under it.
            IDProCache = "cZamestnani";
            // Init runs last, after all fields and columns are set.
            Init("cZamestnaniCiselnik");
        }
    }

}
