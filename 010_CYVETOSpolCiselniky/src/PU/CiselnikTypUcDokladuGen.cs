using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.PU
{
    /// <summary>
    /// Generator třídy - Implementuje generické vyhledávání pro číselník CiselnikTypUcDokladu
    /// </summary>
    public class CiselnikTypUcDokladuGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikTypUcDokladuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikTypUcDokladuGen()
        {
        }

        /// <summary>
        /// Doinicializuje způsob načítání dat číselníku.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // The key is the row id, and the document type code is the display value.
            KeyField = "id";

            DisplayField = "typDokladu";
            AddPopupColumn("typDokladu", "Typ dokladu", 80);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);

            // The cache id differs from the data source name given to Init.
            IDProCache = "cTypUcDokladu";
            // Init runs last, after fields, columns and the cache id are set.
            Init("cCiselnikTypuDokladu");
        }
    }

}
