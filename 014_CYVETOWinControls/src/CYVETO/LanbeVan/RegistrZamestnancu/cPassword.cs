using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.LanbeVan.RegistrZamestnancu
{
    /// <summary>
    /// Heslo uzivatele (zaznam cUzivatel): nacteni uctu podle ID a ulozeni noveho hesla. Heslo prijde
    /// jako Password.Hash zasifrovany Cipher, do databaze jde rozsifrovany hash.
    /// </summary>
    [Serializable]
    public class cPassword : SmallBaseObject
    {
        /// <summary>
        /// Parametr modulu GC, ktery povoluje zmenu hesla (hodnota 1).
        /// </summary>
        public const string ParametrPovolitZmenuHesla = "PovolitZmenuHesla";

        private DBString login = DBString.Null;
        private DBString heslo = DBString.Null;

        public cPassword()
        {
        }

        public cPassword(DBGuid sId)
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
        }

        /// <summary>
        /// Nove heslo: Password.Hash zasifrovany Cipher.
        /// </summary>
        public DBString Heslo
        {
            get { return heslo; }
            set { heslo = value; }
        }

        /// <summary>
        /// Zda si uzivatel login muze zmenit heslo: zmena hesla je povolena parametrem PovolitZmenuHesla
        /// a uzivatel ji ma povolenu.
        /// </summary>
        public static bool CanPasswordChange(string login, DBGuid sessionId)
        {
            // bez databaze (formularova aplikace) neni uzivatel ani heslo
            if (Enviroment.BezimBezDatabaze)
                return false;
            DataTable parametr = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cParametry", sessionId,
                parms: new CYVETODataCommunication.CYVETODataProviderParameters("klic", ParametrPovolitZmenuHesla));
            if (parametr.Rows.Count == 0 || parametr.Rows[0]["hodnota"].ToString() != "1")
                return false;
            DataTable uzivatel = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cUzivatel", sessionId,
                parms: new CYVETODataCommunication.CYVETODataProviderParameters("login", login));
            return uzivatel.Rows.Count == 1 && uzivatel.Rows[0]["povolitZmenuHesla"] != DBNull.Value
                && Convert.ToBoolean(uzivatel.Rows[0]["povolitZmenuHesla"]);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            login = dr["login"].ToString();
            heslo = DBString.Null;
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            if (heslo.IsNull || heslo.ToString() == "")
                throw new Exception("Není zadáno nové heslo.");
            dr["heslo"] = new Cipher().Decrypt(heslo.ToString());
        }
    }
}
