/*
 * Carries a record's cisloUvolneni and linked cDokumentDMS_id between a DataRow and typed fields.
 * Each column is read as text on load and each Value is written back on save, alongside the
 * IObjectDMS interface the class declares.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.RTRozpocet
{
    /// <summary>
    /// Uvolneni naroku z nespotrebovanych vydaju (NNV): cislo uvolneni a hlavni dokument DMS.
    /// </summary>
    [Serializable]
    public class cRTNNVUvolneni : SmallBaseObject, IObjectDMS
    {
        private DBString cisloUvolneni;
        private DBGuid cDokumentDMS_id;

        private cRTNNVUvolneni()
        {
        }

        public cRTNNVUvolneni(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRTNNVUvolneni"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Both column names must be present in the row, because the DataRow indexer throws for an
        /// unknown one. The property CDokumentDMS_ID differs in case from the column
        /// cDokumentDMS_id.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cisloUvolneni = dr["cisloUvolneni"].ToString();
            this.cDokumentDMS_id = dr["cDokumentDMS_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cisloUvolneni"] = this.cisloUvolneni.Value;
            dr["cDokumentDMS_id"] = this.cDokumentDMS_id.Value;
        }

        public DBString CisloUvolneni { get { return this.cisloUvolneni; } set { this.cisloUvolneni = value; } }
        public DBGuid CDokumentDMS_ID { get { return this.cDokumentDMS_id; } set { this.cDokumentDMS_id = value; } }
    }
}
