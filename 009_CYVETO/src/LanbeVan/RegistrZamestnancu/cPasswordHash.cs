using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.RegistrZamestnancu
{
    /// <summary>
    /// Hash hesla uzivatele (zaznam cUzivatel, ID = ID uzivatele): prenasi ulozeny Password.Hash
    /// (napr. z importu uzivatelu) beze zmeny do databaze.
    /// </summary>
    [Serializable]
    public class cPasswordHash : SmallBaseObject
    {
        private DBString login = DBString.Null;
        private DBString hesloHash = DBString.Null;

        private cPasswordHash()
        {
        }

        public cPasswordHash(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cUzivatel"; }
        }

        public DBString Login
        {
            get { return login; }
            set { login = value; }
        }

        /// <summary>
        /// Password.Hash hesla, jak je ulozen v databazi.
        /// </summary>
        public DBString HesloHash
        {
            get { return hesloHash; }
            set { hesloHash = value; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            login = dr["login"].ToString();
            hesloHash = dr["heslo"] == DBNull.Value ? DBString.Null : (DBString)dr["heslo"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["login"] = login.Value;
            dr["heslo"] = hesloHash.Value;
        }
    }
}
