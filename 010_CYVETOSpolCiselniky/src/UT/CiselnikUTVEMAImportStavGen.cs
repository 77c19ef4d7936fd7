using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.UT
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikUTVEMAImportStav
    /// </summary>
    public class CiselnikUTVEMAImportStavGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikUTVEMAImportStavGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikUTVEMAImportStavGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // The key is the row id, and the state code is the display value.
            KeyField = "id";

            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);

            // No cache id is set here, and Init is the last step after the fields and columns.
            Init("cUTVEMAImportStav");
        }
    }

}
