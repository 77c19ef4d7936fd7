/*
 * Holds database connection settings keyed by server and database name, stored in
 * CYVETODb.config.xml under the application path. Loading adds a check that at most one entry is
 * marked as state server and at most one is marked for non-logged-in users, and the lookup helpers
 * return the first such entry. A one-time conversion in the constructor turns a legacy
 * CYVETODbConfig.xml into the new format and writes it before the base class loads it. GetDBNames
 * gives a public view of all entries keyed by alias.
 */
using System;
using System.IO;
using CYVETO;
using CYVETO.Sys;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    /// <summary>
    /// Kolekce definuje vsechny CYVETODataProvider linky (CYVETODb.config.xml).
    /// </summary>
    public class CYVETODataProvidersConnectionParamsCollection : CYVETODataProvidersActionParamsCollectionBase<CYVETODataProviderConnectionParams>
    {
        public CYVETODataProvidersConnectionParamsCollection(string configFileName = null)
            : base(configFileName)
        {
        }

        protected override string _configFileName
        {
            get
            {
                return Path.Combine(SharedFramework.GetAppPath(), "CYVETODb.config.xml");
            }
        }

        public override void LoadFromXml()
        {
            // The base load has already replaced the entries and raised the config-changed event
            // before this validation runs.
            base.LoadFromXml();

            if (dicCYVETODataProviderActionParams.Count > 0)
            {
                // Counts the entries flagged for each role. The two flags are independent, so one
                // entry may carry both.
                byte numStateServerDB = 0;
                byte numUseForNonLoggedUsers = 0;

                // test na 0, nebo 1 stateServer 
                foreach (var key in dicCYVETODataProviderActionParams)
                {
                    if (key.Value.StateServer)
                        numStateServerDB++;

                    if (key.Value.UseForNonLoggedUsers)
                        numUseForNonLoggedUsers++;
                }

                if ((numStateServerDB > 1) || (numUseForNonLoggedUsers > 1))
                {
                    // Clearing before throwing leaves no entries at all. On a watcher-triggered
                    // reload the base handler swallows the exception, so the collection stays
                    // empty until a valid file is loaded.
                    Clear();
                    throw new Exception("Settings for stateServer (" + numStateServerDB + "x) or useForNonLoggedUsers (" + numUseForNonLoggedUsers + ") are defined multiple times in config file.");
                }
            }
        }

        public CYVETODataProviderConnectionParams Get(string dbServerName, string dbName)
        {
            return get(null, dbServerName, dbName);
        }

        public void Remove(string dbServerName, string dbName)
        {
            remove(null, dbServerName, dbName);
        }

        public bool Exists(string dbServerName, string dbName)
        {
            return exists(null, dbServerName, dbName);
        }

        /// <summary>
        /// The alias argument is ignored; the key comes from server and database only.
        /// </summary>
        protected override string getDictionaryKey(string alias, string dbServerName, string dbName)
        {
            return CYVETODataProviderConnectionParams.GetCYVETOProviderIdentifier(dbServerName, dbName);
        }

        /// <summary>
        /// Test, zda existuje zaznam urceny pro stateServer.
        /// </summary>
        /// <returns>Nalezene nastaveni nebo null.</returns>
        public CYVETODataProviderConnectionParams GetStateServerSettings()
        {
            // Returns the first flagged entry in list order, or null. After LoadFromXml succeeds,
            // at most one entry carries this flag.
            CYVETODataProviderConnectionParams result = null;
            if (dicCYVETODataProviderActionParams.Count > 0)
            {
                foreach (var key in dicCYVETODataProviderActionParams)
                {
                    if (key.Value.StateServer)
                    {
                        result = key.Value;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Test, zda existuje zaznam urceny pro nepihlaseneho uzivatele.
        /// </summary>
        /// <returns>Nalezene nastaveni nebo null.</returns>
        public CYVETODataProviderConnectionParams GetNonLoggedUsersSettings()
        {
            // Same search as GetStateServerSettings, applied to the non-logged-in flag.
            CYVETODataProviderConnectionParams result = null;
            if (dicCYVETODataProviderActionParams.Count > 0)
            {
                foreach (var key in dicCYVETODataProviderActionParams)
                {
                    if (key.Value.UseForNonLoggedUsers)
                    {
                        result = key.Value;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Vraci seznam DB pokud existuji.
        /// </summary>
        /// <returns>Kolekce informaci o DB nebo null</returns>
        public SessionConnectInfoCollection GetDBNames()
        {
            SessionConnectInfoCollection result = null;

            // Returns null, not an empty collection, when nothing is configured.
            if (dicCYVETODataProviderActionParams.Count > 0)
            {
                result = new SessionConnectInfoCollection();
                foreach (var key in dicCYVETODataProviderActionParams)
                {
                    // Entries here are keyed by Alias, not by the dictionary key, and carry only
                    // server, database and the two role flags, with no credentials.
                    result.Add(key.Value.Alias, new SessionConnectPublicInfo(key.Value.DBServerName, key.Value.DBName, key.Value.StateServer, key.Value.UseForNonLoggedUsers));
                }
            }
            return result;
        }

        protected override void convertOldConfig()
        {
            convertDBConfig();
        }

        /// <summary>
        /// Initialized before the base constructor calls convertOldConfig, so conversion runs once
        /// per instance.
        /// </summary>
        private bool convertDBConfig_virgin = true;

        private void convertDBConfig()
        {
            if (convertDBConfig_virgin)
            {
                convertDBConfig_virgin = false;

                // smazat filenameExtension, pokud existuje a je to nova verze; otevrit starou verzi; pokud existuje nova, nedelat nic; jinak prepsat
                if (File.Exists(ConfigFileName))
                {
                    FileInfo novaVerzeInfo = new FileInfo(ConfigFileName);
                    // Deletes a new-format file created before the fixed cutoff, so it can be
                    // regenerated from a legacy file.
                    if (novaVerzeInfo.CreationTime < new DateTime(2010, 5, 20))
                        novaVerzeInfo.Delete();
                }

                // The legacy path comes from replacing the file name. If the path does not contain
                // CYVETODb.config.xml, the replacement changes nothing and conversion is skipped.
                if (!File.Exists(ConfigFileName) && File.Exists(ConfigFileName.Replace("CYVETODb.config.xml", "CYVETODbConfig.xml")))
                {
                    CYVETO.DBCore.DbSvr.ConfigObjContainer oldConfigCollection = new CYVETO.DBCore.DbSvr.ConfigObjContainer();

                    CYVETO.DBCore.DbSvr.DBConfig dBConfig = new CYVETO.DBCore.DbSvr.DBConfig(oldConfigCollection);
                    dBConfig.ConfigFileName = ConfigFileName.Replace("CYVETODb.config.xml", "CYVETODbConfig.xml");
                    dBConfig.Read();
                    oldConfigCollection = dBConfig.ConfigCollection;

                    Clear();
                    // zkonvertovat config
                    foreach (CYVETO.DBCore.DbSvr.Config oldConfig in oldConfigCollection.ConfigList)
                    {
                        var newDBParams = new CYVETODataProviderConnectionParams();
                        newDBParams.Alias = oldConfig.DBAlias;
                        newDBParams.ConnectionReset = oldConfig.ConnReset;
                        newDBParams.CryptedPassword = oldConfig.CryptedPassword;

                        var x = newDBParams.Password;

                        newDBParams.DBName = oldConfig.DBName;
                        newDBParams.DBServerName = oldConfig.DBServer;
                        newDBParams.UserName = oldConfig.UserName;
                        // These values are fixed for every converted entry and are not read from
                        // the legacy config.
                        newDBParams.CYVETODataProviderType = CYVETODataProviderConnectionParams.CYVETODataProviderTypeEnum.SqlConnection;
                        newDBParams.StateServer = oldConfig.StateServer;
                        newDBParams.DBDataProviderName = oldConfig.AppName;
                        newDBParams.ConnectionTimeoutInSec = Convert.ToInt32(oldConfig.ConnTimeOut);
                        newDBParams.RequestTimeoutInSec = Convert.ToInt32(oldConfig.CommandTimeOut);
                        newDBParams.UseForNonLoggedUsers = false;
                        newDBParams.UseWindowsAuthentication = false;

                        // Add throws if two converted entries share an ID, and that exception
                        // propagates out of the constructor.
                        Add(newDBParams);
                    }

                    // Writing creates the new file, which the base constructor then finds and
                    // loads through the overridden LoadFromXml, validation included.
                    WriteToXml();
                }
            }
        }
    }
}
