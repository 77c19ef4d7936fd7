/*
 * Covers the data provider layer in three groups. TransactionNestingTests count nested
 * BeginTransaction, CommitTransaction and RollbackTransaction calls on a SQL Server provider. They
 * also check that the provider stays registered for its session in
 * CYVETODataProviderServerOnlyCache while the outermost transaction lasts. SessionTransactionTests
 * checks that disposing another provider of the same session keeps the open transaction on the
 * test database. ConnectionConfigTests writes CYVETODb.config.xml into a temporary folder and
 * reads it back. It checks how entries are keyed by server and database, how duplicates and a
 * second state server are refused, and how the special entries are found.
 */
using System;
using System.IO;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.EDS.Akce;
using Xunit;

namespace CYVETO.Tests.Framework
{
    /// <summary>
    /// Bookkeeping of nested transactions (no database is touched: the SQL transaction is opened only
    /// on the first request) and the provider per session.
    /// </summary>
    public class TransactionNestingTests
    {
        /// <summary>
        /// Sets only alias, server and database name; these tests only request transactions, so no
        /// connection is made with these settings.
        /// </summary>
        private static CYVETODataProviderConnectionParams sqlServer()
        {
            CYVETODataProviderConnectionParams p = new CYVETODataProviderConnectionParams();
            p.Alias = "TEST";
            p.DBServerName = "server";
            p.DBName = "db";
            return p;
        }

        [Fact]
        public void NestedCommit_OnlyOutermostEndsTransaction()
        {
            // A fresh session id per test keeps this provider's registration in the shared cache
            // apart from other tests.
            DBGuid session = Guid.NewGuid();
            CYVETOSqlDataProvider provider = new CYVETOSqlDataProvider(sqlServer(), session);

            provider.BeginTransaction(new CYVETODataProviderTranParams());
            provider.BeginTransaction(new CYVETODataProviderTranParams());
            // Each Begin raises the counter, and the provider is registered as the session's
            // provider in transaction.
            Assert.Equal(2, provider.TransactionInfo.TransactionCout);
            Assert.True(provider.TransactionInfo.IsInTransaction);
            Assert.Same(provider, CYVETODataProviderServerOnlyCache.Instance.GetDataProviderInTransaction(session));
            // While the session is in a transaction, the factory returns this same provider, so
            // all work of the session joins that transaction.
            Assert.Same(provider, CYVETODataProviderFactory.GetDataProvider(session));

            // The inner commit only lowers the counter; the transaction and the registration
            // remain.
            provider.CommitTransaction();
            Assert.Equal(1, provider.TransactionInfo.TransactionCout);
            Assert.True(CYVETODataProviderServerOnlyCache.Instance.ExistsCYVETODataProviderInTransactionInCollection(session, true));

            provider.CommitTransaction();
            Assert.Equal(0, provider.TransactionInfo.TransactionCout);
            // TransactionCoutMax keeps the deepest nesting reached, 2, after the counter is back
            // at zero.
            Assert.Equal(2, provider.TransactionInfo.TransactionCoutMax);
            Assert.False(provider.TransactionInfo.IsInTransaction);
            // The outermost commit clears the parameters and removes the session's registration.
            Assert.Null(provider.TransactionInfo.TranParameters);
            Assert.Null(CYVETODataProviderServerOnlyCache.Instance.GetDataProviderInTransaction(session));
        }

        [Fact]
        public void NestedRollback_CountsDownAndUnregistersAtOutermost()
        {
            DBGuid session = Guid.NewGuid();
            CYVETOSqlDataProvider provider = new CYVETOSqlDataProvider(sqlServer(), session);

            provider.BeginTransaction(new CYVETODataProviderTranParams());
            provider.BeginTransaction(new CYVETODataProviderTranParams());
            // An inner rollback also only counts down, and the provider stays registered until the
            // outer rollback.
            provider.RollbackTransaction();
            Assert.Equal(1, provider.TransactionInfo.TransactionCout);
            Assert.Same(provider, CYVETODataProviderServerOnlyCache.Instance.GetDataProviderInTransaction(session));

            provider.RollbackTransaction();
            Assert.Equal(0, provider.TransactionInfo.TransactionCout);
            // After the outer rollback the session has no provider left in the transaction
            // collection.
            Assert.False(CYVETODataProviderServerOnlyCache.Instance.ExistsCYVETODataProviderInTransactionInCollection(session, false));
        }

