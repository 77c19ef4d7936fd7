using System.Windows;


namespace CYVETO.SpolCiselniky.UT
{
    /// <summary>
    /// Ciselnik pro UTInvProtokolTypGen.
    /// </summary>
    public class CiselnikUTInvProtokolTypGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Ciselnik pro UTInvProtokolTypGen.
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">nazev operatora pro filtrovani cisel knihy</param>
        /// <param name="_hodnotaKPredvyplnen">MskTxt hodnota k predvyplneni</param>
        public CiselnikUTInvProtokolTypGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikUTInvProtokolTypGen()
        {
        }

        /// <summary>
        /// The display field carries the type code and the detail field carries the type name, each
        /// with its own popup column.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kodTypu";
            AddPopupColumn("kodTypu", "Kód typu", 80);
            this.DetailField = "nazevTypu";
            AddPopupColumn("nazevTypu", "Název typu", 80);

            // Caching uses a different key than the data source, so this agenda shares cache
            // entries with other lookups on that key.
            this.IDProCache = "cUTInvProtokolTyp";
            // Init must follow the IDProCache assignment, or the cache key is not in place when
            // loading starts.
            Init("cUTInvProtokolTypAgenda");
        }

    }
}
