/*
 * Holds one exchange-rate record: a currency and a rate type by id, the rate date, a single kurz
 * and six further decimals, plus the issuing bank's id. All eleven fields travel column by column
 * between a DataRow and typed DB* fields. No value is derived from another, so each is kept
 * exactly as loaded or set. Any new rate kind needs a field, a property and a line in both mapping
 * methods.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.GlobalniCiselniky
{
    /// <summary>
    /// Kurzovni listek: kurz meny k datu pro typ kurzu, devizove a valutove kurzy (nakup, prodej,
    /// stred) a banka, ktera kurz vyhlasila.
    /// </summary>
    [Serializable]
    public class cMenovyKurz : SmallBaseObject
    {
        private DBGuid cMena_id;
        private DBGuid cGCTypKurzu_id;
        /// <summary>
        /// The rate date; cFaVydanyDoklad keeps its own DatumKurzu and Kurz, and nothing in this
        /// class links the two records.
        /// </summary>
        private DBDateTime datumKurzu;
        /// <summary>
        /// A rate kept apart from the six buy, sell and middle values; this class neither computes
        /// it from them nor checks it against them.
        /// </summary>
        private DBDecimal kurz;
        private DBDecimal devizyNakup;
        private DBDecimal devizyProdej;
        private DBDecimal devizyStred;
        private DBDecimal valutyNakup;
        private DBDecimal valutyProdej;
        private DBDecimal valutyStred;
        private DBGuid cBanka_id;

        private cMenovyKurz()
        {
        }

        public cMenovyKurz(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cMenovyKurz"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Reads each decimal as the column's ToString text, so DBDecimal's conversion has to
        /// accept the format that text takes; a null column arrives as an empty string.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cMena_id = dr["cMena_id"].ToString();
            this.cGCTypKurzu_id = dr["cGCTypKurzu_id"].ToString();
            this.datumKurzu = dr["datumKurzu"].ToString();
            this.kurz = dr["kurz"].ToString();
            this.devizyNakup = dr["devizyNakup"].ToString();
            this.devizyProdej = dr["devizyProdej"].ToString();
            this.devizyStred = dr["devizyStred"].ToString();
            this.valutyNakup = dr["valutyNakup"].ToString();
            this.valutyProdej = dr["valutyProdej"].ToString();
            this.valutyStred = dr["valutyStred"].ToString();
            this.cBanka_id = dr["cBanka_id"].ToString();
        }

        /// <summary>
        /// Writes all eleven fields back in the load order, under the same column names.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cMena_id"] = this.cMena_id.Value;
            dr["cGCTypKurzu_id"] = this.cGCTypKurzu_id.Value;
            dr["datumKurzu"] = this.datumKurzu.Value;
            dr["kurz"] = this.kurz.Value;
            dr["devizyNakup"] = this.devizyNakup.Value;
            dr["devizyProdej"] = this.devizyProdej.Value;
            dr["devizyStred"] = this.devizyStred.Value;
            dr["valutyNakup"] = this.valutyNakup.Value;
            dr["valutyProdej"] = this.valutyProdej.Value;
            dr["valutyStred"] = this.valutyStred.Value;
            dr["cBanka_id"] = this.cBanka_id.Value;
        }

        /// <summary>
        /// Accessors only: setting a property changes the object in memory, and the change reaches
        /// a DataRow only through the save mapping.
        /// </summary>
        public DBGuid CMena_id { get { return this.cMena_id; } set { this.cMena_id = value; } }
        public DBGuid CGCTypKurzu_id { get { return this.cGCTypKurzu_id; } set { this.cGCTypKurzu_id = value; } }
        public DBDateTime DatumKurzu { get { return this.datumKurzu; } set { this.datumKurzu = value; } }
        public DBDecimal Kurz { get { return this.kurz; } set { this.kurz = value; } }
        public DBDecimal DevizyNakup { get { return this.devizyNakup; } set { this.devizyNakup = value; } }
        public DBDecimal DevizyProdej { get { return this.devizyProdej; } set { this.devizyProdej = value; } }
        public DBDecimal DevizyStred { get { return this.devizyStred; } set { this.devizyStred = value; } }
        public DBDecimal ValutyNakup { get { return this.valutyNakup; } set { this.valutyNakup = value; } }
        public DBDecimal ValutyProdej { get { return this.valutyProdej; } set { this.valutyProdej = value; } }
        public DBDecimal ValutyStred { get { return this.valutyStred; } set { this.valutyStred = value; } }
        public DBGuid CBanka_id { get { return this.cBanka_id; } set { this.cBanka_id = value; } }
    }
}