        [Fact]
        public void FirstBegin_KeepsItsParametersAndStateUntilTheSqlTransactionStarts()
        {
            DBGuid session = Guid.NewGuid();
            CYVETOSqlDataProvider provider = new CYVETOSqlDataProvider(sqlServer(), session);
            CYVETODataProviderTranParams first = new CYVETODataProviderTranParams();
            // The isolation level is set only on the first call; that call's parameters are the
            // ones kept.
            first.IsolationLevel = CYVETODataProviderTranParams.CYVETOIsolationLevelEnum.ReadUncommited;

            provider.BeginTransaction(first);
            provider.BeginTransaction(new CYVETODataProviderTranParams());
            // The nested call's parameters do not replace those of the first call.
            Assert.Same(first, provider.TransactionInfo.TranParameters);
            // The state stays BeginRequested with no start time, because Begin alone does not
            // start the SQL transaction.
            Assert.Equal(CYVETOTransactionInfo.TransactionStateEnum.BeginRequested, provider.TransactionInfo.TransactionState);
            Assert.Null(provider.TransactionInfo.TransactionStart);

            // Two rollbacks unwind both levels and unregister the session.
            provider.RollbackTransaction();
            provider.RollbackTransaction();
        }

        [Fact]
        public void Begin_WithoutSession_Throws()
        {
            CYVETOSqlDataProvider provider = new CYVETOSqlDataProvider(sqlServer(), DBGuid.Null);
            // A transaction needs a session to be registered under, so a null session is refused.
            Assert.Throws<ArgumentNullException>(() => provider.BeginTransaction(new CYVETODataProviderTranParams()));
        }

        [Fact]
        public void OneProviderInTransactionPerSession()
        {
            DBGuid session = Guid.NewGuid();
            CYVETOSqlDataProvider first = new CYVETOSqlDataProvider(sqlServer(), session);
            CYVETOSqlDataProvider second = new CYVETOSqlDataProvider(sqlServer(), session);

            first.BeginTransaction(new CYVETODataProviderTranParams());
            // A second provider of the same session cannot begin while the first one holds the
            // transaction.
            Assert.ThrowsAny<Exception>(() => second.BeginTransaction(new CYVETODataProviderTranParams()));
            // Ends the first transaction so that the session is unregistered again.
            first.CommitTransaction();
        }
    }

    /// <summary>
    /// The session's transaction on the PostgreSQL stand-in while other requests of the session run.
    /// </summary>
    [Collection("EdsDb")]
    public class SessionTransactionTests
    {
        [Fact]
        public void RequestOfTheSessionEndingOnAnotherThread_KeepsTheOpenTransaction()
        {
            DBGuid relace = CYVETO.Tests.Eds.EdsDb.Prihlas();
            cProjekt projekt = new cProjekt(relace);
            // Obtained before the transaction begins, this provider acts as another request of the
            // same session.
            ISSWDataProvider jinyPozadavek = CYVETODataProviderFactory.GetDataProvider(relace);
            projekt.BeginTransaction();
            // A read within the transaction on the same session.
            CYVETODataCommunication.GetDataTableFromDataStore("cUzivatel", relace, (string)null);
            // Disposing the other request's provider must leave the session's open transaction in
            // place, so that the commit below still succeeds.
            jinyPozadavek.CYVETODispose();
            projekt.CommitTransaction();
            // After the commit, no provider remains registered for the session.
            Assert.Null(CYVETODataProviderServerOnlyCache.Instance.GetDataProviderInTransaction(relace));
        }
    }

    /// <summary>
    /// Loading of CYVETODb.config.xml (list of connection settings keyed by server/database).
    /// </summary>
    public class ConnectionConfigTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own temporary folder, which Dispose deletes recursively.
        /// </summary>
        private readonly string adresar = Path.Combine(Path.GetTempPath(), "cyveto-config-" + Guid.NewGuid().ToString("N"));

        public ConnectionConfigTests()
        {
            Directory.CreateDirectory(adresar);
        }

        public void Dispose()
        {
            Directory.Delete(adresar, true);
        }

        private static CYVETODataProviderConnectionParams pripojeni(string alias, string server, string db)
        {
            CYVETODataProviderConnectionParams p = new CYVETODataProviderConnectionParams();
            p.Alias = alias;
            p.DBServerName = server;
            p.DBName = db;
            return p;
        }

        /// <summary>
        /// Writes the given settings to CYVETODb.config.xml in the folder and returns its path, for
        /// a new collection to load.
        /// </summary>
        private string soubor(params CYVETODataProviderConnectionParams[] nastaveni)
        {
            string cesta = Path.Combine(adresar, "CYVETODb.config.xml");
            CYVETODataProvidersConnectionParamsCollection kolekce = new CYVETODataProvidersConnectionParamsCollection(cesta);
            foreach (CYVETODataProviderConnectionParams p in nastaveni)
                kolekce.Add(p);
            kolekce.WriteToXml();
            return cesta;
        }

