using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Principal;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.Sys;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Prostredi klienta: adresare aplikace, rezim behu (bez databaze, klient-server), formaty data a
    /// cisel klienta a serveru, vizualni styl, cas serveru a databaze (ServerInfo).
    /// </summary>
    public static class Enviroment
    {
        public enum VisualStyleEnum
        {
            Default = 0,
            Standard,
            Classic,
            Adapt,
            ClientUsesVisualStylesUseIt,
            onVisualStyle,
            offVisualStyle,
            Povoleno,
            Normalni,
            E_new,
            Mac,
            Office,
            Office2000,
            Office2007Design,
            Opper2000,
            SockOrange,
            TELVENIA,
            Tulipany,
            Vista,
            VistaGlass,
            WinXP,
            WindowsXP,
            XP,
            XPBlue,
            XPDesign,
            XPStyle,
            XPStyleBlue,
            x2003
        }

        /// <summary>
        /// Cas a databaze serveru.
        /// </summary>
        public static class ServerInfo
        {
            private static TimeSpan rozdilCasu = TimeSpan.Zero;

            /// <summary>
            /// Aktualni cas serveru (cas klienta posunuty o rozdil zjisteny pri posledni synchronizaci).
            /// </summary>
            public static DateTime Now
            {
                get { return DateTime.Now + rozdilCasu; }
            }

            /// <summary>
            /// Zapamatuje si rozdil mezi casem serveru a klienta.
            /// </summary>
            public static void SesynchronizujCasSeServerem(DateTime casServeru)
            {
                rozdilCasu = casServeru - DateTime.Now;
            }

            /// <summary>
            /// Databaze z CYVETODb.config.xml (alias -> server, databaze), null kdyz zadna neni.
            /// </summary>
            public static SessionConnectInfoCollection GetDbCollection()
            {
                return ServerSession.Pripojeni.GetDBNames();
            }

            /// <summary>
            /// Vychozi databaze (pro neprihlasene uzivatele, jinak prvni v CYVETODb.config.xml): vraci alias, server a databazi.
            /// </summary>
            public static string GetDefaultDbInfo(ref string dbServerName, ref string dbName)
            {
                CYVETODataProviderConnectionParams p = ServerSession.GetConnectionParams(DBGuid.Null);
                dbServerName = p.DBServerName;
                dbName = p.DBName;
                return p.Alias;
            }

            public static string GetDefaultDbInfo(ref DBString dbServerName, ref DBString dbName)
            {
                string server = null;
                string databaze = null;
                string alias = GetDefaultDbInfo(ref server, ref databaze);
                dbServerName = server;
                dbName = databaze;
                return alias;
            }

            /// <summary>
            /// Server a databaze, ke kterym patri relace.
            /// </summary>
            public static void GetUserDbInfo(DBGuid sessionId, ref string dbServerName, ref string dbName)
            {
                CYVETODataProviderConnectionParams p = ServerSession.GetConnectionParams(sessionId);
                dbServerName = p.DBServerName;
                dbName = p.DBName;
            }

            public static void GetUserDbInfo(DBGuid sessionId, ref DBString dbServerName, ref DBString dbName)
            {
                string server = null;
                string databaze = null;
                GetUserDbInfo(sessionId, ref server, ref databaze);
                dbServerName = server;
                dbName = databaze;
            }
        }

        private static VisualStyleEnum visualStyleClient = VisualStyleEnum.Default;
        private static bool bezimClientServer = true;
        private static DateTime zaviraniAplikaceZahajeno = DateTime.MaxValue;
        private static CultureInfo clientCultureFormat = new CultureInfo(1029, false);
        private static CultureInfo serverCultureFormat = new CultureInfo(1029, false);
        private static Rectangle mainMdiContainerSize = Rectangle.Empty;

        public static string GetAppPath()
        {
            return SharedFramework.GetAppPath();
        }

        public static string GetAppPath(bool bezUprav)
        {
            return SharedFramework.GetAppPath(bezUprav);
        }

        /// <summary>
        /// Adresar (v adresari aplikace), ktery se pri aktualizaci nemaze.
        /// </summary>
        public static string AdresarKterySeNemaze
        {
            get { return SharedFramework.CYVETOAdresarKterySeNemaze; }
        }

        public static string GetAppPathAdresarKterySeNemaze()
        {
            string adresar = Path.Combine(GetAppPath(), AdresarKterySeNemaze);
            if (!Directory.Exists(adresar))
                Directory.CreateDirectory(adresar);
            return adresar;
        }

        public static string GetTempPath()
        {
            return Path.GetTempPath();
        }

        /// <summary>
        /// Docasny adresar pro soubory sestav (vytvori se, kdyz neexistuje).
        /// </summary>
        public static string GetTempPathProSestavy()
        {
            string adresar = Path.Combine(GetTempPath(), "CYVETOSestavy");
            if (!Directory.Exists(adresar))
                Directory.CreateDirectory(adresar);
            return adresar;
        }

        /// <summary>
        /// Bezi u vyvojare (uzivatel Windows z domeny PROSEK).
        /// </summary>
        public static bool JsemNaProseku()
        {
            return jsemVDomene("PROSEK");
        }

        /// <summary>
        /// Bezi u vyvojare (uzivatel Windows z domeny KRE).
        /// </summary>
        public static bool JsemNaKrecku()
        {
            return jsemVDomene("KRE");
        }

        private static bool jsemVDomene(string domena)
        {
            try
            {
                WindowsIdentity user = WindowsIdentity.GetCurrent();
                return user != null && user.Name != null && user.Name.StartsWith(domena + @"\", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool BezimBezDatabaze
        {
            get { return AvTrace.BezimBezDatabaze; }
        }

        /// <summary>
        /// Klient komunikuje s aplikacnim serverem (vychozi); NastavNEBEZIMClientServer prepne na beh bez serveru.
        /// </summary>
        public static bool BezimClientServer
        {
            get { return bezimClientServer; }
        }

        public static void NastavNEBEZIMClientServer()
        {
            bezimClientServer = false;
        }

        /// <summary>
        /// Kdy bylo zahajeno zavirani aplikace (DateTime.MaxValue: aplikace se nezavira).
        /// </summary>
        public static DateTime ZaviraniAplikaceZahajeno
        {
            get { return zaviraniAplikaceZahajeno; }
        }

        public static bool ZaviraniAplikaceZahajenoB
        {
            get { return zaviraniAplikaceZahajeno != DateTime.MaxValue; }
        }

        public static void NastavZaviraniAplikaceZahajeno()
        {
            zaviraniAplikaceZahajeno = DateTime.Now;
        }

        public static bool LogujOdhlasovani
        {
            get { return AvTrace.LogujOdhlasovani; }
        }

        public static VisualStyleEnum VisualStyleClient
        {
            get { return visualStyleClient; }
            set { visualStyleClient = value; }
        }

        public static CultureInfo ClientCultureFormat
        {
            get { return clientCultureFormat; }
            set { clientCultureFormat = value; }
        }

        public static CultureInfo ServerCultureFormat
        {
            get { return serverCultureFormat; }
            set { serverCultureFormat = value; }
        }

        /// <summary>
        /// Format data serveru (podle nej se ctou data ze serveru).
        /// </summary>
        public static DateTimeFormatInfo DateTimeFormat
        {
            get { return serverCultureFormat.DateTimeFormat; }
        }

        /// <summary>
        /// Datum, ke kteremu se pricita cas u prvku zadavajicich jen cas.
        /// </summary>
        public static DateTime DefaultDateForTimeComponent
        {
            get { return new DateTime(1900, 1, 1); }
        }

        public static Rectangle MainMdiContainerSize
        {
            get { return mainMdiContainerSize; }
            set { mainMdiContainerSize = value; }
        }

        /// <summary>
        /// Id domaci meny (zaznam cMena s priznakem domaci).
        /// </summary>
        public static DBGuid GetCDomaciMena_id(DBGuid sessionId)
        {
            return CYVETODataCommunication.GetValueOrDefaultFromDataStore<DBGuid>("cMena", sessionId, "id", "HL.[domaci] = 1");
        }

        /// <summary>
        /// Kod domaci meny (napr. CZK).
        /// </summary>
        public static string GetKodDomaciMeny(DBGuid sessionId)
        {
            return CYVETODataCommunication.GetValueOrDefaultFromDataStore<string>("cMena", sessionId, "kod", "HL.[domaci] = 1");
        }
    }
}
