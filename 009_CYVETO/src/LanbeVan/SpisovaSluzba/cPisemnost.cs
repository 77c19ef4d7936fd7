using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.SpisovaSluzba
{
    /// <summary>
    /// Pisemnost spisove sluzby: cislo jednaci, hlavni dokument DMS a zda ma aktivni dispozici pro elektronickou vypravnu.
    /// </summary>
    [Serializable]
    public class cPisemnost : SmallBaseObject, IObjectDMS
    {
        private DBString cislo;
        private DBBool aktDispProElVypravnu;
        private DBGuid cDokumentDMS_id;

        private cPisemnost()
        {
        }

        public cPisemnost(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cPisemnost"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cislo = dr["cislo"].ToString();
            this.aktDispProElVypravnu = dr["aktDispProElVypravnu"].ToString();
            this.cDokumentDMS_id = dr["cDokumentDMS_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cislo"] = this.cislo.Value;
            dr["aktDispProElVypravnu"] = this.aktDispProElVypravnu.Value;
            dr["cDokumentDMS_id"] = this.cDokumentDMS_id.Value;
        }

        public DBString Cislo { get { return this.cislo; } set { this.cislo = value; } }
        public DBGuid CDokumentDMS_ID { get { return this.cDokumentDMS_id; } set { this.cDokumentDMS_id = value; } }

        /// <summary>
        /// Pisemnost je predana do elektronicke vypravny (ma aktivni dispozici); jeji dokumenty se pak uz nemeni.
        /// </summary>
        public bool MamAktDispProElVypravnu()
        {
            return this.aktDispProElVypravnu.IsTrue;
        }
    }
}
