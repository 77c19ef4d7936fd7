using System;
using System.Data;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Parametr organizace (tabulka cParametr): ID je organizace + modul + "_" + nazev (napr. "OORO_PKCDCR"),
    /// hodnota je text. S vyplnenou Organizaci a Modulem nacita ClientLoad parametr podle nazvu, jinak podle ID.
    /// </summary>
    [Serializable]
    public class cParametr : SmallBaseObject
    {
        private DBString hodnota;
        private DBString popis;
        private string organizace;
        private string modul;

        private cParametr()
        {
        }

        public cParametr(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cParametr"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        public DBString Hodnota
        {
            get { return hodnota; }
            set { hodnota = value; }
        }

        public DBString Popis
        {
            get { return popis; }
            set { popis = value; }
        }

        public string Organizace
        {
            get { return organizace; }
            set { organizace = value; }
        }

        public string Modul
        {
            get { return modul; }
            set { modul = value; }
        }

        /// <summary>
        /// ID parametru: organizace + modul + "_" + nazev.
        /// </summary>
        public static string VratID(string organizace, string modul, string nazev)
        {
            return organizace + modul + "_" + nazev;
        }

        /// <summary>
        /// Hodnota parametru organizace/modul/nazev; "" kdyz parametr neexistuje.
        /// </summary>
        public static string DejHodnotu(string organizace, string modul, string nazev, DBGuid sId)
        {
            DataTable tabulka = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cParametr", sId, VratID(organizace, modul, nazev));
            if (tabulka.Rows.Count == 0 || tabulka.Rows[0]["hodnota"] == DBNull.Value)
                return "";
            return tabulka.Rows[0]["hodnota"].ToString();
        }

        /// <summary>
        /// Vrati parametr do stavu noveho objektu; Organizace a Modul zustavaji (nasleduje ClientLoad podle nazvu).
        /// </summary>
        public override void Reset()
        {
            string org = this.organizace;
            string mod = this.modul;
            base.Reset();
            this.organizace = org;
            this.modul = mod;
        }

        /// <summary>
        /// Nacte parametr: s Organizaci a Modulem je argument nazev, jinak cele ID. Neexistujici parametr
        /// hlasi NeexistujiciParametrException.
        /// </summary>
        protected override void ServerLoadMDA(string nazevNeboId)
        {
            string id = string.IsNullOrEmpty(this.organizace) && string.IsNullOrEmpty(this.modul)
                ? nazevNeboId : VratID(this.organizace, this.modul, nazevNeboId);
            DataSet ds = this.LoadDataset(id);
            if (ds.Tables[0].Rows.Count == 0)
                throw new NeexistujiciParametrException("Parametr " + id + " neexistuje.", id);
            this.ID = id;
            this.FillPropertiesFromDataRowAfterLoadMDA(ds.Tables[0].Rows[0]);
            this.JeToNovyObjekt = false;
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.hodnota = dr["hodnota"].ToString();
            this.popis = dr["popis"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["hodnota"] = this.hodnota.Value;
            dr["popis"] = this.popis.Value;
        }
    }
}