        [Fact]
        public void WrittenSettings_LoadBackKeyedByServerAndDatabase()
        {
            // The server name has surrounding spaces and mixed case, while the lookups below use
            // other casing.
            CYVETODataProviderConnectionParams pg = pripojeni("PG", " SRV1 ", "Sales");
            pg.CYVETODataProviderType = CYVETODataProviderConnectionParams.CYVETODataProviderTypeEnum.PostgreSQL;
            pg.RequestTimeoutInSec = 30;
            string cesta = soubor(pg, pripojeni("DRUHA", "srv2", "db2"));

            CYVETODataProvidersConnectionParamsCollection nactena = new CYVETODataProvidersConnectionParamsCollection(cesta);
            Assert.Equal(2, nactena.All.Length);
            // Lookup ignores case and the spaces around the stored names, so "srv1" and "SALES"
            // find " SRV1 " and "Sales".
            Assert.True(nactena.Exists("srv1", "SALES"));
            CYVETODataProviderConnectionParams p = nactena.Get("srv1", "sales");
            Assert.Equal("PG", p.Alias);
            // The id is the trimmed, lower-cased server and database joined by a slash.
            Assert.Equal("srv1/sales", p.ID);
            Assert.Equal(CYVETODataProviderConnectionParams.CYVETODataProviderTypeEnum.PostgreSQL, p.CYVETODataProviderType);
            Assert.Equal(30, p.RequestTimeoutInSec);
            // ConnectionTimeoutInSec was never set, so 60 is the value the loaded entry defaults
            // to.
            Assert.Equal(60, p.ConnectionTimeoutInSec);
            // GetDefault returns the PG entry, the first one written.
            Assert.Equal("PG", nactena.GetDefault().Alias);
        }

        [Fact]
        public void DuplicateServerAndDatabase_IsRejected()
        {
            CYVETODataProvidersConnectionParamsCollection kolekce = new CYVETODataProvidersConnectionParamsCollection(Path.Combine(adresar, "CYVETODb.config.xml"));
            kolekce.Add(pripojeni("A", "srv", "db"));
            // "SRV" and " db " normalise to the same key as the first entry, so Add refuses the
            // second one.
            Assert.ThrowsAny<Exception>(() => kolekce.Add(pripojeni("B", "SRV", " db ")));
        }

        [Fact]
        public void TwoStateServers_ClearTheCollectionAndThrow()
        {
            CYVETODataProviderConnectionParams a = pripojeni("A", "srv", "db1");
            CYVETODataProviderConnectionParams b = pripojeni("B", "srv", "db2");
            a.StateServer = true;
            b.StateServer = true;
            string cesta = soubor(a, b);

            // The collection is created for a different file name and then pointed at the written
            // file, so LoadFromXml reads the two state servers.
            CYVETODataProvidersConnectionParamsCollection kolekce = new CYVETODataProvidersConnectionParamsCollection(Path.Combine(adresar, "jiny.xml"));
            kolekce.ConfigFileName = cesta;
            Assert.ThrowsAny<Exception>(() => kolekce.LoadFromXml());
            // The failed load leaves All null rather than holding a partial list.
            Assert.Null(kolekce.All);
        }

        [Fact]
        public void SpecialEntries_AreFoundAndStateServerHidesItsDatabase()
        {
            CYVETODataProviderConnectionParams state = pripojeni("STATE", "srv", "state");
            state.StateServer = true;
            CYVETODataProviderConnectionParams anonym = pripojeni("ANONYM", "srv", "verejna");
            anonym.UseForNonLoggedUsers = true;
            CYVETODataProvidersConnectionParamsCollection kolekce = new CYVETODataProvidersConnectionParamsCollection(soubor(pripojeni("HLAVNI", "srv", "hlavni"), state, anonym));

            // Each special entry is found through its flag, not through its alias.
            Assert.Equal("STATE", kolekce.GetStateServerSettings().Alias);
            Assert.Equal("ANONYM", kolekce.GetNonLoggedUsersSettings().Alias);
            SessionConnectInfoCollection nazvy = kolekce.GetDBNames();
            Assert.Equal(3, nazvy.Count);
            // GetDBNames lists the state server entry without its database name.
            Assert.Null(nazvy["STATE"].DBName);
            Assert.True(nazvy["STATE"].StateServer);
            Assert.Equal("hlavni", nazvy["HLAVNI"].DBName);
            Assert.True(nazvy["ANONYM"].UseSettingsForNonLoggedUsers);
        }

        [Fact]
        public void UpdateConfig_ToAnotherEntrysServerAndDatabase_KeepsTheCollection()
        {
            CYVETODataProvidersConnectionParamsCollection kolekce = new CYVETODataProvidersConnectionParamsCollection(Path.Combine(adresar, "CYVETODb.config.xml"));
            CYVETODataProviderConnectionParams a = pripojeni("A", "srv", "db1");
            kolekce.Add(a);
            kolekce.Add(pripojeni("B", "srv", "db2"));
            kolekce.Add(pripojeni("C", "srv", "db3"));
            // Moving A onto the server and database already used by C is refused.
            Assert.ThrowsAny<Exception>(() => kolekce.UpdateConfig(pripojeni("A2", "srv", "db3"), a));
            // The refusal leaves all three entries in place, with A still under db1.
            Assert.Equal(3, kolekce.All.Length);
            Assert.Equal("A", kolekce.Get("srv", "db1").Alias);
        }
    }
}
