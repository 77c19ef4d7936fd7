/*
 * Maps one cash-document row with eighteen columns between a DataRow and typed fields. These cover
 * links to the register, period, document type, issuing user and storno document, plus numbers,
 * dates, purpose, totals and the tisk_ print fields. The load hook converts every column from its
 * ToString text, and the save hook writes every field's Value back under the same name, so the two
 * column lists must stay in step. No total is computed or checked here; castkaCelkem and
 * castkaCelkemCM are stored as given.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Pokladna
{
    /// <summary>
    /// Pokladni doklad: pokladna, obdobi, druh dokladu a uzivatel, ktery ho vystavil; cisla, data,
    /// ucel a castky (v domaci mene a v mene pokladny); storno doklad (stornovany doklad ma
    /// CPoDoklad_storno_id sam na sebe); udaje pro tisk (protistrana, prilohy).
    /// </summary>
    [Serializable]
    public class cPoDoklad : SmallBaseObject
    {
        /// <summary>
        /// Foreign keys to the register, period, document type and issuing user; each is a DBGuid
        /// built from the column text.
        /// </summary>
        private DBGuid cPokladna_id;
        private DBGuid cPoObdobi_id;
        private DBGuid cDruhPoDokladu_id;
        private DBGuid cUzivatel_id;
        /// <summary>
        /// Link to the storno document; this class does not enforce the self-reference rule for a
        /// cancelled document.
        /// </summary>
        private DBGuid cPoDoklad_storno_id;
        /// <summary>
        /// Two separate numbers are kept, and this class does not derive one from the other.
        /// </summary>
        private DBString cisloDokladu;
        private DBString cisloPoDokladu;
        private DBDateTime datumVystaveni;
        private DBDateTime datumKnihovani;
        private DBString ucelPlatby;
        /// <summary>
        /// Totals in the home currency and, with the CM suffix, in the register currency. No
        /// exchange rate is applied here, so each is saved exactly as set.
        /// </summary>
        private DBDecimal castkaCelkem;
        private DBDecimal castkaCelkemCM;
        /// <summary>
        /// Print-only data: attachments, an employee link, and the counterparty's name, company,
        /// ICO and DIC, saved alongside the document.
        /// </summary>
        private DBString tisk_prilohy;
        private DBGuid tisk_cZamestnanec_id;
        private DBString tisk_jmenoPrijmeni;
        private DBString tisk_nazevFirmy;
        private DBString tisk_ICO;
        private DBString tisk_DIC;

        /// <summary>
        /// Code outside the class can only create an instance with a session id, through the public
        /// constructor.
        /// </summary>
        private cPoDoklad()
        {
        }

        public cPoDoklad(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cPoDoklad"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cPokladna_id = dr["cPokladna_id"].ToString();
            this.cPoObdobi_id = dr["cPoObdobi_id"].ToString();
            this.cDruhPoDokladu_id = dr["cDruhPoDokladu_id"].ToString();
            this.cUzivatel_id = dr["cUzivatel_id"].ToString();
            // A NULL storno link becomes an empty string before the DBGuid conversion.
            this.cPoDoklad_storno_id = dr["cPoDoklad_storno_id"].ToString();
            this.cisloDokladu = dr["cisloDokladu"].ToString();
            this.cisloPoDokladu = dr["cisloPoDokladu"].ToString();
            // Dates and amounts pass through their current-culture ToString text before the DB
            // types convert them, and a NULL becomes an empty string.
            this.datumVystaveni = dr["datumVystaveni"].ToString();
            this.datumKnihovani = dr["datumKnihovani"].ToString();
            this.ucelPlatby = dr["ucelPlatby"].ToString();
            this.castkaCelkem = dr["castkaCelkem"].ToString();
            this.castkaCelkemCM = dr["castkaCelkemCM"].ToString();
            this.tisk_prilohy = dr["tisk_prilohy"].ToString();
            this.tisk_cZamestnanec_id = dr["tisk_cZamestnanec_id"].ToString();
            this.tisk_jmenoPrijmeni = dr["tisk_jmenoPrijmeni"].ToString();
            this.tisk_nazevFirmy = dr["tisk_nazevFirmy"].ToString();
            this.tisk_ICO = dr["tisk_ICO"].ToString();
            this.tisk_DIC = dr["tisk_DIC"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Each Value is written to the column of the same name as in the load hook. A column
            // added to one list but not the other is either lost on save or never loaded.
            dr["cPokladna_id"] = this.cPokladna_id.Value;
            dr["cPoObdobi_id"] = this.cPoObdobi_id.Value;
            dr["cDruhPoDokladu_id"] = this.cDruhPoDokladu_id.Value;
            dr["cUzivatel_id"] = this.cUzivatel_id.Value;
            dr["cPoDoklad_storno_id"] = this.cPoDoklad_storno_id.Value;
            dr["cisloDokladu"] = this.cisloDokladu.Value;
            dr["cisloPoDokladu"] = this.cisloPoDokladu.Value;
            dr["datumVystaveni"] = this.datumVystaveni.Value;
            dr["datumKnihovani"] = this.datumKnihovani.Value;
            dr["ucelPlatby"] = this.ucelPlatby.Value;
            dr["castkaCelkem"] = this.castkaCelkem.Value;
            dr["castkaCelkemCM"] = this.castkaCelkemCM.Value;
            dr["tisk_prilohy"] = this.tisk_prilohy.Value;
            dr["tisk_cZamestnanec_id"] = this.tisk_cZamestnanec_id.Value;
            dr["tisk_jmenoPrijmeni"] = this.tisk_jmenoPrijmeni.Value;
            dr["tisk_nazevFirmy"] = this.tisk_nazevFirmy.Value;
            dr["tisk_ICO"] = this.tisk_ICO.Value;
            dr["tisk_DIC"] = this.tisk_DIC.Value;
        }

        public DBGuid CPokladna_id { get { return this.cPokladna_id; } set { this.cPokladna_id = value; } }
        public DBGuid CPoObdobi_id { get { return this.cPoObdobi_id; } set { this.cPoObdobi_id = value; } }
        public DBGuid CDruhPoDokladu_id { get { return this.cDruhPoDokladu_id; } set { this.cDruhPoDokladu_id = value; } }
        public DBGuid CUzivatel_id { get { return this.cUzivatel_id; } set { this.cUzivatel_id = value; } }
        public DBGuid CPoDoklad_storno_id { get { return this.cPoDoklad_storno_id; } set { this.cPoDoklad_storno_id = value; } }
        public DBString CisloDokladu { get { return this.cisloDokladu; } set { this.cisloDokladu = value; } }
        public DBString CisloPoDokladu { get { return this.cisloPoDokladu; } set { this.cisloPoDokladu = value; } }
        public DBDateTime DatumVystaveni { get { return this.datumVystaveni; } set { this.datumVystaveni = value; } }
        public DBDateTime DatumKnihovani { get { return this.datumKnihovani; } set { this.datumKnihovani = value; } }
        public DBString UcelPlatby { get { return this.ucelPlatby; } set { this.ucelPlatby = value; } }
        public DBDecimal CastkaCelkem { get { return this.castkaCelkem; } set { this.castkaCelkem = value; } }
        public DBDecimal CastkaCelkemCM { get { return this.castkaCelkemCM; } set { this.castkaCelkemCM = value; } }
        public DBString Tisk_prilohy { get { return this.tisk_prilohy; } set { this.tisk_prilohy = value; } }
        public DBGuid Tisk_cZamestnanec_id { get { return this.tisk_cZamestnanec_id; } set { this.tisk_cZamestnanec_id = value; } }
        public DBString Tisk_jmenoPrijmeni { get { return this.tisk_jmenoPrijmeni; } set { this.tisk_jmenoPrijmeni = value; } }
        public DBString Tisk_nazevFirmy { get { return this.tisk_nazevFirmy; } set { this.tisk_nazevFirmy = value; } }
        public DBString Tisk_ICO { get { return this.tisk_ICO; } set { this.tisk_ICO = value; } }
        public DBString Tisk_DIC { get { return this.tisk_DIC; } set { this.tisk_DIC = value; } }
    }
}
