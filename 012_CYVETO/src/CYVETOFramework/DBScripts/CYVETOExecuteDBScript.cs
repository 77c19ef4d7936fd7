/*
 * Runs a SQL script with SQL Server authentication. The script is split into batches at lines that
 * read "go", and each batch is executed as its own command on one connection, optionally inside
 * one ReadCommitted transaction. Exec resets and then fills three fields read back through
 * ExecException and Protocol: a text log, the caught exception, and the first server error
 * captured by the info-message handler. Because the connection routes user errors to that handler,
 * Exec checks the field after each batch and raises it as an exception, which triggers a rollback
 * when a transaction is open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace CYVETO.CYVETOFramework.DBScripts
{
    public class CYVETOExecuteDBScript
    {
        private string userName = null;
        private string password = null;
        private string serverName = null;
        private string dbName = null;

        private Exception execException = null;
        private string protocol = null;
        private SqlError sqlError = null;

        /// <summary>
        /// The password may be omitted, and getConnectionString then sends it as an empty string.
        /// </summary>
        public CYVETOExecuteDBScript(string serverName, string dbName, string userName, string password = null)
        {
            if (String.IsNullOrEmpty(userName))
                throw (new Exception("userName cannot be null"));
            if (String.IsNullOrEmpty(userName))
                throw (new Exception("serverName cannot be null"));
            if (String.IsNullOrEmpty(userName))
                throw (new Exception("dbName cannot be null"));

            this.serverName = serverName;
            this.dbName = dbName;
            this.userName = userName;
            this.password = password;
        }

        public string UserName
        {
            get { return userName; }
        }
        public string Password
        {
            get { return password; }
        }
        public string ServerName
        {
            get { return serverName; }
        }
        public string DBName
        {
            get { return dbName; }
        }

        /// <summary>
        /// Builds a SQL-login connection string with IntegratedSecurity off. timeOut becomes the
        /// connect timeout in seconds, and null fields become empty strings.
        /// </summary>
        private string getConnectionString(int timeOut = 600)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.IntegratedSecurity = false;
            builder.ApplicationName = "CYVETOExecuteDBScript";
            builder.DataSource = serverName ?? "";
            builder.InitialCatalog = dbName ?? "";
            builder.UserID = userName ?? "";
            builder.Password = password ?? "";
            builder.ConnectTimeout = timeOut;
            return builder.ConnectionString;
        }

        /// <summary>
        /// Returns true only if every batch ran, the commit succeeded when requested, and no server
        /// error was recorded. Exceptions are caught and logged, and Exec then returns false
        /// instead of rethrowing.
        /// </summary>
        public bool Exec(string sqlScript, bool beginTransaction, int timeOut = 600)
        {
            bool ret = false;

            try
            {
                sqlError = null;
                protocol = null;
                execException = null;

                string task = null;

                List<string> tasks = new List<string>();
                string[] lines = sqlScript.Split('\n');
                foreach (string line in lines)
                {
                    // The separator test lower-cases and trims the line after comment removal, so
                    // "GO" and " Go " both split the script. The separator line itself is never
                    // sent to the server.
                    if (CYVETO.Sys.SharedFramework.RemoveAllSQLComments(line.ToLower(), false).Trim() == "go")
                    {
                        // Blank text between consecutive separators is dropped, so "go" on two
                        // lines in a row adds no empty batch.
                        if (task != null && !String.IsNullOrEmpty(task.Trim()))
                        {
                            tasks.Add(task);
                            task = null;
                        }
                    }
                    else
                        task += line + "\n";
                }
                // The text after the last separator becomes the final batch, or the only one if
                // the script has no separator.
                if (task != null && !String.IsNullOrEmpty(task.Trim()))
                    tasks.Add(task);

                protocol = "\r\n" + DateTime.Now.ToString() + " - spuštění skriptu - počet dílčích skriptů: " + tasks.Count + "\r\n\r\n";

                if (tasks.Count > 0)
                {
                    SqlConnection conn = new SqlConnection(getConnectionString(timeOut));
                    // With FireInfoMessageEventOnUserErrors, errors of severity 16 or lower arrive
                    // in conn_InfoMessage instead of being thrown by ExecuteNonQuery. That is why
                    // sqlError is checked after each batch.
                    conn.FireInfoMessageEventOnUserErrors = true;
                    try
                    {
                        conn.InfoMessage += conn_InfoMessage;
                        conn.Open();
                        SqlTransaction trans = null;
                        if (beginTransaction) trans = conn.BeginTransaction(IsolationLevel.ReadCommitted);
                        try
                        {
                            int cislo = 1;
                            foreach (string tsk in tasks)
                            {
                                if (tsk != null && !String.IsNullOrEmpty(tsk.Trim()))
                                {
                                    SqlCommand command = new SqlCommand(tsk, conn, trans);
                                    command.CommandTimeout = timeOut;
                                    command.CommandType = CommandType.Text;
                                    command.ExecuteNonQuery();
                                    cislo += 1;

                                    if (sqlError != null)
                                        throw new Exception(sqlError.Message + (sqlError.Message.EndsWith(".") ? "" : ",") + " Class: " + sqlError.Class + ", LineNumber: " + sqlError.LineNumber + ", Number: " + sqlError.Number);
                                }
                            }

                            if (beginTransaction) trans.Commit();
                            ret = true;
                        }
                        catch
                        {
                            // Rolls back every batch already run, then rethrows to the outer
                            // catch, which logs the error and sets the result to false.
                            if (beginTransaction) trans.Rollback();
                            throw;
                        }
                    }
                    finally
                    {
                        // The handler is detached after closing, so a reused instance never
                        // collects messages from an old connection.
                        conn.Close();
                        conn.InfoMessage -= conn_InfoMessage;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;

                execException = ex;

                this.protocol += "\r\n" + DateTime.Now.ToString() + " - ERROR: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n";
            }

            protocol += "\r\n" + DateTime.Now.ToString() + " - konec skriptu\r\n";

            // A server error captured by the handler forces false even after a successful commit.
            return ret && sqlError == null;
        }

        public Exception ExecException
        {
            get { return execException; }
        }
        public string Protocol
        {
            get { return protocol; }
        }

        /// <summary>
        /// Keeps the first error in the event with a non-zero class and number. The text of every
        /// message, informational or error, is appended to the log.
        /// </summary>
        void conn_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            if (e.Errors != null && e.Errors.Count > 0)
            {
                foreach (SqlError sqle in e.Errors)
                {
                    if (sqle.Class > 0 && sqle.Number > 0)
                    {
                        sqlError = sqle;
                        break;
                    }
                }
            }
            protocol += e.Message + "\r\n";
        }
    }
}
