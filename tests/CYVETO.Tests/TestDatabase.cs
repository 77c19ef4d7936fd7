using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Security;
using CYVETO.StandIn.PostgreSql;
using CYVETO.Sys;
using Xunit;

namespace CYVETO.Tests
{
    /// <summary>
    /// The PostgreSQL cluster that db/start.sh starts (port in CYVETO_PG_PORT), shared by the database
    /// tests: its connection settings, the program's settings file and the admin login.
    /// </summary>
    internal static class TestDatabase
    {
        private static readonly object zamek = new object();
        private static bool nastaveniZapsano;

        public static CYVETODataProviderConnectionParams Pripojeni()
        {
            string port = Environment.GetEnvironmentVariable("CYVETO_PG_PORT");
            Assert.False(string.IsNullOrEmpty(port), "CYVETO_PG_PORT is not set: start the database with db/start.sh and export the port it prints.");
            CYVETODataProviderConnectionParams p = new CYVETODataProviderConnectionParams();
            p.Alias = "CYVETO";
            p.DBServerName = "127.0.0.1," + port;
            p.DBName = "cyveto";
            p.UserName = "postgres";
            p.CYVETODataProviderType = CYVETODataProviderConnectionParams.CYVETODataProviderTypeEnum.PostgreSQL;
            p.UseForNonLoggedUsers = true;
            return p;
        }

        /// <summary>
        /// Writes the program's CYVETODb.config.xml once: each write is read by the settings file watcher,
        /// and a second write could meet it. A file that already names this cluster (db/start.sh writes it) is
        /// left alone: the program of a test running beside may be reading it, and a write would then fail.
        /// </summary>
        public static void ZapisNastaveni()
        {
            lock (zamek)
            {
                string soubor = Path.Combine(SharedFramework.GetAppPath(), "CYVETODb.config.xml");
                if (nastaveniZapsano || (File.Exists(soubor) && File.ReadAllText(soubor).Contains("<DBServerName>" + Pripojeni().DBServerName + "</DBServerName>")))
                    return;
                using (FileStream fs = new FileStream(soubor, FileMode.Create, FileAccess.Write))
                {
                    new XmlSerializer(typeof(List<CYVETODataProviderConnectionParams>)).Serialize(fs, new List<CYVETODataProviderConnectionParams> { Pripojeni() });
                }
                nastaveniZapsano = true;
            }
        }

        /// <summary>
        /// Logs the user admin in straight through the stand-in and returns the new session id.
        /// </summary>
        public static Guid Prihlas()
        {
            CYVETODataProviderRequestParams r = new CYVETODataProviderRequestParams();
            r.ObjectName = "cLogin";
            r.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert;
            r.SetParam("login", "admin");
            r.SetParam("heslo", new Password("admin").Hash);
            r.SetParam("trusted", false);
            r.SetParam("dbName", "cyveto");
            return (Guid)new PgSqlDataProvider(Pripojeni(), DBGuid.Null).GetData(r).ResultTable.Rows[0]["id"];
        }
    }
}
