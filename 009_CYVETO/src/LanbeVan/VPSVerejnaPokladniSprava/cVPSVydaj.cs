/*
 * Holds a public-treasury expense with one stored flag, vratka. Loading copies the "vratka" column
 * of the data row into the field as text, and saving writes the field's Value back to the same
 * column. The two predkontace properties from IUTParametrPredkontace live only in memory, and
 * neither mapping method reads or writes them.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.UTPodvojneUcetnictvi;

namespace CYVETO.LanbeVan.VPSVerejnaPokladniSprava
{
    /// <summary>
    /// Vydaj verejne pokladni spravy; Vratka oznacuje vratku.
    /// </summary>
    [Serializable]
    public class cVPSVydaj : SmallBaseObject, IUTParametrPredkontace
    {
        private DBBool vratka;

        private cVPSVydaj()
        {
        }

        public cVPSVydaj(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cVPSVydaj"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // The cell goes through ToString, so a DBNull cell arrives here as an empty string.
            this.vratka = dr["vratka"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["vratka"] = this.vratka.Value;
        }

        public DBBool Vratka { get { return this.vratka; } set { this.vratka = value; } }

        /// <summary>
        /// Charakter a kod dokladu pro predkontaci (nastavuje je ten, kdo predkontaci sestavuje; neukladaji se).
        /// </summary>
        public UTPCharakterEnum UTPCaharakter { get; set; }
        /// <summary>
        /// If never set, these auto-properties keep each enum's first member: Platebni and
        /// PlatebniKalendarFaVydane.
        /// </summary>
        public UTPKodDokladuEnum UTPKodDokladu { get; set; }
    }
}
