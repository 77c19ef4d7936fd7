/*
 * Persists one element of a form report, such as a label or an image. It stores the element's
 * type, position, size, font, colours, border, alignment, layer order and optional binary content.
 * Text and number fields pass through the DB wrapper types, while the binary content is kept as a
 * raw byte array with explicit null handling. LoadToList fetches elements under a session and a
 * condition, and ExistsRecords only asks whether any row matches a typed expression.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Prvek formularove sestavy (popisek, sloupec zdroje, obrazek ...) v navrhari FenriRex: typ,
    /// pozice a rozmery, pismo, barvy, ohraniceni, zarovnani, poradi vrstvy a obsah.
    /// </summary>
    [Serializable]
    public class cRDFieldDefinition : SmallBaseObject
    {
        /// <summary>
        /// Owning report definition; the form report save in cRDReportDefinitionSingl sets it on
        /// every element it writes.
        /// </summary>
        private DBGuid cRDReportDefinition_id;
        private DBString typ;
        private DBString jmeno;
        private DBString hodnota;
        /// <summary>
        /// Position and size are kept as opaque strings; this class neither parses nor checks their
        /// format.
        /// </summary>
        private DBString pozice;
        private DBString rozmery;
        private DBString font;
        private DBString barvaTextu;
        private DBString barvaPozadi;
        private DBString ohraniceni;
        private DBString zarovnani;
        /// <summary>
        /// Layer order of the element among the report's elements.
        /// </summary>
        private DBInt zIndex;
        /// <summary>
        /// Raw bytes, not wrapped in a DB type; null means the element has no content.
        /// </summary>
        private byte[] zdroj;

        private cRDFieldDefinition()
        {
        }

        public cRDFieldDefinition(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRDFieldDefinition"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cRDReportDefinition_id = dr["cRDReportDefinition_id"].ToString();
            this.typ = dr["typ"].ToString();
            this.jmeno = dr["jmeno"].ToString();
            this.hodnota = dr["hodnota"].ToString();
            this.pozice = dr["pozice"].ToString();
            this.rozmery = dr["rozmery"].ToString();
            this.font = dr["font"].ToString();
            this.barvaTextu = dr["barvaTextu"].ToString();
            this.barvaPozadi = dr["barvaPozadi"].ToString();
            this.ohraniceni = dr["ohraniceni"].ToString();
            this.zarovnani = dr["zarovnani"].ToString();
            this.zIndex = dr["zIndex"].ToString();
            // A DBNull value is not a byte array, so the as-cast yields null instead of throwing.
            this.zdroj = dr["zdroj"] as byte[];
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cRDReportDefinition_id"] = this.cRDReportDefinition_id.Value;
            dr["typ"] = this.typ.Value;
            dr["jmeno"] = this.jmeno.Value;
            dr["hodnota"] = this.hodnota.Value;
            dr["pozice"] = this.pozice.Value;
            dr["rozmery"] = this.rozmery.Value;
            dr["font"] = this.font.Value;
            dr["barvaTextu"] = this.barvaTextu.Value;
            dr["barvaPozadi"] = this.barvaPozadi.Value;
            dr["ohraniceni"] = this.ohraniceni.Value;
            dr["zarovnani"] = this.zarovnani.Value;
            dr["zIndex"] = this.zIndex.Value;
            // A null array is written as DBNull, mirroring the load above.
            dr["zdroj"] = (object)this.zdroj ?? DBNull.Value;
        }

        public static List<cRDFieldDefinition> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            // A temporary instance carries the session id into the generic load, as in the other
            // definitions.
            return new cRDFieldDefinition(sId).LoadToList<cRDFieldDefinition>(_where, _addp);
        }

        /// <summary>
        /// Turns the expression into a SQL condition for the session and asks the data store only
        /// for the count of matching rows. Any count above zero gives true, and no objects are
        /// loaded.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDFieldDefinition, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // A temporary instance only supplies the table name.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDFieldDefinition(sId).SQLObjectName, sId, _where, parameters) > 0;
        }

        public DBGuid CRDReportDefinition_id { get { return this.cRDReportDefinition_id; } set { this.cRDReportDefinition_id = value; } }
        public DBString Typ { get { return this.typ; } set { this.typ = value; } }
        public DBString Jmeno { get { return this.jmeno; } set { this.jmeno = value; } }
        public DBString Hodnota { get { return this.hodnota; } set { this.hodnota = value; } }
        public DBString Pozice { get { return this.pozice; } set { this.pozice = value; } }
        public DBString Rozmery { get { return this.rozmery; } set { this.rozmery = value; } }
        public DBString Font { get { return this.font; } set { this.font = value; } }
        public DBString BarvaTextu { get { return this.barvaTextu; } set { this.barvaTextu = value; } }
        public DBString BarvaPozadi { get { return this.barvaPozadi; } set { this.barvaPozadi = value; } }
        public DBString Ohraniceni { get { return this.ohraniceni; } set { this.ohraniceni = value; } }
        public DBString Zarovnani { get { return this.zarovnani; } set { this.zarovnani = value; } }
        public DBInt ZIndex { get { return this.zIndex; } set { this.zIndex = value; } }
        /// <summary>
        /// Obsah prvku typu obrazek (bajty obrazku).
        /// </summary>
        public byte[] Zdroj { get { return this.zdroj; } set { this.zdroj = value; } }
    }
}
