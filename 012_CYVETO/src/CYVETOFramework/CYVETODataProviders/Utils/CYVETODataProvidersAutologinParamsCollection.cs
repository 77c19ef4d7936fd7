/*
 * Keys auto-login settings by alias alone and stores them in SSWAL.config.xml under the
 * application path. On construction it converts a legacy SSWALConfig.xml found beside that path
 * into the new format and writes it out, so the base constructor then loads the converted file.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using CYVETO;
using CYVETO.Sys;
using CYVETO.Sys.Obj;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    public class CYVETODataProvidersAutologinParamsCollection : CYVETODataProvidersActionParamsCollectionBase<CYVETODataProviderAutoLoginParams>
    {
        public CYVETODataProvidersAutologinParamsCollection(string configFileName = null) : base(configFileName)
        {
        }

		protected override string _configFileName
		{
			get
			{
                return Path.Combine(SharedFramework.GetAppPath(), "SSWAL.config.xml");
			}
		}

        public CYVETODataProviderAutoLoginParams Get(string alias)
        {
            return get(alias, null, null);
        }

        public void Remove(string alias)
        {
            remove(alias, null, null);
        }

        public bool Exists(string alias)
        {
            return exists(alias, null, null);
        }

        /// <summary>
        /// Server and database are ignored, so each alias must be unique.
        /// </summary>
        protected override string getDictionaryKey(string alias, string dbServerName, string dbName)
        {
            return alias;
        }

        protected override void convertOldConfig()
        {
            convertALConfig();
        }

        /// <summary>
        /// Initialized before the base constructor runs, which is where convertOldConfig is first
        /// called, so it is already true at that point and conversion runs once per instance.
        /// </summary>
        private bool convertALConfig_virgin = true;

        private void convertALConfig()
        {
            if (convertALConfig_virgin)
            {
                convertALConfig_virgin = false;

                // smazat filenameExtension, pokud existuje a je to nova verze; otevrit starou verzi; pokud existuje nova, nedelat nic; jinak prepsat
                if (File.Exists(ConfigFileName))
                {
                    FileInfo novaVerzeInfo = new FileInfo(ConfigFileName);
                    // A new-format file created before the fixed cutoff is deleted, so it can be
                    // rebuilt from the legacy file if that file exists.
                    if (novaVerzeInfo.CreationTime < new DateTime(2010, 5, 20))
                        novaVerzeInfo.Delete();
                }

                // The legacy name is derived by text replacement. A caller-supplied path that does
                // not contain SSWAL.config.xml maps to itself, so no conversion happens.
                if (!File.Exists(ConfigFileName) && File.Exists(ConfigFileName.Replace("SSWAL.config.xml", "SSWALConfig.xml")))
                {
                    ConfigALContainer alContainer = new ConfigALContainer();

                    ALConfig aLConfig = new ALConfig(alContainer);
                    aLConfig.ConfigFileName = ConfigFileName.Replace("SSWAL.config.xml", "SSWALConfig.xml");
                    aLConfig.Read();
                    alContainer = aLConfig.ConfigCollection;

                    Clear();

                    // zkonvertovat config
                    foreach (Config oldConfig in alContainer.ConfigList)
                    {
                        var newAutoLoginParams = new CYVETODataProviderAutoLoginParams();
                        newAutoLoginParams.Alias = oldConfig.UserAlias;
                        // The stored ciphertext is copied as is, without being decrypted.
                        newAutoLoginParams.CryptedPassword = oldConfig.CryptedPassword;
                        newAutoLoginParams.DBName = oldConfig.DBName;
                        newAutoLoginParams.DBServerName = oldConfig.DBServer;
                        newAutoLoginParams.UserName = oldConfig.UserName;
                        Add(newAutoLoginParams);
                    }

                    // Writing here creates the new file, so the base constructor's existence check
                    // then finds and loads it.
                    WriteToXml();
                }
            }
        }
    }
}
