/*
 * Maps a cZadanka row to its cislo and three guid links (cZakazka_id, cZamestnanec_id,
 * cPobocka_id) and back. The load override converts each column's string into the DB-typed field,
 * the save override writes each field's Value under the same column name, and the properties pass
 * the fields through. Its layout matches cObjednavka without the DMS document, and it does not
 * implement IObjectDMS.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky
{
    /// <summary>
    /// Zadanka: cislo, zakazka, odpovedny zamestnanec a pobocka partnera.
    /// </summary>
    [Serializable]
    public class cZadanka : SmallBaseObject
    {
        private DBString cislo;
        private DBGuid cZakazka_id;
        private DBGuid cZamestnanec_id;
        private DBGuid cPobocka_id;

        private cZadanka()
        {
        }

        public cZadanka(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cZadanka"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // The load and save overrides use the same four column names. They must stay in step
            // with each other and with the stored columns.
            this.cislo = dr["cislo"].ToString();
            this.cZakazka_id = dr["cZakazka_id"].ToString();
            this.cZamestnanec_id = dr["cZamestnanec_id"].ToString();
            this.cPobocka_id = dr["cPobocka_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cislo"] = this.cislo.Value;
            dr["cZakazka_id"] = this.cZakazka_id.Value;
            dr["cZamestnanec_id"] = this.cZamestnanec_id.Value;
            dr["cPobocka_id"] = this.cPobocka_id.Value;
        }

        public DBString Cislo { get { return this.cislo; } set { this.cislo = value; } }
        public DBGuid CZakazka_id { get { return this.cZakazka_id; } set { this.cZakazka_id = value; } }
        public DBGuid CZamestnanec_id { get { return this.cZamestnanec_id; } set { this.cZamestnanec_id = value; } }
        public DBGuid CPobocka_id { get { return this.cPobocka_id; } set { this.cPobocka_id = value; } }
    }
}
