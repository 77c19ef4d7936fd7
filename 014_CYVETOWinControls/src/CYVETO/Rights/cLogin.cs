using System;
using System.Data;
using System.Security.Principal;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Prizpusobeni;

namespace CYVETO.Rights
{
    /// <summary>
    /// Prihlaseni uzivatele: ulozeni objektu overi na serveru jmeno a heslo (Login a Heslo prijdou
    /// zasifrovane Cipher, Heslo je Password.Hash hesla; Trusted = bez hesla, overil Windows/LDAP),
    /// zalozi relaci a vrati jeji ID, ktere je ID relace (Session.Current.ID). Smazani relaci ukonci.
    /// </summary>
    [Serializable]
    public class cLogin : SmallBaseObject
    {
        private DBString login = DBString.Null;
        private DBString heslo = DBString.Null;
        private DBString identity = DBString.Null;
        private DBBool trusted = false;
        private DBString dbName = DBString.Null;
        private DBString dbServerName = DBString.Null;
        private CYVETOAplication.ApplicationIdentifierEnum applicationIdentifier = CYVETOAplication.ApplicationIdentifierEnum.Unknown;
        private DBString ldapRoles = DBString.Null;
        private DBGuid cUzivatel_id = DBGuid.Null;

        public cLogin()
        {
        }

        public override string SQLObjectName
        {
            get { return "cLogin"; }
        }

        #region vlastnosti

        /// <summary>
        /// Prihlasovaci jmeno zasifrovane Cipher.
        /// </summary>
        public DBString Login
        {
            get { return login; }
            set { login = value; }
        }

        /// <summary>
        /// Password.Hash hesla zasifrovany Cipher.
        /// </summary>
        public DBString Heslo
        {
            get { return heslo; }
            set { heslo = value; }
        }

        /// <summary>
        /// Ucet Windows prihlaseneho (GetMeEntry), u prihlaseni uctem Windows.
        /// </summary>
        public DBString Identity
        {
            get { return identity; }
            set { identity = value; }
        }

        public DBBool Trusted
        {
            get { return trusted; }
            set { trusted = value; }
        }

        public DBString DbName
        {
            get { return dbName; }
            set { dbName = value; }
        }

        public DBString DbServerName
        {
            get { return dbServerName; }
            set { dbServerName = value; }
        }

        public CYVETOAplication.ApplicationIdentifierEnum ApplicationIdentifier
        {
            get { return applicationIdentifier; }
            set { applicationIdentifier = value; }
        }

        public DBString LDAPRoles
        {
            get { return ldapRoles; }
            set { ldapRoles = value; }
        }

        /// <summary>
        /// Prihlaseny uzivatel (po ulozeni a nacteni).
        /// </summary>
        public DBGuid CUzivatel_id
        {
            get { return cUzivatel_id; }
        }

        #endregion

        /// <summary>
        /// Zaznam uctu Windows do Identity: jmeno uctu a jeho SID (kde ho prostredi zna; Mono SID nema).
        /// </summary>
        public static string GetMeEntry(WindowsIdentity windowsIdentity)
        {
            if (windowsIdentity == null)
                return null;
            string sid = null;
            try
            {
                sid = windowsIdentity.User != null ? windowsIdentity.User.Value : null;
            }
            catch (NotImplementedException)
            {
            }
            return windowsIdentity.Name + (sid != null ? ";" + sid : "");
        }

        #region server

