/*
 * Maps a cRoleUzivatel row, which links a user id to a role id, onto two DBGuid fields. The fill
 * methods copy both columns in through their text form and out through Value.
 */
using System;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Prirazeni role cRole_id uzivateli cUzivatel_id.
    /// </summary>
    [Serializable]
    public class cRoleUzivatel : SmallBaseObject
    {
        private DBGuid cUzivatel_id;
        private DBGuid cRole_id;

        private cRoleUzivatel()
        {
        }

        public cRoleUzivatel(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRoleUzivatel"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // A database null becomes an empty string before it is turned into a DBGuid.
            this.cUzivatel_id = dr["cUzivatel_id"].ToString();
            this.cRole_id = dr["cRole_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Both ids are written on every save; nothing here checks that the pair is unique.
            dr["cUzivatel_id"] = this.cUzivatel_id.Value;
            dr["cRole_id"] = this.cRole_id.Value;
        }

        public DBGuid CUzivatel_id { get { return this.cUzivatel_id; } set { this.cUzivatel_id = value; } }
        public DBGuid CRole_id { get { return this.cRole_id; } set { this.cRole_id = value; } }
    }
}
