/*
 * Payment record with one guid column, cPlatbaStav_id, copied between row and field on load and
 * save. It also implements IUTParametrPredkontace and carries two enum properties that neither
 * fill method touches.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.UTPodvojneUcetnictvi;

namespace CYVETO.LanbeVan.StykSBankou
{
    /// <summary>
    /// Platba: jeji stav.
    /// </summary>
    [Serializable]
    public class cPlatba : SmallBaseObject, IUTParametrPredkontace
    {
        private DBGuid cPlatbaStav_id;

        private cPlatba()
        {
        }

        public cPlatba(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cPlatba"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // The status id is read as a string and converted into DBGuid by assignment.
            this.cPlatbaStav_id = dr["cPlatbaStav_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cPlatbaStav_id"] = this.cPlatbaStav_id.Value;
        }

        public DBGuid CPlatbaStav_id { get { return this.cPlatbaStav_id; } set { this.cPlatbaStav_id = value; } }

        /// <summary>
        /// Charakter a kod dokladu pro predkontaci (nastavuje je ten, kdo predkontaci sestavuje; neukladaji se).
        /// </summary>
        public UTPCharakterEnum UTPCaharakter { get; set; }
        /// <summary>
        /// After construction, both enums hold their default value until a caller sets them.
        /// </summary>
        public UTPKodDokladuEnum UTPKodDokladu { get; set; }
    }
}
