/*
 * Payment calendar line holding its calendar id, an amount and an accounting year id, all copied
 * between row and fields on load and save. An accounting year given to the second constructor
 * changes how LoadDataset fetches the row: the query goes to the data store with that year as an
 * extra parameter instead of through the base load. The load override also assigns cUcetniRok_id
 * from the row, so a later reload follows whatever year the stored row carries.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.UTPodvojneUcetnictvi;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky
{
    /// <summary>
    /// Radek platebniho kalendare: kalendar, castka a ucetni rok.
    /// Vytvoreny s ucetnim rokem se nacita jen v tomto roce (cUcetniRok_id jde do selectu jako parametr).
    /// </summary>
    [Serializable]
    public class cPlatebniKalendarRadek : SmallBaseObject, IUTParametrPredkontace
    {
        private DBGuid cPlatebniKalendar_id;
        private DBDecimal castka;
        private DBGuid cUcetniRok_id;

        private cPlatebniKalendarRadek()
        {
        }

        public cPlatebniKalendarRadek(DBGuid sId)
            : base(sId)
        {
        }

        public cPlatebniKalendarRadek(DBGuid sId, DBGuid cUcetniRok_id)
            : base(sId)
        {
            // Set before any load so that LoadDataset takes the year-filtered path.
            this.cUcetniRok_id = cUcetniRok_id;
        }

        public override string SQLObjectName
        {
            get { return "cPlatebniKalendarRadek"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cPlatebniKalendar_id = dr["cPlatebniKalendar_id"].ToString();
            this.castka = dr["castka"].ToString();
            this.cUcetniRok_id = dr["cUcetniRok_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cPlatebniKalendar_id"] = this.cPlatebniKalendar_id.Value;
            dr["castka"] = this.castka.Value;
            dr["cUcetniRok_id"] = this.cUcetniRok_id.Value;
        }

        public DBGuid CPlatebniKalendar_id { get { return this.cPlatebniKalendar_id; } set { this.cPlatebniKalendar_id = value; } }
        public DBDecimal Castka { get { return this.castka; } set { this.castka = value; } }
        public DBGuid CUcetniRok_id { get { return this.cUcetniRok_id; } set { this.cUcetniRok_id = value; } }

        /// <summary>
        /// Charakter a kod dokladu pro predkontaci (nastavuje je ten, kdo predkontaci sestavuje; neukladaji se).
        /// </summary>
        public UTPCharakterEnum UTPCaharakter { get; set; }
        public UTPKodDokladuEnum UTPKodDokladu { get; set; }

        /// <summary>
        /// Radek nacteny v ucetnim roce cUcetniRok_id.
        /// </summary>
        public override DataSet LoadDataset(string Guid)
        {
            // Without a year, the call goes straight to the base LoadDataset.
            if (this.cUcetniRok_id.IsNull)
                return base.LoadDataset(Guid);
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            parms.ObjektProSQL = this;
            parms.Add("cUcetniRok_id", this.cUcetniRok_id.ToString());
            DataSet vysledek = CYVETODataCommunication.GetDataSetFromDataStore(this.SQLObjectName, this.SessionId, Guid, null, parms);
            // The store may return no table at all. In that case an empty table named after
            // SQLObjectName is added, so the Tables[0] check below never fails.
            if (vysledek.Tables.Count == 0)
                vysledek.Tables.Add(new DataTable(this.SQLObjectName));
            vysledek.AcceptChanges();
            // A found row marks the object as not new. With no rows, JeToNovyObjekt is left as it
            // was and is not reset to true.
            if (vysledek.Tables[0].Rows.Count > 0)
                this.JeToNovyObjekt = false;
            return vysledek;
        }
    }
}
