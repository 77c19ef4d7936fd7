/*
 * Holds the cBankovniUcet_id, cUcet_id and cUcetniRok_id references and copies them between a
 * DataRow and DBGuid fields. Each column is read as text on load and each field's Value is written
 * back under the same name on save.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.RegistrZamestnancu
{
    /// <summary>
    /// Prirazeni syntetickeho uctu k bankovnimu uctu pro ucetni rok.
    /// </summary>
    [Serializable]
    public class cBankovniUcetUcet : SmallBaseObject
    {
        private DBGuid cBankovniUcet_id;
        private DBGuid cUcet_id;
        private DBGuid cUcetniRok_id;

        private cBankovniUcetUcet()
        {
        }

        public cBankovniUcetUcet(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            // Literal matching the class name; it does not follow a class rename.
            get { return "cBankovniUcetUcet"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Each id column must exist in the row, or the indexer throws. A NULL id reaches its
        /// DBGuid field as an empty string, because DBNull.ToString() returns one.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cBankovniUcet_id = dr["cBankovniUcet_id"].ToString();
            this.cUcet_id = dr["cUcet_id"].ToString();
            this.cUcetniRok_id = dr["cUcetniRok_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cBankovniUcet_id"] = this.cBankovniUcet_id.Value;
            dr["cUcet_id"] = this.cUcet_id.Value;
            dr["cUcetniRok_id"] = this.cUcetniRok_id.Value;
        }

        public DBGuid CBankovniUcet_id { get { return this.cBankovniUcet_id; } set { this.cBankovniUcet_id = value; } }
        public DBGuid CUcet_id { get { return this.cUcet_id; } set { this.cUcet_id = value; } }
        public DBGuid CUcetniRok_id { get { return this.cUcetniRok_id; } set { this.cUcetniRok_id = value; } }
    }
}
