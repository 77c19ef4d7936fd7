using System;
using System.Data;
using System.IO;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.DMS.Interfaces;

namespace CYVETO.DMS
{
    /// <summary>
    /// Soubor dokumentu DMS ulozeny v SQL (tabulka DMSDocumentInDB) misto na serveru ELO. Dokument
    /// muze mit vic souboru (napr. pozdeji pridanou podepsanou verzi); plati posledni vlozeny.
    /// </summary>
    [Serializable]
    public class DMSDocumentInDB : SmallBaseObject, IDMSDocument
    {
        private DBGuid cDokumentDMS_id;
        private DBString fileName;
        private byte[] data;
        private DBDateTime vlozeno;

        private DMSDocumentInDB()
        {
        }

        public DMSDocumentInDB(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "DMSDocumentInDB"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        public DBGuid CDokumentDMS_id { get { return this.cDokumentDMS_id; } set { this.cDokumentDMS_id = value; } }
        public string FileName { get { return this.fileName.IsNull ? null : this.fileName.ToString(); } set { this.fileName = value; } }
        public byte[] Data { get { return this.data; } set { this.data = value; } }
        public DBDateTime Vlozeno { get { return this.vlozeno; } }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cDokumentDMS_id = dr["cDokumentDMS_id"].ToString();
            this.fileName = dr["fileName"].ToString();
            this.data = dr["data"] as byte[];
            this.vlozeno = dr["vlozeno"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            if (this.vlozeno.IsNull)
                this.vlozeno = DateTime.Now;
            dr["cDokumentDMS_id"] = this.cDokumentDMS_id.Value;
            dr["fileName"] = this.fileName.Value;
            dr["data"] = (object)this.data ?? DBNull.Value;
            dr["vlozeno"] = this.vlozeno.Value;
        }

        /// <summary>
        /// Posledni soubor dokumentu cDokumentDMS_id, nebo null, kdyz dokument v SQL zadny soubor nema.
        /// </summary>
        public static DMSDocumentInDB GetDMSFilesInfoFromDB(DBGuid cDokumentDMS_id, DBGuid sId)
        {
            if (cDokumentDMS_id.IsNull)
                return null;
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters("cDokumentDMS_id", cDokumentDMS_id.ToString());
            parms.Add("orderby", "HL.vlozeno desc");
            return new DMSDocumentInDB(sId).LoadToList<DMSDocumentInDB>(null, parms).FirstOrDefault();
        }

        /// <summary>
        /// Zapise soubor dokumentu do destFileName. V SQL se uklada jen jedna verze souboru (podepsana
        /// verze se vklada jako novy soubor dokumentu), takze vraceny je vzdy originalni soubor.
        /// </summary>
        public EloDocument.SaveDocFileAsBack SaveDocFileAs(string destFileName, EloDocument.UlozitDokumentEnum coUlozit, DBGuid sId)
        {
            EloDocument.SaveDocFileAsBack back = new EloDocument.SaveDocFileAsBack();
            File.WriteAllBytes(destFileName, this.data ?? new byte[0]);
            back.OriginalFileName = destFileName;
            return back;
        }
    }
}
