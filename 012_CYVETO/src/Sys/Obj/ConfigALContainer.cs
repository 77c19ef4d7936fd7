/*
 * Ordered list of legacy user profiles, serialized as a UserConfigList root with one UserConfig
 * element per Config. Profiles are identified by UserAlias: lookups return the first match and
 * throw ArgumentException when none is found, and UpdateConfig refuses an alias already held by
 * another profile. MoveUp and MoveDown shift a profile by one position. The object-typed Add and
 * Remove cast their argument and forward to the typed methods.
 */
using System;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Collections;

namespace CYVETO.Sys.Obj
{
	/// <summary>
	/// Summary description for ConfigContainer.
	/// </summary>
	[XmlInclude(typeof(Config))]
	[XmlRoot("UserConfigList")]
	public class ConfigALContainer
	{		
		private System.Collections.ArrayList configList;
		/// <summary>
		/// Has no setter. XmlSerializer fills a read-only collection property through its getter,
		/// and XmlInclude lets it handle the ArrayList items as Config.
		/// </summary>
		[XmlElement("UserConfig")]
		public ArrayList ConfigList
		{
			get
			{
				return configList;
			}
		}

		public ConfigALContainer()
		{
			configList = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Indexeru pristupu k jednotlivym polozkam kolekce.
		/// </summary>
		public Config this[ int index ]  
		{
			get 
			{ 
				// An out-of-range index throws from the ArrayList.
				return (Config)configList[index]; 
			}
		}
		/// <summary>
		/// Vraci pocet prvku v seznamu.
		/// </summary>
		public int Count  
		{
			get 
			{ 
				return configList.Count; 
			}
		}

		/// <summary>
		/// Prida novy konfigurak do seznamu.
		/// </summary>
		/// <param name="config">Novy konfigurak.</param>
		public void AddConfig(Config config)
		{
			configList.Add(config);
		}
		/// <summary>
		/// Prida novy konfigurak do seznamu.
		/// </summary>
		/// <param name="config">Novy konfigurak.</param>
		public void Add(object config)
		{
			// A non-Config argument throws InvalidCastException here.
			AddConfig((Config)config);
		}

		/// <summary>
		/// Modifikuje vlastnosti existujiciho konfiguraku.
		/// </summary>
		/// <param name="newConfig">Upraveny konfigurak.</param>
		/// <param name="oldConfig">Puvodni konfigurak.</param>
		public void UpdateConfig(Config newConfig, Config oldConfig)
		{
			// oldConfig must be in the list; otherwise its index is -1 and the Insert below
			// throws.
			int i = configList.IndexOf(oldConfig);
			configList.Remove(oldConfig);
			// The old profile is taken out first, so a profile may keep its own alias. If another
			// profile already has the new alias, the old one is put back at its index before the
			// exception is thrown.
			if (IsConfigExist(newConfig.UserAlias))
			{
				configList.Insert(i,oldConfig);
				throw new ArgumentException("Uživatelský profil "+newConfig.UserAlias+" pro uživatele  již v seznamu existuje.");
			}
			configList.Insert(i,newConfig);
		}
		/// <summary>
		/// Posune konfigurak o jednu pozici v seznamu nahoru.
		/// </summary>
		/// <param name="config">Konfigurak, který chceme posunout.</param>
		/// <returns>True pokud se konfigurak povedlo posunout, jinak False.</returns>
		public bool MoveUp(Config config)
		{
			bool configMoved = false;
			int i = configList.IndexOf(config);
			// Example: with list A, B, C, MoveUp(B) finds i = 1, removes B and reinserts it at 0,
			// giving B, A, C.
			if (i > 0) 
			{
				configList.Remove(config);
				configList.Insert(i - 1, config);
				configMoved = true;
			}
			return configMoved;
		}
		/// <summary>
		/// Posune konfigurak o jednu pozici v seznamu dolu.
		/// </summary>
		/// <param name="config">Konfigurak, který chceme posunout.</param>
		/// <returns>True pokud se konfigurak povedlo posunout, jinak False.</returns>
		public bool MoveDown(Config config)
		{
			bool configMoved = false;
			int i = configList.IndexOf(config);
			if ( i < configList.Count - 1) 
			{
				configList.Remove(config);
				configList.Insert(i + 1, config);
				configMoved = true;
			}
			return configMoved;
		}
		/// <summary>
		/// Odebere konfigurak ze seznamu.
		/// </summary>
		/// <param name="config">Konfigurak k odebrani.</param>
		public void RemoveConfig(Config config)
		{
			// Removing a profile that is not in the list does nothing.
			configList.Remove(config);
		}
		/// <summary>
		/// Odebere konfigurak ze seznamu.
		/// </summary>
		/// <param name="config">Konfigurak k odebrani.</param>
		public void Remove(object config)
		{
			RemoveConfig((Config)config);
		}
		/// <summary>
		/// Vyprazdni seznam konfiguraku.
		/// </summary>
		public void Clear()
		{
			configList.Clear();
		}

		public string GetUserAlias(int index)
		{
			string us = "";
			Config p = (Config)configList[ index ];
			us = p.UserAlias;
			return us;
		}

		public string GetDBServer(int index)
		{
			string db = "";
			Config p = (Config)configList[ index ];
			db = p.DBServer;
			return db;
		}

		public string GetDBName(int index)
		{
			string db = "";
			Config p = (Config)configList[ index ];
			db = p.DBName;
			return db;
		}

		public Config GetConfig(string userAlias)
		{
			Config retConfig = null;
			foreach (Config config in configList)
			{
				// Exact, case-sensitive comparison; with duplicate aliases only the first match is
				// returned.
				if (config.UserAlias == userAlias)
				{
					retConfig = config;
					break;
				}
			}
			if (retConfig == null)
				throw new ArgumentException("Uživatelský profil "+userAlias+" v konfiguračním souboru neexistuje.");
			return retConfig;
		}
		

		/// <summary>
		/// The ref parameters change only when a profile matches, and passwd receives the decrypted
		/// Password. A match whose UserName is null is reported as missing, because null is also
		/// what signals that nothing matched.
		/// </summary>
		public string GetUserProfile(string userAlias, ref string dbServer, ref string dbName, ref string passwd)
		{
			string userName = null;
            foreach (Config config in configList)
			{
				if (config.UserAlias == userAlias)
				{
					userName = config.UserName;
					dbServer = config.DBServer;
					dbName = config.DBName;
					passwd = config.Password;
					break;					
				}
			}
            if (userName == null)
                throw new ArgumentException("Uživatelský profil " + userAlias + " v konfiguračním souboru neexistuje.");
			return userName;				
		}

		/// <summary>
		/// Uses the same exact, case-sensitive alias match as GetConfig.
		/// </summary>
		public bool IsConfigExist(string userAlias)
		{
			bool ret = false;
			foreach (Config config in configList)
			{
				if (config.UserAlias == userAlias)
				{
					ret = true;
					break;
				}
			}
			return ret;
		}



	}
}
