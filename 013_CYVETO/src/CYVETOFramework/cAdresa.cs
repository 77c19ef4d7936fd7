/*
 * Maps one cAdresa row onto typed fields: street, house and orientation numbers, district,
 * municipality, postal code and a country id. FillPropertiesFromDataRowAfterLoadMDA converts each
 * column through its text form into the DB wrapper types. FillDataRowFromPropertiesBeforeSaveMDA
 * writes the wrapped values back to the same columns, so both column lists must be kept in step.
 */
using System;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Adresa (napr. strediska nebo pobocky partnera): ulice, cislo domovni a orientacni, cast obce,
    /// obec, PSC a stat.
    /// </summary>
    [Serializable]
    public class cAdresa : SmallBaseObject
    {
        private DBString ulice;
        private DBString cisloDomovni;
        private DBString cisloOrientacni;
        private DBString castObce;
        private DBString obec;
        private DBString psc;
        private DBGuid cStat_id;

        private cAdresa()
        {
        }

        public cAdresa(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Table name for this object; the column names used below must exist in it.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "cAdresa"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Every column goes through ToString, so a database null arrives as an empty string and
        /// its conversion is left to the DB types.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.ulice = dr["ulice"].ToString();
            this.cisloDomovni = dr["cisloDomovni"].ToString();
            this.cisloOrientacni = dr["cisloOrientacni"].ToString();
            this.castObce = dr["castObce"].ToString();
            this.obec = dr["obec"].ToString();
            this.psc = dr["psc"].ToString();
            this.cStat_id = dr["cStat_id"].ToString();
        }

        /// <summary>
        /// Writes all seven columns, overwriting each one with whatever the field holds, including
        /// empty values.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["ulice"] = this.ulice.Value;
            dr["cisloDomovni"] = this.cisloDomovni.Value;
            dr["cisloOrientacni"] = this.cisloOrientacni.Value;
            dr["castObce"] = this.castObce.Value;
            dr["obec"] = this.obec.Value;
            dr["psc"] = this.psc.Value;
            dr["cStat_id"] = this.cStat_id.Value;
        }

        public DBString Ulice { get { return this.ulice; } set { this.ulice = value; } }
        public DBString CisloDomovni { get { return this.cisloDomovni; } set { this.cisloDomovni = value; } }
        public DBString CisloOrientacni { get { return this.cisloOrientacni; } set { this.cisloOrientacni = value; } }
        public DBString CastObce { get { return this.castObce; } set { this.castObce = value; } }
        public DBString Obec { get { return this.obec; } set { this.obec = value; } }
        public DBString Psc { get { return this.psc; } set { this.psc = value; } }
        public DBGuid CStat_id { get { return this.cStat_id; } set { this.cStat_id = value; } }
    }
}
