/*
 * Metadata record of a DMS document that only loads the link to its document: CDokumentDMS_id is
 * filled from the cDokumentDMS_id column, and this class defines no save mapping for it.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.DMS
{
    /// <summary>
    /// Metadata dokumentu DMS; CDokumentDMS_id je dokument, ke kteremu se vedou.
    /// </summary>
    [Serializable]
    public class cDMSDokumentMetadata : SmallBaseObject
    {
        private DBGuid cDokumentDMS_id;

        private cDMSDokumentMetadata()
        {
        }

        public cDMSDokumentMetadata(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cDMSDokumentMetadata"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Read-only here; the value comes only from a loaded row.
        /// </summary>
        public DBGuid CDokumentDMS_id { get { return this.cDokumentDMS_id; } }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cDokumentDMS_id = dr["cDokumentDMS_id"].ToString();
        }
    }
}
