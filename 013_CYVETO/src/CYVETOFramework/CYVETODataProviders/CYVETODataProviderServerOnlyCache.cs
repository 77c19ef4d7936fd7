using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;

namespace CYVETO.CYVETOFramework.CYVETODataProviders
{
    /// <summary>
    /// Providery drzene na strane serveru: jeden provider v otevrene transakci na relaci (registruje ho
    /// BeginTransaction providera, odregistruje Commit/Rollback/CYVETODispose) a providery, ktere
    /// prave provadeji dotaz (kvuli preruseni dotazu pres KillProcess).
    /// </summary>
    public class CYVETODataProviderServerOnlyCache
    {
        private static readonly CYVETODataProviderServerOnlyCache instance = new CYVETODataProviderServerOnlyCache();

        private readonly Dictionary<Guid, ISSWDataProvider> providersInTransaction = new Dictionary<Guid, ISSWDataProvider>();
        private readonly List<KeyValuePair<Guid, ISSWDataProvider>> runningProviders = new List<KeyValuePair<Guid, ISSWDataProvider>>();
        private readonly object locker = new object();

        public static CYVETODataProviderServerOnlyCache Instance
        {
            get { return instance; }
        }

        private CYVETODataProviderServerOnlyCache()
        {
        }

        /// <summary>
        /// Zaregistruje provider s otevrenou transakci relace; relace muze mit jen jeden takovy provider.
        /// </summary>
        public void addCYVETODataProviderInTransactionToCollection(ISSWDataProvider provider, Guid sessionId)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            lock (locker)
            {
                ISSWDataProvider existing;
                if (providersInTransaction.TryGetValue(sessionId, out existing) && !object.ReferenceEquals(existing, provider))
                    throw new Exception("Session " + sessionId.ToString() + " already has a CYVETODataProvider in transaction.");
                providersInTransaction[sessionId] = provider;
            }
        }

        public void removeCYVETODataProviderInTransactionFromCollection(Guid sessionId)
        {
            lock (locker)
            {
                providersInTransaction.Remove(sessionId);
            }
        }

        /// <summary>
        /// Existuje pro relaci zaregistrovany provider? S onlyInTransaction jen pokud je jeho transakce jeste otevrena (TransactionCout > 0).
        /// </summary>
        public bool ExistsCYVETODataProviderInTransactionInCollection(DBGuid sessionId, bool onlyInTransaction)
        {
            if (sessionId.IsNull)
                return false;
            ISSWDataProvider provider = GetDataProviderInTransaction(sessionId);
            if (provider == null)
                return false;
            return !onlyInTransaction || (provider.TransactionInfo != null && provider.TransactionInfo.IsInTransaction);
        }

        /// <summary>
        /// Provider s otevrenou transakci relace, nebo null.
        /// </summary>
        public ISSWDataProvider GetDataProviderInTransaction(DBGuid sessionId)
        {
            if (sessionId.IsNull)
                return null;
            lock (locker)
            {
                ISSWDataProvider provider;
                providersInTransaction.TryGetValue(sessionId.ToGuid(), out provider);
                return provider;
            }
        }

        internal void addRunningProvider(DBGuid sessionId, ISSWDataProvider provider)
        {
            lock (locker)
            {
                runningProviders.Add(new KeyValuePair<Guid, ISSWDataProvider>(sessionId.ToGuid(), provider));
            }
        }

        internal void removeRunningProvider(DBGuid sessionId, ISSWDataProvider provider)
        {
            lock (locker)
            {
                runningProviders.Remove(new KeyValuePair<Guid, ISSWDataProvider>(sessionId.ToGuid(), provider));
            }
        }

        /// <summary>
        /// Providery, ktere prave provadeji dotaz: relace sessionId, pri Null vsech relaci.
        /// </summary>
        public List<ISSWDataProvider> GetRunningProviders(DBGuid sessionId)
        {
            List<ISSWDataProvider> result = new List<ISSWDataProvider>();
            lock (locker)
            {
                foreach (KeyValuePair<Guid, ISSWDataProvider> pair in runningProviders)
                {
                    if ((sessionId.IsNull || pair.Key == sessionId.ToGuid()) && !result.Contains(pair.Value))
                        result.Add(pair.Value);
                }
            }
            return result;
        }
    }
}
