using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Serverova strana relaci: ke ktere databazi (CYVETODb.config.xml) relace patri a udaje relace
    /// (uzivatel, uzel databaze) z datoveho zdroje cSessionInfo.
    /// </summary>
    public static class ServerSession
    {
        /// <summary>
        /// Datovy zdroj udaju relace: dsp_cSessionInfo_select (parametr sessionid, proAktualniDatum), jeden radek.
        /// </summary>
        public const string SessionInfoObjectName = "cSessionInfo";

        private static readonly Dictionary<Guid, string> databazeRelaci = new Dictionary<Guid, string>();
        private static readonly object locker = new object();
        private static CYVETODataProvidersConnectionParamsCollection pripojeni = null;

        /// <summary>
        /// Nastaveni pripojeni nactena z CYVETODb.config.xml (pri zmene souboru se nactou znovu).
        /// </summary>
        public static CYVETODataProvidersConnectionParamsCollection Pripojeni
        {
            get
            {
                lock (locker)
                {
                    if (pripojeni == null)
                        pripojeni = new CYVETODataProvidersConnectionParamsCollection();
                    return pripojeni;
                }
            }
        }

        /// <summary>
        /// Priradi relaci databazi (po prihlaseni na dbServerName/dbName).
        /// </summary>
        public static void PridejSession(DBGuid sessionId, string dbServerName, string dbName)
        {
            if (sessionId.IsNull)
                throw new ArgumentNullException("sessionId");
            string klic = CYVETODataProviderConnectionParams.GetCYVETOProviderIdentifier(dbServerName, dbName);
            lock (locker)
            {
                databazeRelaci[sessionId.ToGuid()] = klic;
            }
        }

        public static void OdeberSession(DBGuid sessionId)
        {
            if (sessionId.IsNull)
                return;
            lock (locker)
            {
                databazeRelaci.Remove(sessionId.ToGuid());
            }
        }

        /// <summary>
        /// Pripojeni relace: databaze zaregistrovana pro relaci; bez relace nastaveni pro neprihlasene
        /// uzivatele; jinak prvni nastaveni v CYVETODb.config.xml.
        /// </summary>
        public static CYVETODataProviderConnectionParams GetConnectionParams(DBGuid sessionId)
        {
            string klic = null;
            if (!sessionId.IsNull)
            {
                lock (locker)
                {
                    databazeRelaci.TryGetValue(sessionId.ToGuid(), out klic);
                }
            }

            CYVETODataProvidersConnectionParamsCollection kolekce = Pripojeni;
            if (klic != null)
            {
                foreach (CYVETODataProviderConnectionParams p in kolekce.All ?? new CYVETODataProviderConnectionParams[0])
                {
                    if (p.ID == klic)
                        return p;
                }
                throw new Exception("Settings does not exists (" + klic + ").");
            }

            CYVETODataProviderConnectionParams result = null;
            if (sessionId.IsNull)
                result = kolekce.GetNonLoggedUsersSettings();
            return result ?? kolekce.GetDefault();
        }

        /// <summary>
        /// Radek udaju relace z cSessionInfo (proAktualniDatum: organizacni udaje k dnesku misto k ucetnimu roku).
        /// </summary>
        public static DataRow GetSessionInfo(DBGuid sessionId, bool proAktualniDatum)
        {
            if (sessionId.IsNull)
                throw new ArgumentNullException("sessionId");
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(SessionInfoObjectName, sessionId,
                parms: new CYVETODataCommunication.CYVETODataProviderParameters("proAktualniDatum", proAktualniDatum));
            if (dt.Rows.Count == 0)
                throw new Exception("Session " + sessionId.ToString() + " does not exist.");
            return dt.Rows[0];
        }

        /// <summary>
        /// Id prihlaseneho uzivatele relace; se zastupovanym (pri zastupovani) id zastupovaneho uzivatele.
        /// </summary>
        public static DBGuid GetUserID(DBGuid sessionId, bool zastupovany)
        {
            DataRow row = GetSessionInfo(sessionId, false);
            object id = row["cUzivatel_id"];
            if (zastupovany && row.Table.Columns.Contains("cUzivatel_id_zastupovany") && row["cUzivatel_id_zastupovany"] != DBNull.Value)
                id = row["cUzivatel_id_zastupovany"];
            return id == DBNull.Value ? DBGuid.Null : (DBGuid)(Guid)id;
        }

        /// <summary>
        /// Cislo uzlu databaze relace (sloupec uzelDb udaju relace).
        /// </summary>
        public static DBInt GetUzelDb(DBGuid sessionId)
        {
            object uzel = GetSessionInfo(sessionId, false)["uzelDb"];
            return uzel == DBNull.Value ? DBInt.Null : (DBInt)Convert.ToInt32(uzel);
        }
    }
}
