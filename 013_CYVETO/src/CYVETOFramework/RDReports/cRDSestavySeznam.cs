/*
 * Persists one node of the report catalogue tree as a row of cRDSestavySeznam. The typ column
 * tells a grouping node ("S") from a node that points to a report definition through
 * cRDReportDefinition_id ("R"). idParent links a node to the node above it, and cSestavySeznam_id
 * ties the whole tree to one report-list entry. The two Fill overrides map the five columns one to
 * one when the base class loads and saves the row.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Polozka katalogu sestav z navrhare sestav (tabulka cRDSestavySeznam): seskupeni (typ "S") nebo
    /// definice sestavy (typ "R", odkaz cRDReportDefinition_id), zarazena pod polozku seznamu sestav
    /// cSestavySeznam_id a pod nadrizenou polozku idParent (prazdna = primo pod seznamem sestav).
    /// </summary>
    [Serializable]
    public class cRDSestavySeznam : SmallBaseObject
    {
        /// <summary>
        /// Values stored in the typ column; code that compares Typ must use these exact one-letter
        /// strings, since no other value is mapped to a meaning here.
        /// </summary>
        public const string TypSeskupeni = "S";
        public const string TypSestava = "R";

        /// <summary>
        /// Id of the parent node; by the class summary an empty value places the node directly
        /// under the report list, so a tree walk starts from nodes without a parent.
        /// </summary>
        private DBGuid idParent;
        private DBGuid cSestavySeznam_id;
        private DBString nazev;
        private DBString typ;
        /// <summary>
        /// Filled only for report nodes (typ "R"); no rule in this class forces it to stay empty
        /// for grouping nodes.
        /// </summary>
        private DBGuid cRDReportDefinition_id;

        private cRDSestavySeznam()
        {
        }

        public cRDSestavySeznam(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRDSestavySeznam"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column passes through ToString before the assignment, so DBNull arrives as text
            // and not as a null reference.
            this.idParent = dr["idParent"].ToString();
            this.cSestavySeznam_id = dr["cSestavySeznam_id"].ToString();
            this.nazev = dr["nazev"].ToString();
            this.typ = dr["typ"].ToString();
            this.cRDReportDefinition_id = dr["cRDReportDefinition_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Columns are written from the fields' Value, so the load and save methods must list
            // the same five columns or a round trip loses data.
            dr["idParent"] = this.idParent.Value;
            dr["cSestavySeznam_id"] = this.cSestavySeznam_id.Value;
            dr["nazev"] = this.nazev.Value;
            dr["typ"] = this.typ.Value;
            dr["cRDReportDefinition_id"] = this.cRDReportDefinition_id.Value;
        }

        public DBGuid IdParent { get { return this.idParent; } set { this.idParent = value; } }
        public DBGuid CSestavySeznam_id { get { return this.cSestavySeznam_id; } set { this.cSestavySeznam_id = value; } }
        public DBString Nazev { get { return this.nazev; } set { this.nazev = value; } }
        public DBString Typ { get { return this.typ; } set { this.typ = value; } }
        public DBGuid CRDReportDefinition_id { get { return this.cRDReportDefinition_id; } set { this.cRDReportDefinition_id = value; } }
    }
}
