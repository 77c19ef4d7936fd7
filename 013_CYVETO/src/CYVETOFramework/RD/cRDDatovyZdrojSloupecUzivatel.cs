/*
 * Maps one database row that places a column, defined in its own data source, into another data
 * source at a given position. The row is loaded into the three fields and written back from them
 * through the two override hooks, and LoadToList returns all such rows matching an optional
 * condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Pouziti sloupce ve zdroji: sloupec cRDDatovyZdrojSloupec_id (definovany ve svem zdroji) je
    /// sloupcem zdroje cRDDatovyZdroj_id na pozici poradi.
    /// </summary>
    [Serializable]
    public class cRDDatovyZdrojSloupecUzivatel : SmallBaseObject
    {
        /// <summary>
        /// Data source that uses the column; the column's own data source is not stored in this
        /// row.
        /// </summary>
        private DBGuid cRDDatovyZdroj_id;
        private DBGuid cRDDatovyZdrojSloupec_id;
        private DBInt poradi;

        private cRDDatovyZdrojSloupecUzivatel()
        {
        }

        public cRDDatovyZdrojSloupecUzivatel(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRDDatovyZdrojSloupecUzivatel"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each value goes through its string form and then the implicit conversion into the DB
            // wrapper type.
            this.cRDDatovyZdroj_id = dr["cRDDatovyZdroj_id"].ToString();
            this.cRDDatovyZdrojSloupec_id = dr["cRDDatovyZdrojSloupec_id"].ToString();
            this.poradi = dr["poradi"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cRDDatovyZdroj_id"] = this.cRDDatovyZdroj_id.Value;
            dr["cRDDatovyZdrojSloupec_id"] = this.cRDDatovyZdrojSloupec_id.Value;
            dr["poradi"] = this.poradi.Value;
        }

        public static List<cRDDatovyZdrojSloupecUzivatel> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            // A temporary instance only supplies the session id to the generic load; the condition
            // and parameters are passed through unchanged.
            return new cRDDatovyZdrojSloupecUzivatel(sId).LoadToList<cRDDatovyZdrojSloupecUzivatel>(_where, _addp);
        }

        public DBGuid CRDDatovyZdroj_id { get { return this.cRDDatovyZdroj_id; } set { this.cRDDatovyZdroj_id = value; } }
        public DBGuid CRDDatovyZdrojSloupec_id { get { return this.cRDDatovyZdrojSloupec_id; } set { this.cRDDatovyZdrojSloupec_id = value; } }
        public DBInt Poradi { get { return this.poradi; } set { this.poradi = value; } }
    }
}
