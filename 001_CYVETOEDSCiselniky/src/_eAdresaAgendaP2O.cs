/*
 * Holds one address row from isp_eAdresa (alias HL) plus the state code from the joined cStat
 * table (alias ST), each field exposed through a property. Each MDASQLSelectColumnMapping string
 * is the SQL expression that lambda filters on that property are translated to, and matches the
 * ColumnExpression for the same column in GetSSWSQLSelectColumns. The two enums name load
 * parameters and sortable columns by their member names.
 */
using System;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Trida pro praci s ciselnikem adresy agendy.
    /// </summary>
    [Serializable]
    public partial class _eAdresaAgendaP2O : Base4P2O<_eAdresaAgendaP2O, SmallBaseObject>
    {
        private DBGuid id;
        private DBInt lastVersion;
        private DBGuid cStat_id;
        private DBString cisloPopisne;
        private DBString cisloEvidencni;
        private DBString cisloOrientacni;
        private DBString ulice;
        private DBString obec;
        private DBString postaDorucovaci;
        private DBString psc;
        private DBString kodStatu;

        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get { return id; } set { id = value; } }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get { return lastVersion; } set { lastVersion = value; } }

        [MDASQLSelectColumnMapping("HL.cStat_id")]
        public DBGuid CStat_id { get { return cStat_id; } set { cStat_id = value; } }

        [MDASQLSelectColumnMapping("HL.cisloPopisne")]
        public DBString CisloPopisne { get { return cisloPopisne; } set { cisloPopisne = value; } }

        [MDASQLSelectColumnMapping("HL.cisloEvidencni")]
        public DBString CisloEvidencni { get { return cisloEvidencni; } set { cisloEvidencni = value; } }

        [MDASQLSelectColumnMapping("HL.cisloOrientacni")]
        public DBString CisloOrientacni { get { return cisloOrientacni; } set { cisloOrientacni = value; } }

        [MDASQLSelectColumnMapping("HL.ulice")]
        public DBString Ulice { get { return ulice; } set { ulice = value; } }

        [MDASQLSelectColumnMapping("HL.obec")]
        public DBString Obec { get { return obec; } set { obec = value; } }

        [MDASQLSelectColumnMapping("HL.postaDorucovaci")]
        public DBString PostaDorucovaci { get { return postaDorucovaci; } set { postaDorucovaci = value; } }

        [MDASQLSelectColumnMapping("HL.psc")]
        public DBString Psc { get { return psc; } set { psc = value; } }

        /// <summary>
        /// Mapped to ST, not HL, because cStat is left-joined; when cStat_id has no matching cStat
        /// row this column comes back as SQL NULL.
        /// </summary>
        [MDASQLSelectColumnMapping("ST.kodStatu")]
        public DBString KodStatu { get { return kodStatu; } set { kodStatu = value; } }

        /// <summary>
        /// Each key is passed on by its ToString() name, in both SetAdditionalParam and
        /// GetRecordsCount, so renaming a member changes the parameter name sent to the data store.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None = 0,
            /// <summary>
            /// Parametr s Id objektu na ktery chci adresu agedy selectnout.
            /// </summary>
            idObjektu,
            orderby,
            join,
        }

        /// <summary>
        /// Enum pro definici sloupcu SQL selectu.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            /// <summary>
            /// GetOrderByString drops None entries, so None never reaches ORDER BY; the other
            /// member names are used verbatim as ORDER BY column names and must match ColumnName
            /// values in GetSSWSQLSelectColumns.
            /// </summary>
            None = 0,
            id,
            lastVersion,
            cStat_id,
            cisloPopisne,
            cisloEvidencni,
            cisloOrientacni,
            ulice,
            obec,
            postaDorucovaci,
            psc,
            kodStatu,
        }
    }
}
