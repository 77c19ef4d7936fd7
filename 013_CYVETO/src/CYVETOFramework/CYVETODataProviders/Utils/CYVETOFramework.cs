/*
 * Serializable data holders for the data-provider layer: three string results, the connection
 * description of a session, and a container that wraps that description together with a slot for
 * an SQL command text.
 */
using System;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using System.Xml.Serialization;
using CYVETO.Sys;
using System.Security.Cryptography;
using System.Security;



namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{ 
    /// <summary>
    /// Three result values kept as strings; each stays null until a caller assigns it.
    /// </summary>
    [Serializable]
    public class GetDateAndDecimalInStringFromDataStoreReturnValue
    {
        public string Date1 = null;
        public string Date2 = null;
        public string Number = null;
    }

    [Serializable]
    public class SessionConnectPublicInfo
    {
        public string DBServerName = null;

        public string DBName = null;
         public bool UseSettingsForNonLoggedUsers = false;           
        
        public bool StateServer = false;        

        /// <summary>
        /// When stateServer is true, dbServerName and dbName are ignored and both name fields stay
        /// null; the two flags are stored either way.
        /// </summary>
        public SessionConnectPublicInfo(string dbServerName, string dbName, bool stateServer = false, bool useSettingsForNonLoggedUsers = false)
        {           
            StateServer = stateServer;
            UseSettingsForNonLoggedUsers = useSettingsForNonLoggedUsers;
            if (!stateServer)
            {
                DBServerName = dbServerName;                
                DBName = dbName;
            }
        }

    }

    [Serializable]
    public class SessionConnectInfoContainer
    {
        public SessionConnectPublicInfo SessionConnectInfoObject = null;        
        public string LastExecErrorSqlCommand = null;

        public SessionConnectInfoContainer(SessionConnectPublicInfo sessionConnectInfoObject)
        {
            SessionConnectInfoObject = sessionConnectInfoObject;
        }

    }       

}
