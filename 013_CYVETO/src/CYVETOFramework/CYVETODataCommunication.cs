/*
 * Sends every read or execute through two steps. vytvorRequest turns the object name, session id,
 * optional id and where, and caller parameters into a CYVETODataProviderRequestParams; proved then
 * runs it on the session's provider. The table, count, single-value and list helpers all end in
 * GetDataSetFromDataStore. The value and list helpers shape the result by writing a select clause
 * into a copy of the caller's parameters, so the caller's instance is left as it was.
 * KillProcessInDataStore reaches only providers that proved has registered as running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Datova vrstva klienta: kazdy dotaz jde na datovy zdroj (dsp_[objekt]_[select|insert|update|delete]
    /// nebo procedura zadana plnym nazvem) pres ISSWDataProvider relace, ktery vybere CYVETODataProviderFactory.
    /// Parametry procedur: sessionid, id, where a dalsi z CYVETODataProviderParameters (napr. select, join).
    /// </summary>
    public static class CYVETODataCommunication
    {
        /// <summary>
        /// Parametry pro SQL proceduru (nazev parametru bez @ -> hodnota).
        /// </summary>
        [Serializable]
        [CollectionDataContract(Name = "root", ItemName = "item", KeyName = "key", ValueName = "value")]
        public class CYVETODataProviderParameters : CYVETODataProviderRequestAdditionalParams
        {
            public CYVETODataProviderParameters()
                : base()
            {
            }

            public CYVETODataProviderParameters(string oneParameterName, object oneParameterValue)
                : base(oneParameterName, oneParameterValue)
            {
            }

            /// <summary>
            /// Deserialization constructor that forwards to the base, so the serializer can rebuild
            /// this derived type.
            /// </summary>
            protected CYVETODataProviderParameters(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }
        }

        #region nacteni dat

        /// <summary>
        /// No id and no where, so the procedure is filtered only by the supplied parameters.
        /// </summary>
        public static DataTable GetDataTableFromDataStore(string sqlObjectName, DBGuid sessionId, CYVETODataProviderParameters parameters)
        {
            return GetDataTableFromDataStoreVS2010(sqlObjectName, sessionId, null, null, parameters);
        }

        public static DataTable GetDataTableFromDataStore(string sqlObjectName, DBGuid sessionId, string where, CYVETODataProviderParameters parameters)
        {
            return GetDataTableFromDataStoreVS2010(sqlObjectName, sessionId, null, where, parameters);
        }

        /// <summary>
        /// A lone third string binds here as id. When parameters follow it, the overload above
        /// receives it as where instead.
        /// </summary>
        public static DataTable GetDataTableFromDataStore(string sqlObjectName, DBGuid sessionId, string id, string where = null, CYVETODataProviderParameters parameters = null)
        {
            return GetDataTableFromDataStoreVS2010(sqlObjectName, sessionId, id, where, parameters);
        }

        /// <summary>
        /// Totez s razenim vysledku: orderBy jde procedure jako parametr orderBy (jako u GetListFromDataStore).
        /// </summary>
        public static DataTable GetDataTableFromDataStore(string sqlObjectName, DBGuid sessionId, string id, string where, CYVETODataProviderParameters parameters, string orderBy)
        {
            CYVETODataProviderParameters parms = parameters;
            if (!string.IsNullOrEmpty(orderBy))
            {
                // The copy is made only when orderBy is set, so the caller's parameters never get
                // an orderBy key added.
                parms = kopieParametru(parameters);
                parms["orderBy"] = orderBy;
            }
            return GetDataTableFromDataStoreVS2010(sqlObjectName, sessionId, id, where, parms);
        }

        /// <summary>
        /// Vysledek dsp_[sqlObjectName]_select; prazdna tabulka, kdyz procedura nic nevrati.
        /// </summary>
        public static DataTable GetDataTableFromDataStoreVS2010(string sqlObjectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parms = null)
        {
            DataSet ds = GetDataSetFromDataStore(sqlObjectName, sessionId, id, where, parms);
            if (ds.Tables.Count == 0)
                return new DataTable(sqlObjectName);
            // samostatna tabulka (jako pri prenosu DataTable): volajici ji vklada do sve DataSet (napr. tisk)
            DataTable dt = ds.Tables[0];
            // A DataTable can belong to only one DataSet, so it is detached here to let the caller
            // add it to its own DataSet without an exception.
            ds.Tables.Remove(dt);
            return dt;
        }

        /// <summary>
        /// Test prenosu DataTable (puvodne pres WCF): stejna data jako GetDataTableFromDataStoreVS2010.
        /// </summary>
        public static DataTable GetDataTableFromDataStoreVS2010_testDataTableWCF(string sqlObjectName, DBGuid sessionId)
        {
            return GetDataTableFromDataStoreVS2010(sqlObjectName, sessionId);
        }

        /// <summary>
        /// Test prenosu DataTable puvodni cestou: stejna data jako GetDataTableFromDataStoreVS2010.
        /// </summary>
        public static DataTable GetDataTableFromDataStoreVS2010_testDataTableWCF_old_test(string sqlObjectName, DBGuid sessionId)
        {
            return GetDataTableFromDataStoreVS2010(sqlObjectName, sessionId);
        }

        public static DataSet GetDataSetFromDataStore(string sqlObjectName, DBGuid sessionId, string id, string where, CYVETODataProviderParameters parameters)
        {
            CYVETODataProviderRequestParams request = vytvorRequest(sqlObjectName, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Select, sessionId, id, where, parameters);
            CYVETODataProviderReturnValue ret = proved(sessionId, request, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
            // A missing return value or dataset becomes an empty DataSet, so callers can check
            // Tables.Count instead of testing for null.
            return (ret == null || ret.ResultDataset == null) ? new DataSet() : ret.ResultDataset;
        }

        /// <summary>
        /// Pocet radku, ktere vrati dsp_[sqlObjectName]_select.
        /// </summary>
        public static int GetResultRowCountFromDataStore(string sqlObjectName, DBGuid sessionId, string where, CYVETODataProviderParameters parameters = null)
        {
            CYVETODataProviderRequestParams request = vytvorRequest(sqlObjectName, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Select, sessionId, null, where, parameters);
            CYVETODataProviderReturnValue ret = proved(sessionId, request, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetRowsCount);
            // A count the provider did not fill in is reported as 0.
            return (ret == null || !ret.RowCount.HasValue) ? 0 : ret.RowCount.Value;
        }

        /// <summary>
        /// Pocet radku, ktere vrati dsp_[sqlObjectName]_select pro zaznam s danym id.
        /// </summary>
        public static int GetResultRowCountFromDataStore(string sqlObjectName, DBGuid sessionId, string id, string where, CYVETODataProviderParameters parameters)
        {
            CYVETODataProviderRequestParams request = vytvorRequest(sqlObjectName, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Select, sessionId, id, where, parameters);
            CYVETODataProviderReturnValue ret = proved(sessionId, request, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetRowsCount);
            return (ret == null || !ret.RowCount.HasValue) ? 0 : ret.RowCount.Value;
        }

        /// <summary>
        /// Pocet radku spocitany procedurou: parametr select = "select count(*)", vysledkem je jedna hodnota.
        /// </summary>
        public static int GetResultRowCountFromDataStoreViaSelectCountParametr(string sqlObjectName, DBGuid sessionId, string where, CYVETODataProviderParameters parameters = null)
        {
            CYVETODataProviderParameters parms = kopieParametru(parameters);
            // Any select the caller passed is overwritten; only where and the other parameters
            // still shape the count.
            parms["select"] = " select count(*) as pocet ";
            DataTable dt = GetDataTableFromDataStoreVS2010(sqlObjectName, sessionId, null, where, parms);
            // No rows, no columns or a DBNull cell all give 0. Convert.ToInt32 accepts whichever
            // numeric type the procedure returns.
            if (dt.Rows.Count == 0 || dt.Columns.Count == 0 || dt.Rows[0][0] == DBNull.Value)
                return 0;
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// Totez pro volajici, kteri podminku predavaji jmenem _where (text prevedeny na DBString).
        /// </summary>
        public static int GetResultRowCountFromDataStoreViaSelectCountParametr(string sqlObjectName, DBGuid sessionId, DBString _where, CYVETODataProviderParameters parameters = null)
        {
            return GetResultRowCountFromDataStoreViaSelectCountParametr(sqlObjectName, sessionId, _where.ToString(), parameters);
        }

        /// <summary>
        /// Hodnota jednoho sloupce z prvniho radku (pri distinct z prvniho ruzneho); vyjimka, kdyz zadny radek neexistuje.
        /// </summary>
        public static T GetValueFromDataStore<T>(string sqlObjectName, DBGuid sessionId, string column, string where = null, CYVETODataProviderParameters _addp = null, bool distinct = false)
        {
            // top 1 limits the query to a single row, and with distinct that row is the first
            // distinct value.
            List<T> list = GetListFromDataStore<T>(sqlObjectName, sessionId, column, where, _addp, distinct, 1);
            if (list.Count == 0)
                throw new Exception("Nebyl nalezen žádný záznam (" + sqlObjectName + "." + column + (string.IsNullOrEmpty(where) ? "" : ", where " + where) + ").");
            return list[0];
        }

        /// <summary>
        /// Hodnota jednoho sloupce z prvniho radku, nebo default(T), kdyz zadny radek neexistuje.
        /// </summary>
        public static T GetValueOrDefaultFromDataStore<T>(string sqlObjectName, DBGuid sessionId, string column, string where = null, CYVETODataProviderParameters _addp = null, bool distinct = false)
        {
            List<T> list = GetListFromDataStore<T>(sqlObjectName, sessionId, column, where, _addp, distinct, 1);
            // An empty result gives default(T), not the Null field that prevedHodnotu returns for
            // a DBNull cell, so the two cases stay distinguishable for DB types.
            return list.Count == 0 ? default(T) : list[0];
        }

        /// <summary>
        /// Hodnoty jednoho sloupce (HL.[column]) vsech vybranych radku, volitelne distinct, top a order by.
        /// </summary>
        public static List<T> GetListFromDataStore<T>(string sqlObjectName, DBGuid sessionId, string column, string _where = null, CYVETODataProviderParameters _addp = null, bool distinct = false, int? top = null, string orderBy = null)
        {
            CYVETODataProviderParameters parms = kopieParametru(_addp);
            // Example: column nazev, distinct true and top 5 give " select distinct top 5
            // HL.[nazev] ". The column name is inserted verbatim between the brackets.
            parms["select"] = " select " + (distinct ? "distinct " : "") + (top.HasValue ? "top " + top.Value + " " : "") + "HL.[" + column + "] ";
            // Without orderBy, an orderBy already in _addp is kept because the copy carries it
            // over.
            if (!string.IsNullOrEmpty(orderBy))
                parms["orderBy"] = orderBy;

            DataTable dt = GetDataTableFromDataStoreVS2010(sqlObjectName, sessionId, null, _where, parms);
            List<T> result = new List<T>();
            foreach (DataRow row in dt.Rows)
                result.Add(prevedHodnotu<T>(row[0]));
            return result;
        }

        #endregion

        #region spusteni procedur

        /// <summary>
        /// Spusti proceduru zadanou plnym nazvem (napr. dsp_cRightsCacheUChange_delete) bez navratu dat.
        /// </summary>
        public static void ExecuteRequestInDataStore(string fullProcedureName, DBGuid sessionId, string id, string where, CYVETODataProviderParameters parameters)
        {
            // Custom command type: the name is used as a full procedure name rather than expanded
            // to dsp_[objekt]_[akce]. proved returns null for ExecuteNonQuery, so there is nothing
            // to hand back.
            CYVETODataProviderRequestParams request = vytvorRequest(fullProcedureName, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Custom, sessionId, id, where, parameters);
            proved(sessionId, request, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery);
        }

        /// <summary>
        /// Prerusi bezici dotaz: procedury processName relace (allForSessionId: vsechny dotazy relace,
        /// allForAllSessionIds: vsechny dotazy vsech relaci). Vraci, zda byl nejaky dotaz prerusen.
        /// </summary>
        public static bool KillProcessInDataStore(string processName, string executor, DBGuid sessionId, bool allForSessionId, bool allForAllSessionIds)
        {
            CYVETODataProviderKillProcessParams killParams = new CYVETODataProviderKillProcessParams();
            killParams.KillOnlyObjecName = processName;
            killParams.Executor = executor;
            killParams.SessionId = sessionId;
            killParams.AllForSessionId = allForSessionId;
            killParams.AllForAllSessionIds = allForAllSessionIds;

            bool killed = false;
            // DBGuid.Null asks for the running providers of all sessions. The loop has no early
            // exit, so every provider receives the request, and the result is true if any of them
            // killed something.
            foreach (ISSWDataProvider provider in CYVETODataProviderServerOnlyCache.Instance.GetRunningProviders(allForAllSessionIds ? DBGuid.Null : sessionId))
            {
                if (provider.KillProcess(killParams))
                    killed = true;
            }
            return killed;
        }

        #endregion

        #region prevody parametru

        public static CYVETODataProviderParameters GetCYVETODataProviderParametersFromHashTable(Hashtable hashtable)
        {
            // A null input gives null, not an empty parameter set.
            if (hashtable == null)
                return null;
            CYVETODataProviderParameters parms = new CYVETODataProviderParameters();
            foreach (DictionaryEntry entry in hashtable)
                parms[entry.Key.ToString()] = entry.Value;
            return parms;
        }

        /// <summary>
        /// Opak GetCYVETODataProviderParametersFromHashTable: parametry jako Hashtable (nazev -> hodnota).
        /// </summary>
        public static Hashtable GetHashTableFromCYVETODataProviderParameters(CYVETODataProviderParameters parameters)
        {
            if (parameters == null)
                return null;
            Hashtable hashtable = new Hashtable();
            // Only the name/value pairs are copied; ObjektProSQL is not carried over, so a round
            // trip through a Hashtable drops it.
            foreach (KeyValuePair<string, object> pair in parameters)
                hashtable[pair.Key] = pair.Value;
            return hashtable;
        }

        public static CYVETODataProviderParameters GetCYVETODataProviderParametersFromDictionary(IDictionary<string, object> dictionary)
        {
            if (dictionary == null)
                return null;
            CYVETODataProviderParameters parms = new CYVETODataProviderParameters();
            foreach (KeyValuePair<string, object> pair in dictionary)
                parms[pair.Key] = pair.Value;
            return parms;
        }

        /// <summary>
        /// Seznam id jako XML pro parametr procedury: &lt;root&gt;&lt;item id="..."/&gt;...&lt;/root&gt;.
        /// </summary>
        public static string GetXMLForSQLProcedureParameter(IEnumerable<Guid> ids)
        {
            // Example: two ids give <root><item id="..."/><item id="..."/></root>, with each Guid
            // in its default hyphenated form. A null or empty sequence gives <root />. The
            // declaration is omitted so the string can be used directly as an XML parameter value.
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                writer.WriteStartElement("root");
                if (ids != null)
                {
                    foreach (Guid id in ids)
                    {
                        writer.WriteStartElement("item");
                        writer.WriteAttributeString("id", id.ToString());
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
            return sb.ToString();
        }

        #endregion

        #region vnitrni

        internal static CYVETODataProviderRequestParams vytvorRequest(string objectName, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum commandType, DBGuid sessionId, string id, string where, IDictionary<string, object> parameters)
        {
            // Both null and empty names throw.
            if (string.IsNullOrEmpty(objectName))
                throw new ArgumentNullException("objectName");

            CYVETODataProviderRequestParams request = new CYVETODataProviderRequestParams();
            request.ObjectName = objectName;
            request.CommandType = commandType;
            request.Parameters = new CYVETODataProviderRequestAdditionalParams();
            // A null session id is sent as DBNull so the procedure still receives a sessionid
            // parameter.
            request.Parameters["sessionid"] = sessionId.IsNull ? (object)DBNull.Value : sessionId.ToGuid();
            // id is checked only against null, so an empty id is still sent, whereas an empty
            // where is left out.
            if (id != null)
                request.Parameters["id"] = id;
            if (!string.IsNullOrEmpty(where))
                request.Parameters["where"] = where;
            if (parameters != null)
            {
                // Caller parameters are applied after sessionid, id and where, so a caller key
                // with one of those names replaces the value set above. Every value passes through
                // PrevedNaSQLHodnotu.
                foreach (KeyValuePair<string, object> pair in parameters)
                    request.Parameters[pair.Key] = PrevedNaSQLHodnotu(pair.Value);
                CYVETODataProviderRequestAdditionalParams additional = parameters as CYVETODataProviderRequestAdditionalParams;
                // ObjektProSQL travels only when the caller passed the additional-params type, not
                // a plain dictionary.
                if (additional != null)
                    request.Parameters.ObjektProSQL = additional.ObjektProSQL;
            }
            return request;
        }

        /// <summary>
        /// Hodnota pro SQL parametr: DB typy (DBGuid, DBString ...) na svou hodnotu nebo DBNull.
        /// </summary>
        public static object PrevedNaSQLHodnotu(object value)
        {
            // Non-DB values pass through unchanged.
            IAvDataType dbValue = value as IAvDataType;
            if (dbValue == null)
                return value;
            if (dbValue.IsNull)
                return DBNull.Value;
            // Assumes every IAvDataType has a public Value property; its value is read by
            // reflection, and a null inner value is sent as DBNull.
            object inner = value.GetType().GetProperty("Value").GetValue(value, null);
            return inner ?? DBNull.Value;
        }

        /// <summary>
        /// Provede pozadavek na provideru relace. Mimo transakci je provider registrovan jako bezici
        /// (kvuli KillProcessInDataStore) a po pozadavku uvolnen.
        /// </summary>
        internal static CYVETODataProviderReturnValue proved(DBGuid sessionId, CYVETODataProviderRequestParams request, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum action)
        {
            // For a session with an open transaction this is the cached transaction provider, so
            // the request joins that transaction.
            ISSWDataProvider provider = CYVETODataProviderFactory.GetDataProvider(sessionId);
            // The transaction state is read before the request, so disposal below depends on the
            // state at entry.
            bool vTransakci = provider.TransactionInfo != null && provider.TransactionInfo.IsInTransaction;
            CYVETODataProviderServerOnlyCache.Instance.addRunningProvider(sessionId, provider);
            try
            {
                switch (action)
                {
                    case CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData:
                        return provider.GetData(request);
                    case CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetRowsCount:
                        return provider.GetRowsCount(request);
                    default:
                        provider.ExecuteNonQuery(request);
                        return null;
                }
            }
            finally
            {
                // Runs even when the request throws, so no provider stays registered as running. A
                // provider inside a transaction is not disposed, because later calls in that
                // transaction get it again from the cache.
                CYVETODataProviderServerOnlyCache.Instance.removeRunningProvider(sessionId, provider);
                if (!vTransakci)
                    provider.CYVETODispose();
            }
        }

        /// <summary>
        /// Always returns a new instance, empty for null input. The copy is shallow, so values are
        /// shared with the original.
        /// </summary>
        private static CYVETODataProviderParameters kopieParametru(CYVETODataProviderParameters parameters)
        {
            CYVETODataProviderParameters kopie = new CYVETODataProviderParameters();
            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> pair in parameters)
                    kopie[pair.Key] = pair.Value;
                kopie.ObjektProSQL = parameters.ObjektProSQL;
            }
            return kopie;
        }

        private static T prevedHodnotu<T>(object value)
        {
            Type cil = typeof(T);
            if (value == null || value == DBNull.Value)
            {
                if (typeof(IAvDataType).IsAssignableFrom(cil))
                    return (T)cil.GetField("Null").GetValue(null);
                return default(T);
            }
            if (cil.IsInstanceOfType(value))
                return (T)value;
            if (typeof(IAvDataType).IsAssignableFrom(cil))
            {
                // DB typy (DBGuid, DBInt ...) maji implicitni konverzi z hodnoty sloupce nebo z textu
                System.Reflection.MethodInfo konverze = cil.GetMethod("op_Implicit", new Type[] { value.GetType() });
                if (konverze != null)
                    return (T)konverze.Invoke(null, new object[] { value });
                return (T)cil.GetMethod("op_Implicit", new Type[] { typeof(string) }).Invoke(null, new object[] { value.ToString() });
            }
            // Nullable targets convert to their underlying type. Example: T int? with a long cell
            // 5 gives int 5, which unboxes to int? without error.
            Type zaklad = Nullable.GetUnderlyingType(cil) ?? cil;
            // Convert.ChangeType cannot produce a Guid, so Guids are parsed from text.
            if (zaklad == typeof(Guid))
                return (T)(object)new Guid(value.ToString());
            return (T)Convert.ChangeType(value, zaklad);
        }

        #endregion
    }
}
