// Stand-in for SQL Server over PostgreSQL: the ISSWDataProvider that CYVETOSqlDataProvider is on SQL Server, over Npgsql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using CYVETO.Sys;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using Npgsql;

namespace CYVETO.StandIn.PostgreSql
{
    /// <summary>
    /// Poskytovatel dat nad PostgreSQL se stejným chováním jako CYVETOSqlDataProvider: mimo transakci
    /// každý požadavek na vlastním spojení z poolu (StoredProcedure v krátké transakci), v explicitní
    /// transakci jedno spojení, transakce se otevře až s prvním požadavkem, vnoření se jen počítá,
    /// commit v nejvyšší úrovni, rollback hned. Chyba příkazu v transakci vrátí jen ten příkaz
    /// (savepoint), transakce běží dál jako na SQL Serveru. Příkazy sestavuje PgSqlDotaz; chybu, kterou SQL Server
    /// hlásí číslem, jež kód čte (jedinečnost, cizí klíč), vyhodí jako SqlException PgSqlChyba.
    /// </summary>
    public class PgSqlDataProvider : ISSWDataProvider, IDisposable
    {
        private const string bodUlozeni = "cyveto_pozadavek";
        private string lastExecErrorRequestText = null;
        private string currentObjectName = null;
        private NpgsqlCommand sqlCommand = null;
        protected CYVETODataProviderConnectionParams initParameters = null;
        protected bool transactionRun = false;
        protected NpgsqlConnection sqlConnection = null;
        protected NpgsqlTransaction sqlTransaction = null;
        private CYVETOTransactionInfo transactionInfo = new CYVETOTransactionInfo();

        public PgSqlDataProvider(CYVETODataProviderConnectionParams initParameters, DBGuid sessionId)
        {
            this.initParameters = initParameters;
            this.transactionInfo.SessionId = sessionId;
        }

        /// <summary>
        /// DBServerName je "server", "server,port" nebo "server:port"; objekty jsou ve schématu dbo.
        /// </summary>
        public string GetConnectionString()
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
            string[] server = (this.initParameters.DBServerName ?? "").Split(new char[] { ',', ':' });
            builder.Host = server[0].Trim();
            if (server.Length > 1)
            {
                builder.Port = int.Parse(server[1].Trim());
            }
            builder.Database = this.initParameters.DBName;
            builder.ApplicationName = this.initParameters.DBDataProviderName;
            builder.SearchPath = "dbo,public";
            builder.IntegratedSecurity = this.initParameters.UseWindowsAuthentication;
            if (!this.initParameters.UseWindowsAuthentication)
            {
                builder.Username = this.initParameters.UserName;
                builder.Password = this.initParameters.Password;
            }
            if (this.initParameters.MinSqlConnPoolSize > 0)
            {
                builder.MinPoolSize = this.initParameters.MinSqlConnPoolSize;
            }
            if (this.initParameters.MaxSqlConnPoolSize > 0)
            {
                builder.MaxPoolSize = this.initParameters.MaxSqlConnPoolSize;
            }
            if (this.initParameters.ConnectionTimeoutInSec > 0)
            {
                // Npgsql accepts a connect timeout of at most 1024 seconds, so a longer configured
                // timeout is cut to 1024 here, whereas SqlClient would use the configured value as
                // it is.
                builder.Timeout = Math.Min(this.initParameters.ConnectionTimeoutInSec, 1024);
            }
            builder.NoResetOnClose = !this.initParameters.ConnectionReset;
            return builder.ConnectionString;
        }

        public string GetLastExecErrorRequestText()
        {
            return lastExecErrorRequestText;
        }

