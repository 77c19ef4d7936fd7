/*
 * Describes how to reach one database: server, database, provider kind, authentication choice,
 * timeouts and SQL connection-pool limits, with alias and credentials inherited from the base. The
 * constructor gives every setting a default, so a new object holds usable values before any are
 * set. ID normalizes server and database into a lowercase "server/database" key through the static
 * GetCYVETOProviderIdentifier, which callers can also use without an instance. Passwords are
 * encrypted in the ConnectionStorage mode.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Security.Principal;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    /// <summary>
    /// Use for passing all neccessery connection parameters
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Server = {DBServerName}, Database = {DBName} [{CYVETODataProviderType}]")]
    public class CYVETODataProviderConnectionParams
        :CYVETODataProviderActionParamsBase
    {
        /// <summary>
        /// Null and also empty arguments throw ArgumentNullException. Both parts are trimmed and
        /// lowercased, so the key ignores case and outer spaces: (" Srv01 ", "Sales") gives
        /// "srv01/sales". Whitespace-only names pass the check and yield an empty part.
        /// </summary>
        public static string GetCYVETOProviderIdentifier(string dbServerName, string dbName)
        {
            if (string.IsNullOrEmpty(dbServerName))
                throw new ArgumentNullException("dbServerName");

            if (string.IsNullOrEmpty(dbName))
                throw new ArgumentNullException("dbName");

            return (dbServerName.Trim().ToLower() + "/" + dbName.Trim().ToLower());
        }


        /// <summary>
        /// Computed from DBServerName and DBName on every read, so it throws until both are set.
        /// XmlIgnore keeps it out of XML.
        /// </summary>
        [XmlIgnore]
        public override string ID
        {
            get 
            {
                return GetCYVETOProviderIdentifier(this.DBServerName, this.DBName);
            }
        }

        /// <summary>
        /// Built on each read. Null names show as empty text, and set ones give, for example,
        /// "DBServerName=srv and DBName=db".
        /// </summary>
        public override string Description
        {
            get 
            { 
               return ("DBServerName=" + DBServerName + " and DBName=" + DBName);
            }
        }


        /// <summary>
        /// Values are distinct powers of two except SqlConnection, an alias with the same value 1
        /// as MSSQLServer, so either name matches the same setting.
        /// </summary>
        public enum CYVETODataProviderTypeEnum
        {
            /// <summary>
            /// For Microsoft SQL Server
            /// </summary>
            MSSQLServer = 1,
            Oracle = 2,
            XMLFile = 4,
            SqlConnection = MSSQLServer,
            /// <summary>
            /// PostgreSQL (stand-in provider CYVETO.StandIn.PostgreSql.PgSqlDataProvider)
            /// </summary>
            PostgreSQL = 8,
        }

        private CYVETODataProviderTypeEnum cyvetoDataProviderType;

        public CYVETODataProviderTypeEnum CYVETODataProviderType
        {
            get { return cyvetoDataProviderType; }
            set { cyvetoDataProviderType = value; }
        }

        private bool useWindowsAuthentication;

        public bool UseWindowsAuthentication
        {
            get { return useWindowsAuthentication; }
            set { useWindowsAuthentication = value; }
        }


        private int requestTimeoutInSec;

        public int RequestTimeoutInSec
        {
            get { return requestTimeoutInSec; }
            set { requestTimeoutInSec = value; }
        }

        private int connectionTimeoutInSec;

        public int ConnectionTimeoutInSec
        {
            get { return connectionTimeoutInSec; }
            set { connectionTimeoutInSec = value; }
        }

        private int connectionLifeTimeInSec;

        public int ConnectionLifeTimeInSec
        {
            get { return connectionLifeTimeInSec; }
            set { connectionLifeTimeInSec = value; }
        }

        private int minSqlConnPoolSize;

        public int MinSqlConnPoolSize
        {
            get { return minSqlConnPoolSize; }
            set { minSqlConnPoolSize = value; }
        }

        private int maxSqlConnPoolSize;

        public int MaxSqlConnPoolSize
        {
            get { return maxSqlConnPoolSize; }
            set { maxSqlConnPoolSize = value; }
        }

        private bool connectionReset;

        public bool ConnectionReset
        {
            get { return connectionReset; }
            set { connectionReset = value; }
        }

        private string dbDataProviderName;

        public string DBDataProviderName
        {
            get { return dbDataProviderName; }
            set { dbDataProviderName = value; }
        }


        /// <summary>
        /// Defaults are MSSQLServer, no Windows authentication, a 1200 s request timeout and a 60 s
        /// connection timeout, lifetime 0, a pool of 0 to 500, reset on, provider name
        /// "CYVETODataProvider", and both trailing flags off.
        /// </summary>
        public CYVETODataProviderConnectionParams()
        {
            CYVETODataProviderType = CYVETODataProviderTypeEnum.MSSQLServer;
            UseWindowsAuthentication = false;
            RequestTimeoutInSec = 1200;

            ConnectionTimeoutInSec = 60;
            ConnectionLifeTimeInSec = 0;
            MinSqlConnPoolSize = 0;
            MaxSqlConnPoolSize = 500;
            ConnectionReset = true;
            DBDataProviderName = "CYVETODataProvider";
            StateServer = false;

            UseForNonLoggedUsers = false;
        }


        private bool stateServer;

        public bool StateServer
        {
            get { return stateServer; }
            set { stateServer = value; }
        }

        private bool useForNonLoggedUsers;

        public bool UseForNonLoggedUsers
        {
            get { return useForNonLoggedUsers; }
            set { useForNonLoggedUsers = value; }
        }

        /// <summary>
        /// ConnectionStorage keeps connection passwords in a different Cipher mode from auto-login
        /// entries.
        /// </summary>
        protected override Cipher.DeCryptQueryTypeEnum deCryptQueryType
        {
            get
            {
                return Cipher.DeCryptQueryTypeEnum.ConnectionStorage;
            }
        }


    }
}
