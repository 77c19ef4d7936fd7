/*
 * Carries a record's cisloDokladu and cDokumentDMS_id between a DataRow and a DBString and a
 * DBGuid field. It declares IObjectDMS and has the same shape as cRTRozpoctoveOpatreni, differing
 * only in SQLObjectName.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.RTRozpocet
{
    /// <summary>
    /// Zaznam rozpoctu (rezervace prostredku, ocekavane prijmy): cislo dokladu a hlavni dokument DMS.
    /// </summary>
    [Serializable]
    public class cRTZaznam : SmallBaseObject, IObjectDMS
    {
        private DBString cisloDokladu;
        private DBGuid cDokumentDMS_id;

        private cRTZaznam()
        {
        }

        public cRTZaznam(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// This literal is the only thing that tells the mapping apart from cRTRozpoctoveOpatreni,
        /// so it must name this object.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "cRTZaznam"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// A NULL column reaches its field as an empty string via DBNull.ToString(). A column
        /// missing from the row makes the indexer throw.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cisloDokladu = dr["cisloDokladu"].ToString();
            this.cDokumentDMS_id = dr["cDokumentDMS_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cisloDokladu"] = this.cisloDokladu.Value;
            dr["cDokumentDMS_id"] = this.cDokumentDMS_id.Value;
        }

        public DBString CisloDokladu { get { return this.cisloDokladu; } set { this.cisloDokladu = value; } }
        public DBGuid CDokumentDMS_ID { get { return this.cDokumentDMS_id; } set { this.cDokumentDMS_id = value; } }
    }
}
