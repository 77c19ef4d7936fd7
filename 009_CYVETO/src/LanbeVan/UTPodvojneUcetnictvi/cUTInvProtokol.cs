/*
 * Inventory protocol record that keeps only the guid of its DMS document, read from the
 * cDokumentDMS_id column on load and written back on save.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.UTPodvojneUcetnictvi
{
    /// <summary>
    /// Inventarizacni protokol: hlavni dokument DMS.
    /// </summary>
    [Serializable]
    public class cUTInvProtokol : SmallBaseObject
    {
        /// <summary>
        /// Unlike cUTDoklad, this class does not implement IObjectDMS, although it carries the same
        /// document link and CDokumentDMS_ID property.
        /// </summary>
        private DBGuid cDokumentDMS_id;

        private cUTInvProtokol()
        {
        }

        public cUTInvProtokol(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cUTInvProtokol"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cDokumentDMS_id = dr["cDokumentDMS_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cDokumentDMS_id"] = this.cDokumentDMS_id.Value;
        }

        public DBGuid CDokumentDMS_ID { get { return this.cDokumentDMS_id; } set { this.cDokumentDMS_id = value; } }
    }
}
