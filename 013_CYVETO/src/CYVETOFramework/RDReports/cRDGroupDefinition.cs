/*
 * Persists one grouping level of a report: the grouped column's name, its heading, a sort code
 * with priority, an aggregate code and a position. It exposes the same values through IGroup and
 * reuses cRDColumnDefinition's converters, so groups and columns share one set of codes. Instances
 * are loaded with LoadToList and written by the owning report definition's save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Seskupeni sestavy podle sloupce nazevDb: nadpis, razeni ('A', 'D', 'N') s prioritou,
    /// agregace ('S', 'C', 'N') a poradi skupiny.
    /// </summary>
    [Serializable]
    public class cRDGroupDefinition : SmallBaseObject, IGroup
    {
        /// <summary>
        /// Owning report definition; it is overwritten by cRDReportDefinition.ServerSave for each
        /// group that method saves.
        /// </summary>
        private DBGuid cRDReportDefinition_id;
        /// <summary>
        /// Database name of the grouped column; IGroup exposes it as SqlName.
        /// </summary>
        private DBString nazevDb;
        private DBString nadpis;
        private DBString razeni;
        private DBInt prioritaRazeni;
        private DBString agregace;
        /// <summary>
        /// Position among the report's groups, renumbered from 0 in list order whenever the report
        /// definition saves its groups.
        /// </summary>
        private DBInt poradi;

        private cRDGroupDefinition()
        {
        }

        public cRDGroupDefinition(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRDGroupDefinition"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cRDReportDefinition_id = dr["cRDReportDefinition_id"].ToString();
            // Values are read by column name through their string form, so all seven columns must
            // exist in the row.
            this.nazevDb = dr["nazevDb"].ToString();
            this.nadpis = dr["nadpis"].ToString();
            this.razeni = dr["razeni"].ToString();
            this.prioritaRazeni = dr["prioritaRazeni"].ToString();
            this.agregace = dr["agregace"].ToString();
            this.poradi = dr["poradi"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cRDReportDefinition_id"] = this.cRDReportDefinition_id.Value;
            dr["nazevDb"] = this.nazevDb.Value;
            dr["nadpis"] = this.nadpis.Value;
            dr["razeni"] = this.razeni.Value;
            dr["prioritaRazeni"] = this.prioritaRazeni.Value;
            dr["agregace"] = this.agregace.Value;
            dr["poradi"] = this.poradi.Value;
        }

        public static List<cRDGroupDefinition> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            // The temporary instance only carries the session id into the generic load.
            return new cRDGroupDefinition(sId).LoadToList<cRDGroupDefinition>(_where, _addp);
        }

        public DBGuid CRDReportDefinition_id { get { return this.cRDReportDefinition_id; } set { this.cRDReportDefinition_id = value; } }
        public DBString NazevDb { get { return this.nazevDb; } set { this.nazevDb = value; } }
        public DBString Nadpis { get { return this.nadpis; } set { this.nadpis = value; } }
        public DBString Razeni { get { return this.razeni; } set { this.razeni = value; } }
        public DBInt PrioritaRazeni { get { return this.prioritaRazeni; } set { this.prioritaRazeni = value; } }
        public DBString Agregace { get { return this.agregace; } set { this.agregace = value; } }
        public DBInt Poradi { get { return this.poradi; } set { this.poradi = value; } }

        #region vlastnosti navrhare

        /// <summary>
        /// Null reads as null, as it does for the column's SqlName and Caption.
        /// </summary>
        public string SqlName { get { return this.nazevDb.IsNull ? null : this.nazevDb.ToString(); } set { this.nazevDb = value; } }
        public string Caption { get { return this.nadpis.IsNull ? null : this.nadpis.ToString(); } set { this.nadpis = value; } }
        /// <summary>
        /// Null or unknown codes read as NONE, and writing NONE stores "N", exactly as for columns.
        /// </summary>
        public SortDirectionEnum SortDirection { get { return cRDColumnDefinition.RazeniNaSmer(this.razeni); } set { this.razeni = cRDColumnDefinition.SmerNaRazeni(value); } }
        /// <summary>
        /// A null priority reads as 0.
        /// </summary>
        public int SortOrder { get { return this.prioritaRazeni.IsNull ? 0 : this.prioritaRazeni.ToInt32(); } set { this.prioritaRazeni = value; } }
        /// <summary>
        /// Null or unknown codes read as None; Sum and Count map to "S" and "C".
        /// </summary>
        public AggregateEnum Aggregate { get { return cRDColumnDefinition.AgregaceNaEnum(this.agregace); } set { this.agregace = cRDColumnDefinition.EnumNaAgregaci(value); } }

        #endregion
    }
}
