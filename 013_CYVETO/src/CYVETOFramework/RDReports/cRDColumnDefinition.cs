/*
 * Holds one column of a report, loading and saving its values as short letter codes and plain
 * numbers. The designer-facing IColumn properties read and write the same fields through
 * converters. The static code converters here also serve the group definition, so columns and
 * groups share the same codes and defaults. Rows are fetched with LoadToList under a session and
 * an optional condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Sloupec sestavy: SQL nazev a nadpis, sirka, agregace ('S' soucet, 'C' pocet, 'N' zadna),
    /// razeni ('A' vzestupne, 'D' sestupne, 'N' zadne) s prioritou, zarovnani ('L', 'C', 'R') a poradi.
    /// Vlastnosti navrhare (Caption, SortDirection, ColumnWidth ...) ctou a pisi tytez hodnoty.
    /// </summary>
    [Serializable]
    public class cRDColumnDefinition : SmallBaseObject, IColumn
    {
        /// <summary>
        /// Report definition the column belongs to; the report definition's ServerSave sets it on
        /// every column it writes.
        /// </summary>
        private DBGuid cRDReportDefinition_id;
        private DBString nazevSql;
        private DBString nadpis;
        private DBInt width;
        private DBString agregace;
        /// <summary>
        /// Sort code stored as one letter; prioritaRazeni orders several sorted columns, and poradi
        /// is the column's position, which is rewritten from list order on save.
        /// </summary>
        private DBString razeni;
        private DBInt prioritaRazeni;
        private DBString zarovnani;
        private DBInt poradi;

        private cRDColumnDefinition()
        {
        }

        public cRDColumnDefinition(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRDColumnDefinition"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // All nine columns must be present in the row, because the DataRow indexer throws on
            // an unknown column name.
            this.cRDReportDefinition_id = dr["cRDReportDefinition_id"].ToString();
            this.nazevSql = dr["nazevSql"].ToString();
            this.nadpis = dr["nadpis"].ToString();
            this.width = dr["width"].ToString();
            this.agregace = dr["agregace"].ToString();
            this.razeni = dr["razeni"].ToString();
            this.prioritaRazeni = dr["prioritaRazeni"].ToString();
            this.zarovnani = dr["zarovnani"].ToString();
            this.poradi = dr["poradi"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cRDReportDefinition_id"] = this.cRDReportDefinition_id.Value;
            dr["nazevSql"] = this.nazevSql.Value;
            dr["nadpis"] = this.nadpis.Value;
            dr["width"] = this.width.Value;
            dr["agregace"] = this.agregace.Value;
            dr["razeni"] = this.razeni.Value;
            dr["prioritaRazeni"] = this.prioritaRazeni.Value;
            dr["zarovnani"] = this.zarovnani.Value;
            dr["poradi"] = this.poradi.Value;
        }

        public static List<cRDColumnDefinition> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            return new cRDColumnDefinition(sId).LoadToList<cRDColumnDefinition>(_where, _addp);
        }

        public DBGuid CRDReportDefinition_id { get { return this.cRDReportDefinition_id; } set { this.cRDReportDefinition_id = value; } }
        public DBString NazevSql { get { return this.nazevSql; } set { this.nazevSql = value; } }
        public DBString Nadpis { get { return this.nadpis; } set { this.nadpis = value; } }
        public DBInt Width { get { return this.width; } set { this.width = value; } }
        public DBString Agregace { get { return this.agregace; } set { this.agregace = value; } }
        public DBString Razeni { get { return this.razeni; } set { this.razeni = value; } }
        public DBInt PrioritaRazeni { get { return this.prioritaRazeni; } set { this.prioritaRazeni = value; } }
        public DBString Zarovnani { get { return this.zarovnani; } set { this.zarovnani = value; } }
        public DBInt Poradi { get { return this.poradi; } set { this.poradi = value; } }

        #region vlastnosti navrhare

        /// <summary>
        /// A null database value reads as null; assigning a string stores it through the implicit
        /// conversion.
        /// </summary>
        public string SqlName { get { return this.nazevSql.IsNull ? null : this.nazevSql.ToString(); } set { this.nazevSql = value; } }
        public string Caption { get { return this.nadpis.IsNull ? null : this.nadpis.ToString(); } set { this.nadpis = value; } }
        public SortDirectionEnum SortDirection { get { return RazeniNaSmer(this.razeni); } set { this.razeni = SmerNaRazeni(value); } }
        /// <summary>
        /// A null priority reads as 0, so an unset priority and priority 0 look the same to the
        /// designer; ColumnWidth treats a null width the same way.
        /// </summary>
        public int SortOrder { get { return this.prioritaRazeni.IsNull ? 0 : this.prioritaRazeni.ToInt32(); } set { this.prioritaRazeni = value; } }
        public AggregateEnum Aggregate { get { return AgregaceNaEnum(this.agregace); } set { this.agregace = EnumNaAgregaci(value); } }
        public int ColumnWidth { get { return this.width.IsNull ? 0 : this.width.ToInt32(); } set { this.width = value; } }

        public TextAlignmentEnum TextAlignment
        {
            get
            {
                // Null and any code other than "R" or "C" read as Left, for example a stored "X";
                // the setter writes "L" for Left and for any value that is neither Right nor
                // Center.
                switch (this.zarovnani.IsNull ? "" : this.zarovnani.ToString())
                {
                    case "R": return TextAlignmentEnum.Right;
                    case "C": return TextAlignmentEnum.Center;
                    default: return TextAlignmentEnum.Left;
                }
            }
            set { this.zarovnani = value == TextAlignmentEnum.Right ? "R" : value == TextAlignmentEnum.Center ? "C" : "L"; }
        }

        #endregion

        /// <summary>
        /// Only "A" and "D" are recognised; null, "N" or any other text gives NONE.
        /// </summary>
        internal static SortDirectionEnum RazeniNaSmer(DBString razeni)
        {
            string r = razeni.IsNull ? "" : razeni.ToString();
            return r == "A" ? SortDirectionEnum.ASC : r == "D" ? SortDirectionEnum.DESC : SortDirectionEnum.NONE;
        }

        /// <summary>
        /// Inverse of RazeniNaSmer: NONE and any unlisted value become "N", so ASC is stored as "A"
        /// and reads back as ASC.
        /// </summary>
        internal static string SmerNaRazeni(SortDirectionEnum smer)
        {
            return smer == SortDirectionEnum.ASC ? "A" : smer == SortDirectionEnum.DESC ? "D" : "N";
        }

        /// <summary>
        /// Only "S" and "C" are recognised; null or any other code gives None.
        /// </summary>
        internal static AggregateEnum AgregaceNaEnum(DBString agregace)
        {
            string a = agregace.IsNull ? "" : agregace.ToString();
            return a == "S" ? AggregateEnum.Sum : a == "C" ? AggregateEnum.Count : AggregateEnum.None;
        }

        /// <summary>
        /// Inverse of AgregaceNaEnum: Sum becomes "S", Count becomes "C", and everything else
        /// becomes "N".
        /// </summary>
        internal static string EnumNaAgregaci(AggregateEnum agregace)
        {
            return agregace == AggregateEnum.Sum ? "S" : agregace == AggregateEnum.Count ? "C" : "N";
        }
    }
}
