/*
 * Maps a cUzivatelSkupina row, which links a user id to a user-group id, onto two DBGuid fields.
 * The load side reads both columns as text and the save side writes their Value.
 */
using System;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zarazeni uzivatele cUzivatel_id do skupiny uzivatelu cSkupinaUziv_id.
    /// </summary>
    [Serializable]
    public class cUzivatelSkupina : SmallBaseObject
    {
        private DBGuid cUzivatel_id;
        private DBGuid cSkupinaUziv_id;

        private cUzivatelSkupina()
        {
        }

        public cUzivatelSkupina(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cUzivatelSkupina"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cUzivatel_id = dr["cUzivatel_id"].ToString();
            this.cSkupinaUziv_id = dr["cSkupinaUziv_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Both ids are written on every save; nothing here prevents the same pair from being
            // stored twice.
            dr["cUzivatel_id"] = this.cUzivatel_id.Value;
            dr["cSkupinaUziv_id"] = this.cSkupinaUziv_id.Value;
        }

        public DBGuid CUzivatel_id { get { return this.cUzivatel_id; } set { this.cUzivatel_id = value; } }
        public DBGuid CSkupinaUziv_id { get { return this.cSkupinaUziv_id; } set { this.cSkupinaUziv_id = value; } }
    }
}
