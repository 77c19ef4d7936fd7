/*
 * Payment calendar record that links a cSmlouva and a cStredisko by guid and copies both ids
 * between data row and fields on load and save. It also implements IUTParametrPredkontace and
 * carries two enum properties that live only in memory.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.UTPodvojneUcetnictvi;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky
{
    /// <summary>
    /// Platebni kalendar smlouvy: smlouva a stredisko.
    /// </summary>
    [Serializable]
    public class cPlatebniKalendar : SmallBaseObject, IUTParametrPredkontace
    {
        private DBGuid cSmlouva_id;
        private DBGuid cStredisko_id;

        private cPlatebniKalendar()
        {
        }

        public cPlatebniKalendar(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cPlatebniKalendar"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Both ids are converted from the column strings, and the names cSmlouva_id and
            // cStredisko_id must match the stored columns.
            this.cSmlouva_id = dr["cSmlouva_id"].ToString();
            this.cStredisko_id = dr["cStredisko_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cSmlouva_id"] = this.cSmlouva_id.Value;
            dr["cStredisko_id"] = this.cStredisko_id.Value;
        }

        public DBGuid CSmlouva_id { get { return this.cSmlouva_id; } set { this.cSmlouva_id = value; } }
        public DBGuid CStredisko_id { get { return this.cStredisko_id; } set { this.cStredisko_id = value; } }

        /// <summary>
        /// Charakter a kod dokladu pro predkontaci (nastavuje je ten, kdo predkontaci sestavuje; neukladaji se).
        /// </summary>
        public UTPCharakterEnum UTPCaharakter { get; set; }
        /// <summary>
        /// Neither enum appears in the load or save override, so a new instance holds each enum's
        /// default value until a caller sets it.
        /// </summary>
        public UTPKodDokladuEnum UTPKodDokladu { get; set; }
    }
}
