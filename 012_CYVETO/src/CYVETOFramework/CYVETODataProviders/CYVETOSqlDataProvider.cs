/*
 * Runs requests against SQL Server, either as stored procedure calls built from request parameters
 * or as raw text batches, and returns DataSets, row counts or nothing. When no transaction is
 * active, each stored procedure request opens its own pooled connection and may wrap itself in a
 * short ReadUncommitted transaction. After BeginTransaction, requests share one connection and one
 * lazily started SqlTransaction. Nested Begin/Commit/Rollback calls are counted in the transaction
 * info, and the provider is registered in the server-side cache by session id. The running
 * SqlCommand and its object name are kept in fields so KillProcess can cancel the current request.
 * The class also offers admin helpers (server version, current login and roles, shell commands,
 * database file listing, killing connections, attach and detach), which all go through the
 * text-command path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using CYVETO.Sys;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;

namespace CYVETO.CYVETOFramework.CYVETODataProviders
{
    /// <summary>
    /// Each instance is tied to one session id, and all mutable state below belongs to that
    /// instance. Calls must not overlap, except for KillProcess, which only reads the command and
    /// object name of the request in flight.
    /// </summary>
    public class CYVETOSqlDataProvider : ISSWDataProvider, IDisposable
    {
        /// <summary>
        /// Holds a readable form of the last request that failed with a SqlException. A later
        /// successful request does not clear it, so it stays until the next failure overwrites it.
        /// </summary>
        private string lastExecErrorRequestText = null;
        /// <summary>
        /// Object name or raw command text of the request that is running now. KillProcess compares
        /// against it, and it is reset to null in the finally blocks.
        /// </summary>
        private string currentObjectName = null;
        /// <summary>
        /// Non-null only while a request is running. getData and getRowCount read the command from
        /// here instead of taking it as an argument, and KillProcess cancels it.
        /// </summary>
        private SqlCommand sqlCommand = null;
        protected CYVETODataProviderConnectionParams initParameters = null;
        /// <summary>
        /// Becomes true once beginTransactionIfNeeded has actually opened sqlTransaction. Commit,
        /// rollback and dispose only touch the SqlTransaction when this flag is set.
        /// </summary>
        protected bool transactionRun = false;
        /// <summary>
        /// Shared connection used by the transactional path and by every text command. It is
        /// created lazily and stays open until CYVETODispose closes and disposes it.
        /// </summary>
        protected SqlConnection sqlConnection = null;
        protected SqlTransaction sqlTransaction = null;
        private CYVETOTransactionInfo transactionInfo = new CYVETOTransactionInfo();

        /// <summary>
        /// The session id is the key for registering in the server-side cache. When it is null,
        /// BeginTransaction, CommitTransaction and RollbackTransaction all throw.
        /// </summary>
        public CYVETOSqlDataProvider(CYVETODataProviderConnectionParams initParameters, DBGuid sessionId)
        {
            this.initParameters = initParameters;
            this.transactionInfo.SessionId = sessionId;
        }

        /// <summary>
        /// Builds the connection string by concatenating keyword=value pairs. The booleans are
        /// lowercased, so they come out as "true" or "false". Pool sizes, timeout and lifetime are
        /// added only when they are greater than zero, so a zero leaves the driver default in
        /// place. Example: Windows authentication on, server "srv", database "db", max pool 50 and
        /// the other numbers 0 gives "Integrated Security=true;Application Name=…;Data
        /// Source=srv;Initial Catalog=db;Max Pool Size=50;Connection Reset=…".
        /// </summary>
        public string GetConnectionString()
        {
            string connectionString = "Integrated Security=" + this.initParameters.UseWindowsAuthentication.ToString().ToLower();
            connectionString += ";Application Name=" + this.initParameters.DBDataProviderName;
            connectionString += ";Data Source=" + this.initParameters.DBServerName;
            connectionString += ";Initial Catalog=" + this.initParameters.DBName;
            // User ID and Password are appended only for SQL authentication. With integrated
            // security they are left out entirely.
            if (!this.initParameters.UseWindowsAuthentication)
            {
                connectionString += ";User ID=" + this.initParameters.UserName;
                connectionString += ";Password=" + this.initParameters.Password;
            }
            if (this.initParameters.MinSqlConnPoolSize > 0)
            {
                connectionString += ";Min Pool Size=" + this.initParameters.MinSqlConnPoolSize.ToString();
            }
            if (this.initParameters.MaxSqlConnPoolSize > 0)
            {
                connectionString += ";Max Pool Size=" + this.initParameters.MaxSqlConnPoolSize.ToString();
            }
            if (this.initParameters.ConnectionTimeoutInSec > 0)
            {
                connectionString += ";Connection Timeout=" + this.initParameters.ConnectionTimeoutInSec.ToString();
            }
            if (this.initParameters.ConnectionLifeTimeInSec > 0)
            {
                connectionString += ";Connection Lifetime=" + this.initParameters.ConnectionLifeTimeInSec.ToString();
            }
            connectionString += ";Connection Reset=" + this.initParameters.ConnectionReset.ToString().ToLower();
            return connectionString;
        }

        /// <summary>
        /// Returns the text built by buildLastExecErrorRequestText, or by the text-command
        /// overload, for the most recent SqlException. It is null if no request has failed yet.
        /// </summary>
        public string GetLastExecErrorRequestText()
        {
            return lastExecErrorRequestText;
        }

        /// <summary>
        /// GetData, GetRowsCount and ExecuteNonQuery differ only in the action they pass on.
        /// Validation, choice of connection and transaction handling all happen in
        /// createConnectionAndExecuteRequest.
        /// </summary>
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

        /// <summary>
        /// Turns one request parameter into a SqlParameter. When the value is an
        /// SSWDPRequestAddParamsDefinition, that definition's Name is used and paramName is
        /// ignored. A plain null value becomes DBNull.Value, and SqlParameter infers the type from
        /// the value.
        /// </summary>
        public static SqlParameter GetSqlParameterFromValueOrSSWDPRequestAddParamsDefinition(string paramName, object paramValue)
        {
            SqlParameter sqlParam = null;
            if (paramValue != null && (paramValue is SSWDPRequestAddParamsDefinition))
            {
                SSWDPRequestAddParamsDefinition addParamsDef = (SSWDPRequestAddParamsDefinition)paramValue;
                switch (addParamsDef.DataType.ToString())
                {
                    // When the definition's DataType has the string form System.Byte[], the
                    // parameter is made VarBinary with size -1, meaning unlimited length. Its
                    // value is assigned as it is, without the null-to-DBNull conversion used in
                    // the other branches.
                    case "System.Byte[]":
                        sqlParam = new SqlParameter(addParamsDef.Name, SqlDbType.VarBinary, -1);
                        sqlParam.Value = addParamsDef.Value;
                        break;
                    default:
                        sqlParam = new SqlParameter(addParamsDef.Name, addParamsDef.Value != null ? addParamsDef.Value : DBNull.Value);
                        break;
                }
            }
            else
            {
                sqlParam = new SqlParameter(paramName, paramValue != null ? paramValue : DBNull.Value);
            }
            return sqlParam;
        }

        /// <summary>
        /// Validates the request and then picks the connection. Without an active or pending
        /// transaction, it uses a fresh pooled connection that is closed after this one request.
        /// Otherwise it uses the shared sqlConnection, so that the request joins the session's
        /// transaction. A null request throws ArgumentNullException, and an empty ObjectName throws
        /// ArgumentException.
        /// </summary>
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
            // The pending-transaction test is TranParameters, which BeginTransaction sets, and not
            // just sqlTransaction. This way the first request after BeginTransaction already goes
            // to the shared connection, where beginTransactionIfNeeded opens the real transaction.
            if (this.sqlTransaction == null && (this.transactionInfo == null || this.transactionInfo.TranParameters == null))
            {
                using (var sconn = new SqlConnection(this.GetConnectionString()))
                {
                    try
                    {
                        retVal = this.executeRequestOnConnection(parameters, sconn, requestAction);
                    }
                    finally
                    {
                        // The using block disposes the connection too. The explicit Close in
                        // finally returns it to the pool even when the request throws.
                        sconn.Close();
                    }
                }
            }
            else
            {
                // The shared connection is only created here, not opened.
                // executeRequestOnConnection opens it when its state is Closed or Broken.
                if (this.sqlConnection == null)
                {
                    this.sqlConnection = new SqlConnection(this.GetConnectionString());
                }

                retVal = this.executeRequestOnConnection(parameters, this.sqlConnection, requestAction);
            }
            return retVal;
        }

        /// <summary>
        /// Prepares a stored procedure command on the given connection, adds the parameters, and
        /// opens the connection if needed. It then attaches either a per-request or the session
        /// transaction, runs the requested action, and commits the per-request transaction. The
        /// using statement keeps its own reference to the command, so setting the sqlCommand field
        /// to null in the finally blocks does not prevent disposal.
        /// </summary>
        protected virtual CYVETODataProviderReturnValue executeRequestOnConnection(CYVETODataProviderRequestParams parameters, SqlConnection sconn, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum requestAction)
        {
            CYVETODataProviderReturnValue retVal = null;
            using (sqlCommand = new SqlCommand())
            {
                try
                {
                    currentObjectName = parameters.FullObjectName;
                    sqlCommand.Connection = sconn;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // A request timeout of 0 means the provider default is used. Example:
                    // TimeoutInSec 0 with RequestTimeoutInSec 30 gives 30, while TimeoutInSec 120
                    // gives 120.
                    sqlCommand.CommandTimeout = parameters.TimeoutInSec == 0 ? this.initParameters.RequestTimeoutInSec : parameters.TimeoutInSec;
                    if (parameters != null && parameters.Parameters != null && parameters.Parameters.Count > 0)
                    {
                        foreach (var item in parameters.Parameters)
                        {
                            sqlCommand.Parameters.Add(CYVETOSqlDataProvider.GetSqlParameterFromValueOrSSWDPRequestAddParamsDefinition(item.Key, item.Value));
                        }
                    }
                    // Holds only the per-request transaction. It stays null for session
                    // transactions, so the commit and rollback below never end the shared
                    // transaction.
                    SqlTransaction tran = null;
                    try
                    {
                        // Opening happens after the parameters are added and before
                        // BeginTransaction, because SqlConnection.BeginTransaction requires an
                        // open connection.
                        if (sconn.State == ConnectionState.Closed || sconn.State == ConnectionState.Broken)
                        {
                            sconn.Open();
                        }
                        if (this.sqlTransaction == null && (this.transactionInfo == null || this.transactionInfo.TranParameters == null))
                        {
                            // Only requests whose provider command type is StoredProcedure get
                            // their own ReadUncommitted transaction. Other types, such as the
                            // SystemProcedure used for sp_attach_db in AttachDatabase, run without
                            // any transaction.
                            if (parameters.CommandType == CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedure)
                            {
                                tran = sconn.BeginTransaction(IsolationLevel.ReadUncommitted);
                                sqlCommand.Transaction = tran;
                            }
                        }
                        else
                        {
                            // Opens the session transaction on the first request after
                            // BeginTransaction, and reuses it on every later request until commit,
                            // rollback or dispose.
                            this.beginTransactionIfNeeded();
                            sqlCommand.Transaction = this.sqlTransaction;
                        }

                        // CommandText is set only after the transaction has been attached. The
                        // helper below receives the fully prepared command together with the
                        // request.
                        sqlCommand.CommandText = parameters.FullObjectName;
                        if (parameters.Parameters != null)
                        {
                            // PretransformujNaCistyDotaz runs only when the request carries a
                            // parameter collection, even an empty one. It receives the prepared
                            // command and the request.
                            CYVETOSqlDataUtils.PretransformujNaCistyDotaz(sqlCommand, parameters);
                        }

                        // getData and getRowCount read this.sqlCommand, so they depend on the
                        // field having been assigned by the using statement above. An unrecognised
                        // action runs nothing and returns null.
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

                        // Only the per-request transaction is committed here. A session
                        // transaction stays open until CommitTransaction.
                        if (tran != null)
                        {
                            tran.Commit();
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
                        }
                        catch (Exception ex2)
                        {
                            // An InvalidOperationException from Rollback, which ADO.NET raises
                            // when the transaction has already ended, is ignored. Any other
                            // rollback failure replaces the original error with a plain Exception
                            // joining both messages, separated by " | ". That new exception is not
                            // a SqlException, so the outer handler does not record the request
                            // text for it.
                            if (!(ex2 is InvalidOperationException))
                            {
                                throw new Exception(ex1.Message + " | " + ex2.Message);
                            }
                        }
                        throw;
                    }
                    finally
                    {
                        tran = null;
                        sqlCommand = null;
                        currentObjectName = null;
                    }
                }
                catch (SqlException)
                {
                    this.buildLastExecErrorRequestText(parameters);
                    throw;
                }
                finally
                {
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
                        // For a definition object, its inner Value is what gets printed. The null
                        // check below looks at both the wrapper and the inner value.
                        if (val is SSWDPRequestAddParamsDefinition) val = ((SSWDPRequestAddParamsDefinition)val).Value;
                        string str = null;
                        if (item.Value == null || item.Value == DBNull.Value || val == null || val == DBNull.Value) str += "null";
                        // Only Int32, Single, Decimal, Byte and Double are written bare. Other
                        // numeric types, such as Int64, fall through to the quoted string branch.
                        if (str == null && (val is Int32 || val is Single || val is Decimal || val is Byte || val is Double)) str += val.ToString();
                        if (str == null && val is DateTime) str += "'" + ((DateTime)val).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        if (str == null && val is Boolean) str += (bool)val ? "1" : "0";
                        if (str == null)
                        {
                            string valStr = val.ToString();
                            // The string is first cut to at most 3000 characters. Quotes that are
                            // already doubled are collapsed, and every quote is then doubled, so
                            // "it''s" and "it's" both come out as 'it''s'.
                            str += "'" + valStr.Substring(0, Math.Min(3000, valStr.Length)).Replace("''", "'").Replace("'", "''") + "'";
                            // For strings longer than 3000 characters, a note with the original
                            // length is appended after the closing quote.
                            if (valStr.Length > 3000) str += " - pro tento vypis bylo zkraceno z " + valStr.Length.ToString() + " na 3000 znaku";
                        }

                        this.lastExecErrorRequestText += str + ",";
                    }
                    this.lastExecErrorRequestText = this.lastExecErrorRequestText.Trim(new char[] { ',' });
                }
            }
            catch (Exception err)
            {
                // Any failure while formatting is appended to the text rather than thrown, so it
                // does not hide the SqlException the caller is about to rethrow.
                this.lastExecErrorRequestText += "\r\nERROR: " + err.Message;
            }
        }

        /// <summary>
        /// Fills a DataSet with every result set the current command returns, one table per result
        /// set. The parameters argument is not used, which is why the text-command path passes
        /// null.
        /// </summary>
        protected virtual CYVETODataProviderReturnValue getData(CYVETODataProviderRequestParams parameters)
        {
            SqlDataAdapter da = new SqlDataAdapter(this.sqlCommand);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return new CYVETODataProviderReturnValue(ds);
        }

        /// <summary>
        /// Counts the rows of the first result set only. Example: a procedure that returns 3 rows
        /// and then a second set of 10 rows gives 3. When the first result has no columns, as with
        /// a pure non-query, the count stays null rather than 0.
        /// </summary>
        protected virtual CYVETODataProviderReturnValue getRowCount(CYVETODataProviderRequestParams parameters)
        {
            int? count = null;
            using (SqlDataReader reader = this.sqlCommand.ExecuteReader())
            {
                if (reader.FieldCount > 0)
                {
                    count = 0;
                    // Enumerating the data reader yields one record per row of the current result
                    // set and stops at its end, without moving on to the next result set.
                    foreach (var item in reader)
                    {
                        count++;
                    }
                    // The remaining result sets are read through so that the whole batch is
                    // consumed before the reader is closed.
                    while (reader.NextResult())
                    {
                    }
                }
                reader.Close();
            }
            return new CYVETODataProviderReturnValue(count);
        }

        /// <summary>
        /// Cancels the request currently running on this provider when it matches the kill
        /// parameters, and returns whether a cancel was issued. It returns false whenever no
        /// request is in flight, because sqlCommand is null outside execution.
        /// </summary>
        public bool KillProcess(CYVETODataProviderKillProcessParams killParameters)
        {
            if (killParameters == null)
            {
                throw new Exception("parameters cannot be null");
            }

            // Unless every session is targeted, a SessionId is required, because both narrower
            // matches compare it with this provider's session.
            if (!killParameters.AllForAllSessionIds && killParameters.SessionId.IsNull)
            {
                throw new Exception("AllForAllSessionIds cannot be false and at the same time SessionId cannot be null");
            }

            bool retVal = false;
            if (this.sqlCommand != null)
            {
                // Match order: kill everything; otherwise kill everything for this session when
                // AllForSessionId is set; otherwise kill only when the trimmed, lowercased object
                // name equals the running one and the session matches. For text commands, the
                // running name is the whole command text.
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
                    // SqlCommand.Cancel asks the server to stop the command. The running request
                    // then usually ends with an exception on its own thread.
                    this.sqlCommand.Cancel();
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Only records that a transaction is wanted. The real SqlTransaction is opened later by
        /// the first request. Nested calls just increment the counter. Only the outermost call sets
        /// TranParameters (if not already set), the state and init time, and registers the provider
        /// in the server cache under the session guid. Later calls' tranParameters are ignored.
        /// </summary>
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

        /// <summary>
        /// Called only from the shared-connection branch of executeRequestOnConnection, after that
        /// method has opened sqlConnection. This is why sqlConnection can be used here without a
        /// null check.
        /// </summary>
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
                this.sqlTransaction = sqlConnection.BeginTransaction(this.getSystemIsolationLevel(this.transactionInfo.TranParameters.IsolationLevel));
                this.transactionInfo.TransactionState = CYVETOTransactionInfo.TransactionStateEnum.BeginExecuted;
                this.transactionInfo.TransactionStart = DateTime.Now;
                this.transactionRun = true;
            }
        }

        /// <summary>
        /// Only ReadUncommited maps to ReadUncommitted. Every other provider isolation level
        /// becomes ReadCommitted.
        /// </summary>
        protected virtual IsolationLevel getSystemIsolationLevel(CYVETODataProviderTranParams.CYVETOIsolationLevelEnum isolationLevel)
        {
            return (isolationLevel == CYVETODataProviderTranParams.CYVETOIsolationLevelEnum.ReadUncommited ? IsolationLevel.ReadUncommitted : IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// Commit follows the nesting counter. Example: after two BeginTransaction calls, the first
        /// Commit only lowers the counter from 2 to 1, and the second one commits, lowers it to 0,
        /// unregisters from the cache and disposes the connection. If no request ran in between,
        /// transactionRun is false and only the cleanup happens.
        /// </summary>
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
                // Since transactionRun is already false and the counter is 0 here, CYVETODispose
                // disposes the transaction and the connection without raising its warning.
                this.CYVETODispose();
            }
            else
            {
                this.transactionInfo.TransactionCout--;
            }
        }

        /// <summary>
        /// Unlike commit, a rollback at any nesting level rolls back the whole SqlTransaction at
        /// once. After an inner rollback transactionRun is false, so the outer CommitTransaction
        /// only decrements and cleans up, and nothing is committed.
        /// </summary>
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
                    // An InvalidOperationException means the transaction already ended on the
                    // server or client side, so it is ignored. The state is still marked
                    // RollbackExecuted.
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

        /// <summary>
        /// Returns false when the transaction state is inconsistent: the running flag is set with
        /// no SqlTransaction, or the counter is 0 or below. It throws in those cases only when
        /// SharedFramework.IsCYVETOEnvironment() is true. Commit and rollback carry on whatever the
        /// result is.
        /// </summary>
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

        /// <summary>
        /// Ends any session transaction. It unregisters from the cache, rolls back a transaction
        /// that is still running, and disposes the transaction and the connection. Clearing
        /// TranParameters sends later requests back to the per-request connection path. The
        /// exception for an uncommitted transaction is thrown only after all cleanup has finished,
        /// so resources are released even when it fires.
        /// </summary>
        public virtual void CYVETODispose()
        {
            if (!this.transactionInfo.SessionId.IsNull && CYVETODataProviderServerOnlyCache.Instance.ExistsCYVETODataProviderInTransactionInCollection(this.transactionInfo.SessionId, true))
            {
                CYVETODataProviderServerOnlyCache.Instance.removeCYVETODataProviderInTransactionFromCollection(this.transactionInfo.SessionId.ToGuid());
            }

            bool warningNeeded = false;
            if (this.sqlTransaction != null)
            {
                // A counter above zero means Begin calls were not matched by Commit or Rollback.
                // That alone triggers the warning, even when nothing was rolled back.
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

        /// <summary>
        /// Dispose has the same effect as CYVETODispose, including the exception it may throw when
        /// an unfinished transaction is found.
        /// </summary>
        public void Dispose()
        {
            this.CYVETODispose();
        }

        /// <summary>
        /// Reads SERVERPROPERTY through the text-command path and maps the major version to the
        /// enum. Example: "10.50.1600.1" gives major "10" and a minor starting with "5", so
        /// SqlServer2008R2. "10.0.5500.0" gives SqlServer2008. A major not listed here leaves
        /// ServerVersion at its default.
        /// </summary>
        public CYVETODataProviderServerInfo GetServerInfo()
        {
            CYVETODataProviderServerInfo retVal = new CYVETODataProviderServerInfo();
            string sqlCommand = "SELECT SERVERPROPERTY('ProductVersion') AS ProductVersion, SERVERPROPERTY('ProductLevel') AS ProductLevel, SERVERPROPERTY('Edition') AS Edition";
            CYVETODataProviderReturnValue ret = this.createConnectionAndExecuteRequest(sqlCommand, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
            DataRow dr = ret.ResultFirstRow;
            if (dr != null)
            {
                string productVersion = dr.Field<string>("ProductVersion");
                retVal.ProductLevel = dr.Field<string>("ProductLevel");
                retVal.ProductEdition = dr.Field<string>("Edition");
                if (!string.IsNullOrEmpty(productVersion))
                {
                    var productVersions = productVersion.Split(new char[] { '.' });
                    if (productVersions[0] == "7") retVal.ServerVersion = CYVETODataProviderServerInfo.ServerVersionEnum.SqlServer7;
                    if (productVersions[0] == "8") retVal.ServerVersion = CYVETODataProviderServerInfo.ServerVersionEnum.SqlServer2000;
                    else if (productVersions[0] == "9") retVal.ServerVersion = CYVETODataProviderServerInfo.ServerVersionEnum.SqlServer2005;
                    else if (productVersions[0] == "10")
                    {
                        if (productVersions.Length > 1 && productVersions[1].StartsWith("5")) retVal.ServerVersion = CYVETODataProviderServerInfo.ServerVersionEnum.SqlServer2008R2;
                        else retVal.ServerVersion = CYVETODataProviderServerInfo.ServerVersionEnum.SqlServer2008;
                    }
                    else if (productVersions[0] == "11") retVal.ServerVersion = CYVETODataProviderServerInfo.ServerVersionEnum.SqlServer2012;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Looks up the current login in syslogins. When the login is not listed there directly, it
        /// falls back to the name from suser_sname(), marks it as a Windows user, and merges the
        /// server roles of every Windows group login the user belongs to.
        /// </summary>
        public CYVETODataProviderLogin GetCurrentUser()
        {
            CYVETODataProviderLogin retVal = null;

            string sqlCommand = "SELECT * FROM [master].[sys].[syslogins] WHERE [name]=suser_sname()";
            CYVETODataProviderReturnValue ret = this.createConnectionAndExecuteRequest(sqlCommand, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
            DataRow dr = ret.ResultFirstRow;
            if (dr != null)
            {
                retVal = new CYVETODataProviderLogin();
                retVal.Sid = (byte[])dr["sid"];
                retVal.Name = dr.Field<string>("name");
                retVal.IsNTUser = dr.Field<int>("isntuser") == 1;
                retVal.ServerRoles = this.AddRole(CYVETODataProviderLogin.ServerRoleEnums.None, dr);
                retVal.Database = dr.Field<string>("dbname");
                retVal.Language = dr.Field<string>("language");
            }
            else
            {
                retVal = new CYVETODataProviderLogin();

                sqlCommand = "SELECT suser_sname() as name";
                ret = this.createConnectionAndExecuteRequest(sqlCommand, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
                // This assumes the fallback query always returns one row. Only the name comes from
                // it, and the database, language and roles come from the group rows below.
                retVal.Name = ret.ResultFirstRow.Field<string>("name");
                retVal.IsNTUser = true;

                sqlCommand = "SELECT * FROM [master].[sys].[syslogins] WHERE isntgroup=1 AND IS_MEMBER([name])=1";
                ret = this.createConnectionAndExecuteRequest(sqlCommand, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
                DataTable dt = ret.ResultTable;
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            // Default database and language are taken from the first matching
                            // group row only. The roles are combined across all matching rows.
                            retVal.Database = dt.Rows[i].Field<string>("dbname");
                            retVal.Language = dt.Rows[i].Field<string>("language");
                        }
                        retVal.ServerRoles = this.AddRole(retVal.ServerRoles, dt.Rows[i]);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// ORs one flag into the result for each role column whose value is 1, starting from the
        /// flags passed in. Calling it once per group row therefore builds the union of all those
        /// roles.
        /// </summary>
        private CYVETODataProviderLogin.ServerRoleEnums AddRole(CYVETODataProviderLogin.ServerRoleEnums oldrole, DataRow oRow)
        {
            CYVETODataProviderLogin.ServerRoleEnums newrole = oldrole;
            if (oRow.Field<int>("bulkadmin") == 1) newrole |= CYVETODataProviderLogin.ServerRoleEnums.BulkAdmin;
            if (oRow.Field<int>("dbcreator") == 1) newrole |= CYVETODataProviderLogin.ServerRoleEnums.DBCreator;
            if (oRow.Field<int>("diskadmin") == 1) newrole |= CYVETODataProviderLogin.ServerRoleEnums.DiskAdmin;
            if (oRow.Field<int>("processadmin") == 1) newrole |= CYVETODataProviderLogin.ServerRoleEnums.ProcessAdmin;
            if (oRow.Field<int>("securityadmin") == 1) newrole |= CYVETODataProviderLogin.ServerRoleEnums.SecurityAdmin;
            if (oRow.Field<int>("serveradmin") == 1) newrole |= CYVETODataProviderLogin.ServerRoleEnums.ServerAdmin;
            if (oRow.Field<int>("setupadmin") == 1) newrole |= CYVETODataProviderLogin.ServerRoleEnums.SetupAdmin;
            if (oRow.Field<int>("sysadmin") == 1) newrole |= CYVETODataProviderLogin.ServerRoleEnums.SysAdmin;

            return newrole;
        }

        /// <summary>
        /// Runs the command through xp_cmdshell inside a text batch. Single quotes are doubled so
        /// the command stays a single string literal. The output lines go into a temp table. On a
        /// non-zero return code they are concatenated into ErrorMessage, and the batch returns
        /// ErrorMessage and ReturnCode as one row.
        /// </summary>
        public CYVETODataProviderResultValue RunCMDCommand(string command)
        {
            CYVETODataProviderReturnValue ret = this.createConnectionAndExecuteRequest(@"DECLARE @cmdline VARCHAR(8000),
        @ReturnCode INT, 
        @ErrorMessage varchar(2000)
 
        --Command to execute
        SELECT @cmdline = '" + (command ?? "").Replace("'", "''") + @"'
 
        -- Initialize variable
        SELECT @ErrorMessage = ''
 
        --Create temp table to hold result
        CREATE TABLE #temp (SomeCol VARCHAR(500))
 
        --dump result into temp table
        INSERT #temp EXEC @ReturnCode = master.dbo.xp_cmdshell @cmdline
 
        -- If we have an error populate variable
        IF @ReturnCode <> 0
            SELECT @ErrorMessage = @ErrorMessage + SomeCol FROM #temp WHERE SomeCol IS NOT NULL
        -- Look how 'green' we are
        DROP TABLE #temp

        --Display error message and return code
        SELECT @ErrorMessage as ErrorMessage  ,@ReturnCode as ReturnCode",
        CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
            CYVETODataProviderResultValue retVal = new CYVETODataProviderResultValue();
            // Success depends only on the return code being 0. For a successful command the output
            // lines are never returned.
            retVal.Success = ret.ResultFirstRow.Field<int>("ReturnCode") == 0;
            if (!retVal.Success)
            {
                retVal.ErrorMessage = ret.ResultFirstRow.Field<string>("ErrorMessage");
            }
            return retVal;
        }

        /// <summary>
        /// Lists the physical files of a database and sorts them by extension: .mdf goes to
        /// masterFile, .ldf to logFile, and anything else to dataFiles. If several files share an
        /// extension, the last row read wins. Query errors are caught and returned in the result;
        /// only an empty name throws.
        /// </summary>
        public CYVETODataProviderResultValue GetPhysicalFiles(string databaseName, out string masterFile, out string logFile, out List<string> dataFiles)
        {
            if (string.IsNullOrEmpty(databaseName))
            {
                throw new ArgumentNullException("databaseName");
            }

            CYVETODataProviderResultValue retVal = new CYVETODataProviderResultValue();
            masterFile = null;
            logFile = null;
            dataFiles = new List<string>();

            try
            {
                // The LEFT JOIN gives a row with null physical_name for a database without file
                // entries, and that row is skipped below. An unknown database gives no rows, so
                // the result is Success with null outputs.
                string sqlCommand = "SELECT m.[type], m.[name], m.[physical_name] FROM [master].[sys].[databases] d WITH (NOLOCK) LEFT JOIN [master].[sys].[master_files] m  WITH (NOLOCK) ON m.database_id=d.database_id WHERE d.[name]='" + databaseName.Replace("'", "''") + "'";
                CYVETODataProviderReturnValue ret = this.createConnectionAndExecuteRequest(sqlCommand, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
                DataTable dt = ret.ResultTable;
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        var physicalName = dr.Field<string>("physical_name");
                        if (!string.IsNullOrEmpty(physicalName))
                        {
                            var ext = Path.GetExtension(physicalName);
                            if (ext.ToUpper() == ".MDF")
                            {
                                masterFile = physicalName;
                            }
                            else if (ext.ToUpper() == ".LDF")
                            {
                                logFile = physicalName;
                            }
                            else
                            {
                                dataFiles.Add(physicalName);
                            }
                        }
                    }
                }
                retVal.Success = true;
            }
            catch (Exception ex)
            {
                retVal.Success = false;
                retVal.ErrorMessage = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Ends every session connected to the named database, one KILL per spid, all on the shared
        /// connection. The first failing KILL stops the loop and is reported as Success false.
        /// Sessions already killed stay killed.
        /// </summary>
        public CYVETODataProviderResultValue KillProcesses(string databaseName)
        {
            if (string.IsNullOrEmpty(databaseName))
            {
                throw new ArgumentNullException("databaseName");
            }

            CYVETODataProviderResultValue retVal = new CYVETODataProviderResultValue();

            try
            {
                string sqlCommand = "SELECT [spid] FROM [master]..[sysprocesses] p WITH (NOLOCK) LEFT JOIN [master].[sys].[databases] d WITH (NOLOCK) on (d.[database_id] = p.[dbid]) WHERE d.[name]='" + databaseName.Replace("'", "''") + "'";
                CYVETODataProviderReturnValue ret = this.createConnectionAndExecuteRequest(sqlCommand, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
                DataTable dt = ret.ResultTable;
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // spid is read as smallint, so the Field call asks for short. Any other
                        // column type would throw and be reported through the result.
                        short spid = dr.Field<short>("spid");
                        this.createConnectionAndExecuteRequest("EXEC('KILL " + spid.ToString() + "');", CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery);
                    }
                }
                retVal.Success = true;
            }
            catch (Exception ex)
            {
                retVal.Success = false;
                retVal.ErrorMessage = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Detaches the named database with sp_detach_db, passing the name as a quoted literal with
        /// single quotes doubled. Any error is returned in the result instead of being thrown.
        /// </summary>
        public CYVETODataProviderResultValue DetachDatabase(string databaseName)
        {
            if (string.IsNullOrEmpty(databaseName))
            {
                throw new ArgumentNullException("databaseName");
            }

            CYVETODataProviderResultValue retVal = new CYVETODataProviderResultValue();

            try
            {
                string sqlCommand = "EXEC sp_detach_db @dbname='" + databaseName.Replace("'", "''") + "';";
                this.createConnectionAndExecuteRequest(sqlCommand, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery);
                retVal.Success = true;
            }
            catch (Exception ex)
            {
                retVal.Success = false;
                retVal.ErrorMessage = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Attaches a database from its files. When the detected server version is above
        /// SqlServer2012 it uses CREATE DATABASE … FOR ATTACH with only the .mdf. Otherwise it
        /// calls sp_attach_db with every file. Errors, including those from GetServerInfo, are
        /// returned in the result rather than thrown.
        /// </summary>
        public CYVETODataProviderResultValue AttachDatabase(string name, string mdf, string ldf, List<string> ndfs)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            if (string.IsNullOrEmpty(mdf))
            {
                throw new ArgumentNullException("mdf");
            }

            if (string.IsNullOrEmpty(ldf))
            {
                throw new ArgumentNullException("ldf");
            }

            CYVETODataProviderResultValue retVal = new CYVETODataProviderResultValue();

            try
            {
                bool useCreateForAttach = false;
                CYVETODataProviderServerInfo serverInfo = this.GetServerInfo();
                if (serverInfo != null && serverInfo.ServerVersion > CYVETODataProviderServerInfo.ServerVersionEnum.SqlServer2012)
                {
                    useCreateForAttach = true;
                }

                string command;

                if (useCreateForAttach)
                {
                    // Square brackets in the name are escaped by doubling ']', and quotes in the
                    // file path by doubling '\''. Only the .mdf is named in this branch, so the
                    // ldf and ndfs arguments are not used.
                    command = "CREATE DATABASE [" + name.Replace("]", "]]") + "] ON (FILENAME = '" + mdf.Replace("'", "''") + "') FOR ATTACH ;";
                    this.createConnectionAndExecuteRequest(command, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery);
                }
                else
                {
                    CYVETODataProviderRequestParams reqParams = new CYVETODataProviderRequestParams();
                    // With the SystemProcedure command type, this call runs without the
                    // per-request ReadUncommitted transaction that stored procedure requests get
                    // in executeRequestOnConnection.
                    reqParams.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.SystemProcedure;
                    reqParams.ObjectName = "sp_attach_db";
                    reqParams.Parameters = new CYVETODataProviderRequestAdditionalParams();
                    reqParams.Parameters.Add("dbname", name);
                    reqParams.Parameters.Add("filename1", mdf);
                    reqParams.Parameters.Add("filename2", ldf);
                    // Extra data files are numbered after the .mdf and .ldf. Example: two entries
                    // in ndfs become filename3 and filename4. A null ndfs list throws inside the
                    // try block and ends up in the result.
                    for (int i = 0; i < ndfs.Count; i++)
                    {
                        reqParams.Parameters.Add("filename" + (i + 3).ToString(), ndfs[i]);
                    }
                    this.ExecuteNonQuery(reqParams);
                }

                retVal.Success = true;
            }
            catch (Exception ex)
            {
                retVal.Success = false;
                retVal.ErrorMessage = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Runs a raw text batch on the shared connection, which is created lazily and never closed
        /// here. The batch joins the session SqlTransaction when one already exists, but never
        /// starts one. It uses the provider's request timeout and records the whole command as the
        /// error text on a SqlException.
        /// </summary>
        private CYVETODataProviderReturnValue createConnectionAndExecuteRequest(string command, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum requestAction)
        {
            if (string.IsNullOrEmpty(command))
            {
                throw new ArgumentNullException("command");
            }

            CYVETODataProviderReturnValue retVal = null;
            if (this.sqlConnection == null)
            {
                this.sqlConnection = new SqlConnection(this.GetConnectionString());
            }
            using (this.sqlCommand = new SqlCommand())
            {
                try
                {
                    currentObjectName = command;
                    this.sqlCommand.Connection = this.sqlConnection;
                    this.sqlCommand.CommandType = CommandType.Text;
                    this.sqlCommand.CommandTimeout = initParameters.RequestTimeoutInSec;
                    if (this.sqlConnection.State == ConnectionState.Closed || this.sqlConnection.State == ConnectionState.Broken)
                    {
                        this.sqlConnection.Open();
                    }
                    if (this.sqlTransaction != null)
                    {
                        this.sqlCommand.Transaction = this.sqlTransaction;
                    }

                    this.sqlCommand.CommandText = command;

                    switch (requestAction)
                    {
                        case CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData:
                            // There is no request object on this path, so null is passed. getData
                            // and getRowCount only use the command stored in this.sqlCommand.
                            retVal = this.getData(null);
                            break;
                        case CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetRowsCount:
                            retVal = this.getRowCount(null);
                            break;
                        case CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery:
                            this.sqlCommand.ExecuteNonQuery();
                            break;
                        default:
                            break;
                    }
                }
                catch (SqlException)
                {
                    this.lastExecErrorRequestText = command;
                    throw;
                }
                finally
                {
                    sqlCommand = null;
                    currentObjectName = null;
                }
            }
            return retVal;
        }
    }
}