        public virtual CYVETODataProviderReturnValue GetData(CYVETODataProviderRequestParams parameters)
        {
            return createConnectionAndExecuteRequest(parameters, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
        }

        public virtual CYVETODataProviderReturnValue GetRowsCount(CYVETODataProviderRequestParams parameters)
        {
            return createConnectionAndExecuteRequest(parameters, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetRowsCount);
        }

        public virtual void ExecuteNonQuery(CYVETODataProviderRequestParams parameters)
        {
            createConnectionAndExecuteRequest(parameters, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery);
        }

        protected virtual CYVETODataProviderReturnValue createConnectionAndExecuteRequest(CYVETODataProviderRequestParams parameters, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum requestAction)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }
            if (string.IsNullOrEmpty(parameters.ObjectName))
            {
                throw new ArgumentException("parameters.ObjectName is not specified");
            }
            CYVETODataProviderReturnValue retVal = null;
            if (this.sqlTransaction == null && (this.transactionInfo == null || this.transactionInfo.TranParameters == null))
            {
                using (var sconn = new NpgsqlConnection(this.GetConnectionString()))
                {
                    try
                    {
                        retVal = this.executeRequestOnConnection(parameters, sconn, requestAction);
                    }
                    finally
                    {
                        sconn.Close();
                    }
                }
            }
            else
            {
                if (this.sqlConnection == null)
                {
                    this.sqlConnection = new NpgsqlConnection(this.GetConnectionString());
                }

                retVal = this.executeRequestOnConnection(parameters, this.sqlConnection, requestAction);
            }
            return retVal;
        }

        protected virtual CYVETODataProviderReturnValue executeRequestOnConnection(CYVETODataProviderRequestParams parameters, NpgsqlConnection sconn, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum requestAction)
        {
            CYVETODataProviderReturnValue retVal = null;
            using (sqlCommand = new NpgsqlCommand())
            {
                NpgsqlTransaction tran = null;
                bool savepoint = false;
                try
                {
                    currentObjectName = parameters.FullObjectName;
                    sqlCommand.Connection = sconn;
                    sqlCommand.CommandTimeout = parameters.TimeoutInSec == 0 ? this.initParameters.RequestTimeoutInSec : parameters.TimeoutInSec;
                    if (sconn.State == ConnectionState.Closed || sconn.State == ConnectionState.Broken)
                    {
                        sconn.Open();
                    }
                    if (this.sqlTransaction == null && (this.transactionInfo == null || this.transactionInfo.TranParameters == null))
                    {
                        if (parameters.CommandType == CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedure)
                        {
                            // PostgreSQL runs READ UNCOMMITTED as READ COMMITTED, so unlike SQL
                            // Server these short procedure transactions never read another
                            // transaction's uncommitted rows.
                            tran = sconn.BeginTransaction(IsolationLevel.ReadUncommitted);
                            sqlCommand.Transaction = tran;
                        }
                    }
                    else
                    {
                        this.beginTransactionIfNeeded();
                        sqlCommand.Transaction = this.sqlTransaction;
                        this.sqlTransaction.Save(bodUlozeni);
                        savepoint = true;
                    }

                    PgSqlDotaz.Sestav(sqlCommand, parameters, requestAction == CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);

                    switch (requestAction)
                    {
                        case CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData:
                            retVal = this.getData(parameters);
                            break;
                        case CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetRowsCount:
                            retVal = this.getRowCount(parameters);
                            break;
                        case CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery:
                            sqlCommand.ExecuteNonQuery();
                            break;
                        default:
                            break;
                    }

                    if (tran != null)
                    {
                        tran.Commit();
                    }
                    if (savepoint)
                    {
                        this.sqlTransaction.Release(bodUlozeni);
                    }
                }
                catch (Exception ex1)
                {
                    try
                    {
                        if (tran != null)
                        {
                            tran.Rollback();
                        }
                        if (savepoint)
                        {
                            this.sqlTransaction.Rollback(bodUlozeni);
                        }
                    }
                    catch (Exception ex2)
                    {
                        if (!(ex2 is InvalidOperationException))
                        {
                            throw new Exception(ex1.Message + " | " + ex2.Message);
                        }
                    }
                    if (ex1 is NpgsqlException)
                    {
                        this.buildLastExecErrorRequestText(parameters);
                        Exception sqlChyba = PgSqlChyba.NaSqlException(ex1 as PostgresException, sconn, parameters.FullObjectName);
                        // Only failures that PgSqlChyba turns into a SqlException reach callers as
                        // one; every other failure is rethrown as the Npgsql exception itself,
                        // whereas SqlClient reports every server error as a SqlException.
                        if (sqlChyba != null)
                        {
                            throw sqlChyba;
                        }
                    }
                    throw;
                }
                finally
                {
                    if (tran != null)
                    {
                        tran.Dispose();
                    }
                    sqlCommand = null;
                    currentObjectName = null;
                }
            }
            return retVal;
        }

        private void buildLastExecErrorRequestText(CYVETODataProviderRequestParams parameters)
        {
            try
            {
                this.lastExecErrorRequestText = parameters.FullObjectName;
                if (parameters.Parameters != null)
                {
                    foreach (var item in parameters.Parameters)
                    {
                        this.lastExecErrorRequestText += " @" + item.Key + "=";
                        object val = item.Value;
                        if (val is SSWDPRequestAddParamsDefinition) val = ((SSWDPRequestAddParamsDefinition)val).Value;
                        string str = null;
                        if (item.Value == null || item.Value == DBNull.Value || val == null || val == DBNull.Value) str += "null";
                        if (str == null && (val is Int32 || val is Single || val is Decimal || val is Byte || val is Double)) str += val.ToString();
                        if (str == null && val is DateTime) str += "'" + ((DateTime)val).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        if (str == null && val is Boolean) str += (bool)val ? "1" : "0";
                        if (str == null)
                        {
                            string valStr = val.ToString();
                            str += "'" + valStr.Substring(0, Math.Min(3000, valStr.Length)).Replace("''", "'").Replace("'", "''") + "'";
                            if (valStr.Length > 3000) str += " - pro tento vypis bylo zkraceno z " + valStr.Length.ToString() + " na 3000 znaku";
                        }

                        this.lastExecErrorRequestText += str + ",";
                    }
                    this.lastExecErrorRequestText = this.lastExecErrorRequestText.Trim(new char[] { ',' });
                }
                if (this.sqlCommand != null)
                {
                    this.lastExecErrorRequestText += "\r\n" + this.sqlCommand.CommandText;
                }
            }
            catch (Exception err)
            {
                this.lastExecErrorRequestText += "\r\nERROR: " + err.Message;
            }
        }

        protected virtual CYVETODataProviderReturnValue getData(CYVETODataProviderRequestParams parameters)
        {
            NpgsqlDataAdapter da = new NpgsqlDataAdapter(this.sqlCommand);
            DataSet ds = new DataSet();
            da.Fill(ds);
            obnovVelikostPismen(ds, this.sqlCommand);
            return new CYVETODataProviderReturnValue(ds);
        }

        /// <summary>
        /// PostgreSQL vrací názvy bez uvozovek malými písmeny; sloupec dostane tvar, v jakém ho zná kód: podle textu
        /// příkazu (HL.cisloPopisne, as S$cislo), jinak podle definice zdroje, který příkaz jmenuje, jinak podle schématu.
        /// </summary>
        private static void obnovVelikostPismen(DataSet ds, NpgsqlCommand prikaz)
        {
            Dictionary<string, string> tvary = PgSqlDotaz.TvaryNazvu(prikaz.Connection, prikaz.CommandText);
            foreach (DataTable dt in ds.Tables)
            {
                List<string> nazvy = new List<string>();
                foreach (DataColumn dc in dt.Columns)
                {
                    nazvy.Add(dc.ColumnName);
                }
                foreach (DataColumn dc in dt.Columns)
                {
                    string tvar;
                    if (tvary.TryGetValue(dc.ColumnName, out tvar) && !nazvy.Contains(tvar))
                    {
                        dc.ColumnName = tvar;
                    }
                }
            }
        }

        protected virtual CYVETODataProviderReturnValue getRowCount(CYVETODataProviderRequestParams parameters)
        {
            int? count = null;
            using (NpgsqlDataReader reader = this.sqlCommand.ExecuteReader())
            {
                if (reader.FieldCount > 0)
                {
                    count = 0;
                    while (reader.Read())
                    {
                        count++;
                    }
                    while (reader.NextResult())
                    {
                    }
                }
                reader.Close();
            }
            return new CYVETODataProviderReturnValue(count);
        }

        public bool KillProcess(CYVETODataProviderKillProcessParams killParameters)
        {
            if (killParameters == null)
            {
                throw new Exception("parameters cannot be null");
            }

            if (!killParameters.AllForAllSessionIds && killParameters.SessionId.IsNull)
            {
                throw new Exception("AllForAllSessionIds cannot be false and at the same time SessionId cannot be null");
            }

            bool retVal = false;
            NpgsqlCommand bezici = this.sqlCommand;
            if (bezici != null)
            {
                DBBool allSessionId = killParameters.AllForAllSessionIds;
                if (!allSessionId)
                {
                    allSessionId = allSessionId || (killParameters.AllForSessionId && killParameters.SessionId == this.transactionInfo.SessionId);
                }
                if (!allSessionId)
                {
                    allSessionId = allSessionId || (((killParameters.KillOnlyObjecName ?? "").Trim().ToLower() == (this.currentObjectName ?? "").Trim().ToLower()) && killParameters.SessionId == this.transactionInfo.SessionId);
                }

                if (allSessionId)
                {
                    bezici.Cancel();
                    retVal = true;
                }
            }
            return retVal;
        }

        public virtual void BeginTransaction(CYVETODataProviderTranParams tranParameters)
        {
            var sessionId = transactionInfo.SessionId;
            if (sessionId.IsNull)
            {
                throw new ArgumentNullException("SessionId is null, transaction cannot be started, commited and rollbacked.");
            }

            if (tranParameters == null)
            {
                throw new ArgumentNullException("parameters cannot be null");
            }

            if (this.transactionInfo.TransactionCout == 0)
            {
                if (this.transactionInfo.TranParameters == null)
                {
                    this.transactionInfo.TranParameters = tranParameters;
                }

                this.transactionInfo.TransactionState = CYVETOTransactionInfo.TransactionStateEnum.BeginRequested;
                this.transactionInfo.TransactionInit = DateTime.Now;
                CYVETODataProviderServerOnlyCache.Instance.addCYVETODataProviderInTransactionToCollection(this, this.transactionInfo.SessionId.ToGuid());
            }
            this.transactionInfo.TransactionCout++;
        }

        protected virtual void beginTransactionIfNeeded()
        {
            if (this.transactionInfo == null)
            {
                throw new ArgumentNullException("transactionInfo cannot be null");
            }

            if (this.transactionInfo.SessionId.IsNull)
            {
                throw new ArgumentNullException("SessionId is null, transaction cannot be started, commited and rollbacked.");
            }

            if (this.transactionInfo.TranParameters == null)
            {
                throw new ArgumentNullException("tranParameters cannot be null");
            }

            if (this.sqlTransaction == null)
            {
                // The same applies to explicit transactions: asking for ReadUncommited gives READ
                // COMMITTED behaviour in PostgreSQL, without the dirty reads SQL Server would
                // allow at that level.
                this.sqlTransaction = sqlConnection.BeginTransaction(this.transactionInfo.TranParameters.IsolationLevel == CYVETODataProviderTranParams.CYVETOIsolationLevelEnum.ReadUncommited ? IsolationLevel.ReadUncommitted : IsolationLevel.ReadCommitted);
                this.transactionInfo.TransactionState = CYVETOTransactionInfo.TransactionStateEnum.BeginExecuted;
                this.transactionInfo.TransactionStart = DateTime.Now;
                this.transactionRun = true;
            }
        }

        public virtual void CommitTransaction()
        {
            this.checkTransactionCount();
            if (this.transactionInfo.TransactionCout == 1)
            {
                if (this.transactionRun)
                {
                    this.sqlTransaction.Commit();
                    this.transactionRun = false;
                    this.transactionInfo.TransactionState = CYVETOTransactionInfo.TransactionStateEnum.CommitExecuted;
                }

                this.transactionInfo.TransactionCout--;
                this.transactionInfo.TransactionEnd = DateTime.Now;
                CYVETODataProviderServerOnlyCache.Instance.removeCYVETODataProviderInTransactionFromCollection(this.transactionInfo.SessionId.ToGuid());
                this.CYVETODispose();
            }
            else
            {
                this.transactionInfo.TransactionCout--;
            }
        }

        public virtual void RollbackTransaction()
        {
            this.checkTransactionCount();
            if (this.transactionRun)
            {
                try
                {
                    this.sqlTransaction.Rollback();
                }
                catch (Exception ex)
                {
                    if (!(ex is InvalidOperationException))
                    {
                        throw;
                    }
                }
                this.transactionRun = false;
                this.transactionInfo.TransactionState = CYVETOTransactionInfo.TransactionStateEnum.RollbackExecuted;
            }

            if (this.transactionInfo.TransactionCout == 1)
            {
                this.transactionInfo.TransactionCout--;
                this.transactionInfo.TransactionEnd = DateTime.Now;
                CYVETODataProviderServerOnlyCache.Instance.removeCYVETODataProviderInTransactionFromCollection(this.transactionInfo.SessionId.ToGuid());
                this.CYVETODispose();
            }
            else
            {
                this.transactionInfo.TransactionCout--;
            }
        }

        protected virtual bool checkTransactionCount()
        {
            bool retVal = true;
            var sessionId = transactionInfo.SessionId;
            if (sessionId.IsNull)
            {
                throw new ArgumentNullException("SessionId is null, transaction cannot be started, commited and rollbacked.");
            }

            if (this.transactionRun && this.sqlTransaction == null)
            {
                retVal = false;
                if (SharedFramework.IsCYVETOEnvironment())
                {
                    throw new Exception("sqlTransaction cannot be null");
                }
            }

            if (this.transactionInfo.TransactionCout <= 0)
            {
                retVal = false;
                if (SharedFramework.IsCYVETOEnvironment())
                {
                    throw new Exception("commit/rollback transaction: transactionCout = " + this.transactionInfo.TransactionCout.ToString());
                }
            }
            return retVal;
        }

        public CYVETOTransactionInfo TransactionInfo
        {
            get { return this.transactionInfo; }
        }

        public virtual void CYVETODispose()
        {
            if (object.ReferenceEquals(CYVETODataProviderServerOnlyCache.Instance.GetDataProviderInTransaction(this.transactionInfo.SessionId), this))
            {
                CYVETODataProviderServerOnlyCache.Instance.removeCYVETODataProviderInTransactionFromCollection(this.transactionInfo.SessionId.ToGuid());
            }

            bool warningNeeded = false;
            if (this.sqlTransaction != null)
            {
                if (this.transactionInfo.TransactionCout > 0)
                {
                    warningNeeded = true;
                }

                if (this.transactionRun)
                {
                    try
                    {
                        this.sqlTransaction.Rollback();
                    }
                    catch (Exception ex)
                    {
                        if (!(ex is InvalidOperationException))
                        {
                            throw;
                        }
                    }
                    this.transactionRun = false;
                    warningNeeded = true;
                }

                this.sqlTransaction.Dispose();
                this.sqlTransaction = null;
                this.transactionInfo.TransactionEnd = DateTime.Now;
            }

            if (this.sqlConnection != null)
            {
                this.sqlConnection.Close();
                this.sqlConnection.Dispose();
                this.sqlConnection = null;
            }

            if (this.transactionInfo != null)
            {
                this.transactionInfo.TranParameters = null;
            }

            if (warningNeeded)
            {
                throw new Exception("uncommited transaction was detected and rollbacked, transactionCout: " + this.transactionInfo.TransactionCout.ToString() + ", transactionStart: " + (this.transactionInfo.TransactionStart.HasValue ? this.transactionInfo.TransactionStart.Value.ToString() : "-") + ", sessionId: " + this.transactionInfo.SessionId.ToString());
            }
        }

        public void Dispose()
        {
            this.CYVETODispose();
        }
    }
}
