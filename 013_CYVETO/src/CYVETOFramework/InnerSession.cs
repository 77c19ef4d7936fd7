/*
 * Holds the client's view of one session and reloads it from the server whenever the session id
 * changes. NastavSiNoveSessionID is the entry point: it clears per-session state, registers the id
 * with ServerSession once a database is known, reads the session row through nactiUdaje, lets the
 * UI pick zastup through the OnZastupInfoNeed callback, and can rebuild the rights cache. The
 * zastup fields are what GenerateCacheClientOnly sends to the server, and nactiUdaje reads them to
 * decide whether to load the names of the represented user. Most properties read through the
 * current UserSessionInfo, which is replaced, not updated, on each reload.
 */
using System;
using System.Collections;
using System.Data;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Udaje relace klienta: ID relace, prihlaseny uzivatel a jeho zamestnanec, stredisko, utvar,
    /// ucetni rok, zastupovani, databaze a prava. Udaje se nacitaji z datoveho zdroje cSessionInfo
    /// (ServerSession.GetSessionInfo) pri nastaveni noveho ID relace.
    /// </summary>
    public class InnerSession
    {
        public enum TypZastupu
        {
            E_Zadny = 0,
            Ano = 1,
            Specific = 2,
            Mixed = 3,
            // docasne zastupovani jineho uzivatele (frmZastup) je zastupovani (Ano), ktere ukazuje stavovy radek
            Docasny = Ano
        }

        /// <summary>
        /// Volba zastupovani: koho (uzivatel, funkcni misto) a jak uzivatel zastupuje.
        /// </summary>
        public class ZastupInfo
        {
            /// <summary>
            /// Trusted and LdapRoles are set separately; NastavSiNoveSessionID copies them into the
            /// session, nastavZastup does not.
            /// </summary>
            public ZastupInfo(DBGuid cUzivatel_id, DBGuid cFunkcniMisto_id, TypZastupu typ)
            {
                this.CUzivatel_id = cUzivatel_id;
                this.CFunkcniMisto_id = cFunkcniMisto_id;
                this.Typ = typ;
            }

            public DBGuid CUzivatel_id { get; set; }
            public DBGuid CFunkcniMisto_id { get; set; }
            public TypZastupu Typ { get; set; }
            public bool Trusted { get; set; }
            public string LdapRoles { get; set; }
        }

        /// <summary>
        /// Zjisti od UI, koho uzivatel zastupuje (jeKohoZastupovat: uzivatel ma koho zastupovat).
        /// </summary>
        public delegate ZastupInfo OnZastupInfoNeed(InnerSession sender, bool jeKohoZastupovat);

        /// <summary>
        /// Organizacni udaje uzivatele relace (k ucetnimu roku nebo k dnesku).
        /// </summary>
        public class UserSessionInfo
        {
            public DBGuid CUzivatel_id = DBGuid.Null;
            public DBGuid CZamestnanec_id = DBGuid.Null;
            public DBString JmenoZamestnance = DBString.Null;
            public DBGuid CStredisko_id = DBGuid.Null;
            public string CisloStrediska = "";
            public string NazevStrediska = "";
            public DBGuid COrganizacniStruktura_id = DBGuid.Null;
            public DBString KodUtvaru = DBString.Null;
            public DBString NazevUtvaru = DBString.Null;
            public DBString UliceUtvaru = DBString.Null;
            public DBString PSCUtvaru = DBString.Null;
            public DBString NazevObceUtvaru = DBString.Null;
            public DBString StatUtvaru = DBString.Null;
            public DBString ICO = DBString.Null;
            public DBString DIC = DBString.Null;

            /// <summary>
            /// A missing column or DBNull gives the Null value of the field's type, except the two
            /// stredisko texts, which become empty strings.
            /// </summary>
            internal static UserSessionInfo Nacti(DataRow row)
            {
                UserSessionInfo info = new UserSessionInfo();
                info.CUzivatel_id = guid(row, "cUzivatel_id");
                info.CZamestnanec_id = guid(row, "cZamestnanec_id");
                info.JmenoZamestnance = text(row, "jmenoZamestnance");
                info.CStredisko_id = guid(row, "cStredisko_id");
                info.CisloStrediska = text(row, "cisloStrediska").IsNull ? "" : text(row, "cisloStrediska").ToString();
                info.NazevStrediska = text(row, "nazevStrediska").IsNull ? "" : text(row, "nazevStrediska").ToString();
                info.COrganizacniStruktura_id = guid(row, "cOrganizacniStruktura_id");
                info.KodUtvaru = text(row, "kodUtvaru");
                info.NazevUtvaru = text(row, "nazevUtvaru");
                info.UliceUtvaru = text(row, "uliceUtvaru");
                info.PSCUtvaru = text(row, "pscUtvaru");
                info.NazevObceUtvaru = text(row, "nazevObceUtvaru");
                info.StatUtvaru = text(row, "statUtvaru");
                info.ICO = text(row, "ico");
                info.DIC = text(row, "dic");
                return info;
            }
        }

        private DBGuid id = DBGuid.Null;
        private DBString loginName = DBString.Null;
        private DBString dbAlias = DBString.Null;
        private DBString dbServerName = DBString.Null;
        private DBString dbName = DBString.Null;
        /// <summary>
        /// Synchronized so that several threads can use it. It is readonly, so the reference never
        /// changes and the session only clears its contents.
        /// </summary>
        private readonly Hashtable staticStack = Hashtable.Synchronized(new Hashtable());
        private SessionRights rights = null;

        private UserSessionInfo info = new UserSessionInfo();
        private UserSessionInfo infoProAktualniDatum = new UserSessionInfo();
        private DBGuid cUcetniRok_id = DBGuid.Null;
        private DBInt ucetniRok = DBInt.Null;
        private DBDateTime ucetniRok_platiOd = DBDateTime.Null;
        private DBDateTime ucetniRok_platiDo = DBDateTime.Null;
        private DBString verzeDB = DBString.Null;

        private TypZastupu zastup = TypZastupu.E_Zadny;
        private DBGuid cUzivatel_id_zastupovany = DBGuid.Null;
        private DBGuid cFunkcniMisto_id_zastupovane = DBGuid.Null;
        private DBString loginName_zastupovany = DBString.Null;
        private DBString jmenoZamestnance_zastupovany = DBString.Null;
        /// <summary>
        /// These two change only when the callback returns a ZastupInfo; logging out does not reset
        /// them.
        /// </summary>
        private bool trusted = false;
        private string ldapRoles = null;

        public DBGuid ID { get { return id; } }
        public DBString LoginName { get { return loginName; } }
        public SessionRights Rights { get { return rights; } }

        /// <summary>
        /// Hodnoty drzene po dobu prihlaseni (napr. prihlasena pokladna); pri zmene relace se vyprazdni.
        /// </summary>
        public Hashtable StaticStack { get { return staticStack; } }

        public DBGuid CUzivatel_id { get { return info.CUzivatel_id; } }
        public DBGuid CZamestnanec_id { get { return info.CZamestnanec_id; } }
        public DBString JmenoZamestnance { get { return info.JmenoZamestnance; } }
        public DBGuid CStredisko_id { get { return info.CStredisko_id; } }
        public string CisloStrediska { get { return info.CisloStrediska; } }
        public string NazevStrediska { get { return info.NazevStrediska; } }
        public DBGuid COrganizacniStruktura_id { get { return info.COrganizacniStruktura_id; } }
        public DBString KodUtvaru { get { return info.KodUtvaru; } }
        public DBString NazevUtvaru { get { return info.NazevUtvaru; } }
        public DBString UliceUtvaru { get { return info.UliceUtvaru; } }
        public DBString PSCUtvaru { get { return info.PSCUtvaru; } }
        public DBString NazevObceUtvaru { get { return info.NazevObceUtvaru; } }
        public DBString StatUtvaru { get { return info.StatUtvaru; } }
        public DBString ICO { get { return info.ICO; } }
        public DBString DIC { get { return info.DIC; } }

        /// <summary>
        /// Organizacni udaje uzivatele platne k dnesnimu dni (ne k ucetnimu roku).
        /// </summary>
        public UserSessionInfo UserSessionInfo_proAktualniDatum { get { return infoProAktualniDatum; } }

        public DBGuid CUcetniRok_id { get { return cUcetniRok_id; } }
        public DBInt UcetniRok { get { return ucetniRok; } }
        public DBDateTime UcetniRok_platiOd { get { return ucetniRok_platiOd; } }
        public DBDateTime UcetniRok_platiDo { get { return ucetniRok_platiDo; } }
        public DBString VerzeDB { get { return verzeDB; } }

        public TypZastupu Zastup { get { return zastup; } }
        public DBGuid CUzivatel_id_zastupovany { get { return cUzivatel_id_zastupovany; } }
        public DBString LoginName_zastupovany { get { return loginName_zastupovany; } }
        public DBString JmenoZamestnance_zastupovany { get { return jmenoZamestnance_zastupovany; } }
        public bool Trusted { get { return trusted; } }
        public string LdapRoles { get { return ldapRoles; } }

        public DBString DbAlias { get { return dbAlias; } }
        public DBString DbServerName { get { return dbServerName; } }
        public DBString DbName { get { return dbName; } }

        /// <summary>
        /// Nastavi nove ID relace (Null = odhlaseni) a nacte jeji udaje. Pri prihlaseni nebo se zmenaPrav
        /// se pres onZastupInfoNeed vybere zastupovani; pregenerovatPrava hned pregeneruje cache prav a
        /// nacte prava (jinak to udela hlavni okno po prihlaseni pres PregenerujCacheAPrenactiPravaClientOnly).
        /// </summary>
        public void NastavSiNoveSessionID(DBGuid noveId, string volajici, OnZastupInfoNeed onZastupInfoNeed, bool zmenaPrav = false, bool pregenerovatPrava = false)
        {
            CYVETO.Sys.AvTrace.WriteToTrace("NastavSiNoveSessionID (" + volajici + ")", this, noveId.IsNull ? "null" : noveId.ToString());

            // Example: passing the current id again with zmenaPrav gives false here, so
            // StaticStack and the login name are kept while the data is still reloaded.
            bool novaRelace = id.IsNull || noveId.IsNull || id.ToGuid() != noveId.ToGuid();
            if (novaRelace)
                staticStack.Clear();

            // Logging out resets every loaded value and the zastup choice and returns before any
            // server call.
            if (noveId.IsNull)
            {
                // databazi relace ServerSession zapomene az po smazani jejich radku (cActiveUsersSingl_Proxy.DeleteUser)
                id = DBGuid.Null;
                loginName = DBString.Null;
                rights = null;
                info = new UserSessionInfo();
                infoProAktualniDatum = new UserSessionInfo();
                cUcetniRok_id = DBGuid.Null;
                ucetniRok = DBInt.Null;
                ucetniRok_platiOd = DBDateTime.Null;
                ucetniRok_platiDo = DBDateTime.Null;
                verzeDB = DBString.Null;
                nastavZastup(new ZastupInfo(DBGuid.Null, DBGuid.Null, TypZastupu.E_Zadny));
                return;
            }

            id = noveId;
            if (novaRelace)
                loginName = DBString.Null;
            // Registration happens only when SetDBAlias has already resolved a server and
            // database. SetDBAlias registers the id itself if it runs later, so either order
            // works.
            if (!dbServerName.IsNull && !dbName.IsNull)
                ServerSession.PridejSession(id, dbServerName.ToString(), dbName.ToString());

            // bez databaze (formularova aplikace) nema relace udaje na serveru
            if (CYVETO.Sys.AvTrace.BezimBezDatabaze)
                return;
            // The row is read before the zastup choice, because the callback decision depends on
            // its jeKohoZastupovat column.
            DataRow row = nactiUdaje();

            if (onZastupInfoNeed != null && (novaRelace || zmenaPrav))
            {
                // A missing or null column counts as having no one to represent.
                bool jeKohoZastupovat = row.Table.Columns.Contains("jeKohoZastupovat") && row["jeKohoZastupovat"] != DBNull.Value && Convert.ToBoolean(row["jeKohoZastupovat"]);
                // vyber zastupovani (frmZastup) uz cte prava relace: nejdriv prava uzivatele samotneho
                if (jeKohoZastupovat)
                    PregenerujCacheAPrenactiPravaClientOnly();
                // The callback runs even when jeKohoZastupovat is false, so the UI still gets to
                // confirm that there is no zastup.
                ZastupInfo zastupInfo = onZastupInfoNeed(this, jeKohoZastupovat);
                if (zastupInfo != null)
                {
                    trusted = zastupInfo.Trusted;
                    ldapRoles = zastupInfo.LdapRoles;
                    nastavZastup(zastupInfo);
                }
            }

            if (pregenerovatPrava)
                PregenerujCacheAPrenactiPravaClientOnly();
        }

        public void SetLoginName(string login)
        {
            loginName = login;
        }

        /// <summary>
        /// Nastavi alias databaze; server a databaze se dohledaji v CYVETODb.config.xml a relace se k nim priradi.
        /// </summary>
        public void SetDBAlias(string alias)
        {
            dbAlias = alias;
            // Server and database are cleared first, so an alias that matches no connection leaves
            // them Null. Matching ignores case and the first match wins.
            dbServerName = DBString.Null;
            dbName = DBString.Null;
            if (string.IsNullOrEmpty(alias))
                return;

            CYVETODataProviderConnectionParams[] vsechna = ServerSession.Pripojeni.All;
            if (vsechna == null)
                return;
            foreach (CYVETODataProviderConnectionParams p in vsechna)
            {
                if (string.Equals(p.Alias, alias, StringComparison.OrdinalIgnoreCase))
                {
                    dbServerName = p.DBServerName;
                    dbName = p.DBName;
                    if (!id.IsNull)
                        ServerSession.PridejSession(id, p.DBServerName, p.DBName);
                    break;
                }
            }
        }

        /// <summary>
        /// Pregeneruje na serveru cache prav uzivatele (se zvolenym zastupovanim), znovu nacte udaje relace a prava.
        /// </summary>
        public void PregenerujCacheAPrenactiPravaClientOnly()
        {
            // Throws when no session id is set.
            if (id.IsNull)
                throw new Exception("Uživatel není přihlášen.");
            // Without a database there is no cache procedure to call; only the rights are loaded.
            if (CYVETO.Sys.AvTrace.BezimBezDatabaze)
            {
                rights = SessionRights.Nacti(id);
                return;
            }
            // The current zastup choice goes to the server before the reload, and the reload
            // refreshes the represented user's names.
            GenerateCacheClientOnly(zastup, cUzivatel_id_zastupovany, cFunkcniMisto_id_zastupovane, trusted, CUzivatel_id.ToString(), id);
            nactiUdaje();
            rights = SessionRights.Nacti(id);
        }

        /// <summary>
        /// Pregeneruje cache prav uzivatele cUzivatel_id v relaci sessionId (procedura dsp_cRightsCacheU_insert).
        /// </summary>
        public static void GenerateCacheClientOnly(TypZastupu typZastupu, DBGuid cUzivatel_id_zastupovany, DBGuid cFunkcniMisto_id, bool trusted, string cUzivatel_id, DBGuid sessionId)
        {
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            // typZastupu goes as its integer value.
            parms.Add("typZastupu", (int)typZastupu);
            parms.Add("cUzivatel_id_zastupovany", cUzivatel_id_zastupovany);
            parms.Add("cFunkcniMisto_id", cFunkcniMisto_id);
            parms.Add("trusted", trusted);
            // The user id is passed as the request id parameter, and the full procedure name is
            // built as dsp_ + RightsCacheObjectName + _insert.
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + SessionRights.RightsCacheObjectName + "_insert", sessionId, cUzivatel_id, null, parms);
        }

        private void nastavZastup(ZastupInfo zastupInfo)
        {
            zastup = zastupInfo.Typ;
            cUzivatel_id_zastupovany = zastupInfo.CUzivatel_id;
            cFunkcniMisto_id_zastupovane = zastupInfo.CFunkcniMisto_id;
            // For any zastup other than none, the names stay as they are until the next nactiUdaje
            // fills them from the row.
            if (zastup == TypZastupu.E_Zadny)
            {
                loginName_zastupovany = DBString.Null;
                jmenoZamestnance_zastupovany = DBString.Null;
            }
        }

        private DataRow nactiUdaje()
        {
            DataRow row = ServerSession.GetSessionInfo(id, false);
            info = UserSessionInfo.Nacti(row);
            // Two reads of the same session: the first row fills info, and the second fills
            // infoProAktualniDatum.
            infoProAktualniDatum = UserSessionInfo.Nacti(ServerSession.GetSessionInfo(id, true));
            // Fills the login only while it is Null, so a name set through SetLoginName is kept.
            if (loginName.IsNull)
                loginName = text(row, "login");
            cUcetniRok_id = guid(row, "cUcetniRok_id");
            // Converts through Int32 so any numeric column type the procedure returns is accepted.
            ucetniRok = row.Table.Columns.Contains("ucetniRok") && row["ucetniRok"] != DBNull.Value ? (DBInt)Convert.ToInt32(row["ucetniRok"]) : DBInt.Null;
            ucetniRok_platiOd = datum(row, "ucetniRok_platiOd");
            ucetniRok_platiDo = datum(row, "ucetniRok_platiDo");
            verzeDB = text(row, "verzeDB");
            if (zastup != TypZastupu.E_Zadny)
            {
                loginName_zastupovany = text(row, "loginZastupovany");
                jmenoZamestnance_zastupovany = text(row, "jmenoZamestnanceZastupovany");
            }
            return row;
        }

        private static DBGuid guid(DataRow row, string sloupec)
        {
            if (!row.Table.Columns.Contains(sloupec) || row[sloupec] == DBNull.Value)
                return DBGuid.Null;
            object value = row[sloupec];
            // Accepts the id either as a Guid or as its text.
            return value is Guid ? (DBGuid)(Guid)value : (DBGuid)value.ToString();
        }

        private static DBString text(DataRow row, string sloupec)
        {
            if (!row.Table.Columns.Contains(sloupec) || row[sloupec] == DBNull.Value)
                return DBString.Null;
            return row[sloupec].ToString();
        }

        private static DBDateTime datum(DataRow row, string sloupec)
        {
            if (!row.Table.Columns.Contains(sloupec) || row[sloupec] == DBNull.Value)
                return DBDateTime.Null;
            // Convert.ToDateTime accepts both DateTime values and date text.
            return Convert.ToDateTime(row[sloupec]);
        }
    }
}