        /// <summary>
        /// Prihlasi uzivatele procedurou dsp_cLogin_insert (jmeno a hash hesla rozsifrovane); neplatne jmeno
        /// nebo heslo skonci chybou "User does not exists or invalid password". ID je ID nove relace.
        /// </summary>
        public override void ServerSave()
        {
            Cipher cipher = new Cipher();
            // ID relace dostane objekt az po uspesnem prihlaseni (frmLogin ho po chybe predava relaci).
            string noveId = string.IsNullOrEmpty(ID) || ID == Guid.Empty.ToString() ? Guid.NewGuid().ToString() : ID;

            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            parms["login"] = login.IsNull ? null : cipher.Decrypt(login.ToString());
            parms["heslo"] = heslo.IsNull ? null : cipher.Decrypt(heslo.ToString());
            parms["trusted"] = !trusted.IsNull && trusted.ToBoolean();
            parms["dbName"] = dbName;
            parms["dbServerName"] = dbServerName;
            parms["applicationIdentifier"] = (int)applicationIdentifier;
            parms["ldapRoles"] = ldapRoles;
            parms["identity"] = identity;
            CYVETODataProviderRequestParams pozadavek = CYVETODataCommunication.vytvorRequest(SQLObjectName,
                CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert, DBGuid.Null, noveId, null, parms);
            // prihlaseni bezi v databazi, kterou uzivatel zvolil (dbServerName, dbName): nova relace k ni patri uz od pozadavku
            DBGuid relace = DBGuid.Null;
            if (!dbServerName.IsNull && !dbName.IsNull)
            {
                relace = new Guid(noveId);
                ServerSession.PridejSession(relace, dbServerName.ToString(), dbName.ToString());
            }
            CYVETODataProviderReturnValue vysledek = CYVETODataCommunication.proved(relace, pozadavek,
                CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
            DataTable dt = vysledek != null && vysledek.ResultDataset != null && vysledek.ResultDataset.Tables.Count > 0
                ? vysledek.ResultDataset.Tables[0] : new DataTable(SQLObjectName);
            if (dt.Rows.Count == 0)
                throw new Exception("User does not exists or invalid password");
            FillPropertiesFromDataRowAfterLoadMDA(dt.Rows[0]);
            ID = dt.Rows[0]["id"].ToString();
            JeToNovyObjekt = false;
        }

        /// <summary>
        /// Pred prihlasenim relace neni, proto se uklada bez transakce relace.
        /// </summary>
        public override string ClientSave()
        {
            ServerSave();
            return ID;
        }

        /// <summary>
        /// Nacte relaci id. Pri odhlaseni je relace uz odhlasena: pozadavek bez relace bezi v databazi relace id
        /// (ServerSession ji zna do cActiveUsersSingl_Proxy.DeleteUser).
        /// </summary>
        public override void ServerLoad(string id)
        {
            CYVETODataProviderReturnValue vysledek = CYVETODataCommunication.proved(new Guid(id), CYVETODataCommunication.vytvorRequest(SQLObjectName,
                CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Select, DBGuid.Null, id, null, null), CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
            ID = id;
            if (vysledek != null && vysledek.ResultDataset != null && vysledek.ResultDataset.Tables.Count > 0 && vysledek.ResultDataset.Tables[0].Rows.Count > 0)
            {
                FillPropertiesFromDataRowAfterLoadMDA(vysledek.ResultDataset.Tables[0].Rows[0]);
                JeToNovyObjekt = false;
            }
        }

        /// <summary>
        /// Smaze relaci id (odhlaseni); relace uz je odhlasena, proto bez transakce relace, v databazi relace id.
        /// </summary>
        public override void ClientDelete(string id)
        {
            CYVETODataProviderRequestParams pozadavek = CYVETODataCommunication.vytvorRequest(SQLObjectName,
                CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Delete, DBGuid.Null, id, null, new CYVETODataCommunication.CYVETODataProviderParameters { ObjektProSQL = this });
            pozadavek.ClassName = GetType().FullName;
            CYVETODataCommunication.proved(new Guid(id), pozadavek, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            login = dr["login"] == DBNull.Value ? DBString.Null : (DBString)dr["login"].ToString();
            identity = dr["identity"] == DBNull.Value ? DBString.Null : (DBString)dr["identity"].ToString();
            trusted = dr["trusted"] != DBNull.Value && Convert.ToBoolean(dr["trusted"]);
            dbName = dr["dbName"] == DBNull.Value ? DBString.Null : (DBString)dr["dbName"].ToString();
            dbServerName = dr["dbServerName"] == DBNull.Value ? DBString.Null : (DBString)dr["dbServerName"].ToString();
            if (dr["applicationIdentifier"] != DBNull.Value)
                applicationIdentifier = (CYVETOAplication.ApplicationIdentifierEnum)Convert.ToInt32(dr["applicationIdentifier"]);
            ldapRoles = dr["ldapRoles"] == DBNull.Value ? DBString.Null : (DBString)dr["ldapRoles"].ToString();
            cUzivatel_id = dr["cUzivatel_id"] == DBNull.Value ? DBGuid.Null : (DBGuid)(Guid)dr["cUzivatel_id"];
        }

        #endregion
    }
}
