/*
 * Chooses and builds the ISSWDataProvider for a session. A provider that the cache holds for the
 * session's open transaction is returned first. Otherwise the session's connection parameters
 * decide between the SQL Server provider and a PostgreSQL provider type resolved by name, and any
 * other provider type throws.
 */
using System;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;

namespace CYVETO.CYVETOFramework.CYVETODataProviders
{
    /// <summary>
    /// Vytvari ISSWDataProvider pro relaci podle nastaveni pripojeni (CYVETODb.config.xml): SQL Server
    /// (CYVETOSqlDataProvider) nebo PostgreSQL (nahradni CYVETO.StandIn.PostgreSql.PgSqlDataProvider).
    /// Relace s otevrenou transakci dostane vzdy svuj provider z CYVETODataProviderServerOnlyCache.
    /// </summary>
    public static class CYVETODataProviderFactory
    {
        public const string PostgreSqlProviderTypeName = "CYVETO.StandIn.PostgreSql.PgSqlDataProvider";

        public static ISSWDataProvider GetDataProvider(DBGuid sessionId)
        {
            // Reusing the transaction provider keeps every request of a transaction on the same
            // connection.
            ISSWDataProvider provider = CYVETODataProviderServerOnlyCache.Instance.GetDataProviderInTransaction(sessionId);
            if (provider != null)
                return provider;
            return CreateDataProvider(ServerSession.GetConnectionParams(sessionId), sessionId);
        }

        public static ISSWDataProvider CreateDataProvider(CYVETODataProviderConnectionParams connectionParams, DBGuid sessionId)
        {
            if (connectionParams == null)
                throw new ArgumentNullException("connectionParams");

            switch (connectionParams.CYVETODataProviderType)
            {
                case CYVETODataProviderConnectionParams.CYVETODataProviderTypeEnum.MSSQLServer:
                    return new CYVETOSqlDataProvider(connectionParams, sessionId);
                case CYVETODataProviderConnectionParams.CYVETODataProviderTypeEnum.PostgreSQL:
                    // The type is looked up only in this factory's assembly; with throwOnError
                    // false a missing type gives null, which is turned into a descriptive
                    // exception below.
                    Type pgType = typeof(CYVETODataProviderFactory).Assembly.GetType(PostgreSqlProviderTypeName, false);
                    if (pgType == null)
                        throw new Exception("Data provider " + PostgreSqlProviderTypeName + " is not part of this build.");
                    // The type must have a constructor taking the connection parameters and the
                    // session id, in that order.
                    return (ISSWDataProvider)Activator.CreateInstance(pgType, connectionParams, sessionId);
                default:
                    throw new NotSupportedException("CYVETODataProviderType " + connectionParams.CYVETODataProviderType + " is not supported (" + connectionParams.Description + ").");
            }
        }
    }
}
