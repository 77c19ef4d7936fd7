using System;
using System.Data;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Seznam prihlasenych uzivatelu (tabulka cActiveUsers, radek na relaci): zapis po prihlaseni,
    /// pravidelne ozivovani, ukonceni relace pri odhlaseni.
    /// </summary>
    public class cActiveUsersSingl_Proxy
    {
        public const string ActiveUsersObjectName = "cActiveUsers";

        /// <summary>
        /// Datovy zdroj ozivovani: dsp_cActiveUsersOziveni_select (id relace, uzivatel, login) zapise cas
        /// posledni aktivity relace a vrati cas serveru (sloupec cas).
        /// </summary>
        public const string OziveniObjectName = "cActiveUsersOziveni";

        private cActiveUsersSingl_Proxy()
        {
        }

        /// <summary>
        /// Zapise prihlasenou relaci sessionId s udaji uzivatele, pocitace a aplikace (softID).
        /// </summary>
        public static void NewUser(string sessionId, string login, string cUzivatel_id, string jmenoZamestnance, string cisloStrediska,
            string nazevStrediska, string domena, string pocitac, string uzivatelWindows, string softID)
        {
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            parms["login"] = hodnota(login);
            parms["cUzivatel_id"] = hodnota(cUzivatel_id);
            parms["jmenoZamestnance"] = hodnota(jmenoZamestnance);
            parms["cisloStrediska"] = hodnota(cisloStrediska);
            parms["nazevStrediska"] = hodnota(nazevStrediska);
            parms["domena"] = hodnota(domena);
            parms["pocitac"] = hodnota(pocitac);
            parms["uzivatelWindows"] = hodnota(uzivatelWindows);
            parms["softID"] = hodnota(softID);
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + ActiveUsersObjectName + "_insert", (DBGuid)sessionId, sessionId, null, parms);
        }

        /// <summary>
        /// Ozivi relaci (cas posledni aktivity) a vrati cas serveru.
        /// </summary>
        public static DateTime UpdateUser(Guid sessionId, DBGuid cUzivatel_id, DBGuid cZamestnanec_id, DBString login)
        {
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            parms["cUzivatel_id"] = cUzivatel_id;
            parms["login"] = login;
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(OziveniObjectName, sessionId, sessionId.ToString(), null, parms);
            if (dt.Rows.Count == 0)
                throw new Exception("Relace " + sessionId + " nebyla oživena.");
            return Convert.ToDateTime(dt.Rows[0]["cas"]);
        }

        /// <summary>
        /// Pred ukoncenim relace zastavi jeji bezici dotazy (vsechnyRelace: dotazy vsech relaci).
        /// </summary>
        public static void AkcePriDeleteKillUser(DBGuid sessionId, bool vsechnyRelace)
        {
            CYVETODataCommunication.KillProcessInDataStore(null, null, sessionId, true, vsechnyRelace);
        }

        /// <summary>
        /// Vyradi relaci sessionId ze seznamu prihlasenych (relace uz je odhlasena): pozadavek bez relace bezi
        /// v databazi relace, pak ServerSession relaci zapomene.
        /// </summary>
        public static void DeleteUser(DBGuid sessionId)
        {
            CYVETODataProviderRequestParams pozadavek = CYVETODataCommunication.vytvorRequest("dsp_" + ActiveUsersObjectName + "_delete",
                CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Custom, DBGuid.Null, sessionId.ToString(), null, null);
            CYVETODataCommunication.proved(sessionId, pozadavek, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery);
            ServerSession.OdeberSession(sessionId);
        }

        private static object hodnota(string text)
        {
            return string.IsNullOrEmpty(text) ? null : text;
        }
    }
}
