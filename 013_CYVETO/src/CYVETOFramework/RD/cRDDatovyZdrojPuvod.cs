/*
 * Records that one data source (the vysledny one) uses columns of another (the zdrojovy one), as a
 * row of the SQL object cRDDatovyZdrojPuvod holding just the two IDs. SaveDatovyZdrojSDiagramem
 * deletes and recreates these rows for the source it saves. Export walks them from vysledny to
 * zdrojovy, and GetZdrojsWithIdBasedOnTable walks them from zdrojovy to vysledny.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Puvod zdroje: vysledny zdroj pouziva sloupce zdrojoveho zdroje (je z nej postaven).
    /// </summary>
    [Serializable]
    public class cRDDatovyZdrojPuvod : SmallBaseObject
    {
        /// <summary>
        /// Both IDs are read from the row as text and written back through Value; the link carries
        /// no other data.
        /// </summary>
        private DBGuid cRDDatovyZdroj_id_zdrojovy;
        private DBGuid cRDDatovyZdroj_id_vysledny;

        private cRDDatovyZdrojPuvod()
        {
        }

        public cRDDatovyZdrojPuvod(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRDDatovyZdrojPuvod"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cRDDatovyZdroj_id_zdrojovy = dr["cRDDatovyZdroj_id_zdrojovy"].ToString();
            this.cRDDatovyZdroj_id_vysledny = dr["cRDDatovyZdroj_id_vysledny"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cRDDatovyZdroj_id_zdrojovy"] = this.cRDDatovyZdroj_id_zdrojovy.Value;
            dr["cRDDatovyZdroj_id_vysledny"] = this.cRDDatovyZdroj_id_vysledny.Value;
        }

        /// <summary>
        /// Callers pass SQL conditions on either ID column, such as cRDDatovyZdroj_id_vysledny =
        /// '...' or an IN list built by seznam.
        /// </summary>
        public static List<cRDDatovyZdrojPuvod> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            return new cRDDatovyZdrojPuvod(sId).LoadToList<cRDDatovyZdrojPuvod>(_where, _addp);
        }

        public DBGuid CRDDatovyZdroj_id_zdrojovy { get { return this.cRDDatovyZdroj_id_zdrojovy; } set { this.cRDDatovyZdroj_id_zdrojovy = value; } }
        public DBGuid CRDDatovyZdroj_id_vysledny { get { return this.cRDDatovyZdroj_id_vysledny; } set { this.cRDDatovyZdroj_id_vysledny = value; } }
    }
}
