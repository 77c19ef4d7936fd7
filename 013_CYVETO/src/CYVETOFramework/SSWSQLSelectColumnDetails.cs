using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Jeden sloupec generovaneho selectu P2O: vyraz a jmeno vysledneho sloupce (ColumnAlias, jinak ColumnName).
    /// </summary>
    [Serializable]
    public class SSWSQLSelectColumnDetails
    {
        public string ColumnName { get; set; }
        public string ColumnExpression { get; set; }
        public string ColumnAlias { get; set; }

        /// <summary>
        /// Jmeno sloupce ve vysledku.
        /// </summary>
        public string VyslednyNazev
        {
            get { return string.IsNullOrEmpty(this.ColumnAlias) ? this.ColumnName : this.ColumnAlias; }
        }
    }
}
