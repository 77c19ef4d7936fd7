/*
 * Keeps an ordered, ID-keyed set of provider settings of type T and stores it in one config file
 * as an XML-serialized List<T>. The constructor fixes the file path, taking the caller's path or
 * the subclass default, runs the convertOldConfig hook, and loads the file if it exists.
 * LoadFromXml rebuilds the dictionary from the file, starts a FileSystemWatcher once so that later
 * edits reload on their own, and raises the application's DB-config-changed event. WriteToXml
 * writes the entries back in enumeration order while the watcher is paused. Subclasses supply the
 * default path and getDictionaryKey, which turns alias, server and database into the lookup key.
 */
using System.Xml.Serialization;
using System.IO;
using System.Security.AccessControl;
using System;
using CYVETO.Sys;
using CYVETO.Prizpusobeni;
using System.Collections.Generic;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    /// <summary>
    /// Informace o jednom CYVETODataProvideru - obecna predka pro konkretni tridy implementujici to kterou variantu.
    /// </summary>
    public abstract class CYVETODataProvidersActionParamsCollectionBase<T> where T : CYVETODataProviderActionParamsBase
    {
        /// <summary>
        /// Entries are keyed by each entry's ID. GetDefault, All and WriteToXml treat enumeration
        /// order as list order, so the reordering methods rebuild the dictionary instead of editing
        /// it in place.
        /// </summary>
        protected Dictionary<string, T> dicCYVETODataProviderActionParams = new Dictionary<string, T>();
        /// <summary>
        /// Serializes loads and writes with Add and remove. C# lock is reentrant, so LoadFromXml
        /// can call Add while it already holds the lock.
        /// </summary>
        protected object readWriteXML_locker = new object();

        /// <summary>
        /// Created on the first successful load and kept for the object's lifetime; it watches only
        /// the path known at that moment.
        /// </summary>
        private FileSystemWatcher configFileNameWatcher = null;
        private String configFileName = null;

        /// <summary>
        /// A null or empty argument selects the subclass's _configFileName. A missing file leaves
        /// the collection empty and does not fail.
        /// </summary>
        public CYVETODataProvidersActionParamsCollectionBase(string configFileName = null)
        {
            if (string.IsNullOrEmpty(configFileName))
                this.configFileName = _configFileName;
            else
                this.configFileName = configFileName;
            // Conversion runs before the existence check, so a file it has just written from a
            // legacy config is loaded in the same constructor call.
            convertOldConfig();
            if (File.Exists(this.configFileName))
                LoadFromXml();
        }
		
        /// <summary>
        /// Vynuluje kolekci.
        /// </summary>
        public void Clear()
        {
            dicCYVETODataProviderActionParams.Clear();
        }

        /// <summary>
        /// Prida zaznam do kolekce.
        /// </summary>
        /// <param name="parameters">parametry CYVETODataProvideru</param>
        public void Add(T parameters)
        {
            // Duplicate IDs are rejected here; the message names the entry by Description, not by
            // ID.
            if (dicCYVETODataProviderActionParams.ContainsKey(parameters.ID))
                throw new Exception("Settings for " + parameters.Description + " already exists in collection.");

            lock (readWriteXML_locker)
            {
                dicCYVETODataProviderActionParams.Add(parameters.ID, parameters);
            }
        }

        /// <summary>
        /// Vraci vsechny ulozene CYVETODataProvidersAuthorizationActionParams parametry.
        /// </summary>
        public T[] All
        {
            get
            {
                T[] result = null;
                // An empty collection yields null, not an empty array, so callers must check for
                // null.
                if (dicCYVETODataProviderActionParams.Count > 0)
                {
                    result = new T[dicCYVETODataProviderActionParams.Values.Count];
                    dicCYVETODataProviderActionParams.Values.CopyTo(result, 0);
                }
                return result;
            }
        }

        protected T get(string alias = null, string dbServerName = null, string dbName = null)
        {
            // get, remove and exists find an entry only when getDictionaryKey builds the same
            // string that Add stored as the entry's ID. A missing key makes get and remove throw.
            var dkey = getDictionaryKey(alias, dbServerName, dbName);
            checkExists(dkey, true);
            return dicCYVETODataProviderActionParams[dkey];
        }
        /// <summary>
        /// Vraci implicitni ulozene CYVETODataProvidersAuthorizationActionParams parametry (bere prvni).
        /// </summary>
        public T GetDefault()
        {
            if (dicCYVETODataProviderActionParams.Count == 0)
                throw new Exception("collection is empty");

            var result = default(T);
            // Returns the first entry in enumeration order. MoveUp, MoveDown and UpdateConfig keep
            // that order, so moving an entry to the top changes the default.
            foreach (var key in dicCYVETODataProviderActionParams)
            {
                result = key.Value;
                break;
            }
            return result;
        }

        protected void remove(string alias = null, string dbServerName = null, string dbName = null)
        {
            var dkey = getDictionaryKey(alias, dbServerName, dbName);
            checkExists(dkey, true);
            lock (readWriteXML_locker)
            {
                dicCYVETODataProviderActionParams.Remove(dkey);
            }
        }

        protected bool exists(string alias = null, string dbServerName = null, string dbName = null)
        {
            return checkExists(getDictionaryKey(alias, dbServerName, dbName), false);
        }

        private bool checkExists(string dkey, bool throwExceptionIfNotExists)
        {
            bool keyExists = dicCYVETODataProviderActionParams.ContainsKey(dkey);
            if (throwExceptionIfNotExists && !keyExists)
                throw new Exception("Settings does not exists (" + dkey + ").");
            return keyExists;
        }

        protected abstract string getDictionaryKey(string alias, string dbServerName, string dbName);

        /// <summary>
        /// Upravuje v kolekci zaznam soucasny oldConfig za zaznam soucasny newConfig.
        /// </summary>
        /// <param name="newConfig">parametry CYVETODataProvideru nove</param>
        /// <param name="oldConfig">parametry CYVETODataProvideru stare</param>
        public void UpdateConfig(T newConfig, T oldConfig)
        {
            if (oldConfig == null)
                throw new Exception("oldConfig cannot be null");

            // Only oldConfig.ID is used for the lookup. newConfig may carry a different ID, in
            // which case the entry is rekeyed at the same position.
            if (!dicCYVETODataProviderActionParams.ContainsKey(oldConfig.ID))
                throw new Exception("oldConfig was not found");

            var oldDictionary = dicCYVETODataProviderActionParams;
            var newDictionary = new Dictionary<string, T>();

            // Copies into a fresh dictionary so the replacement keeps oldConfig's position. If
            // newConfig.ID equals another existing key, Add throws before the swap below, and the
            // original dictionary is left untouched.
            foreach (var key in oldDictionary)
            {
                if (key.Key == oldConfig.ID)
                    newDictionary.Add(newConfig.ID, newConfig);
                else
                    newDictionary.Add(key.Key, key.Value);
            }
            dicCYVETODataProviderActionParams = newDictionary;
        }

        /// <summary>
        /// Posune zaznam o jednu pozici v seznamu nahoru.
        /// </summary>
        /// <param name="parameters">Konfigurak, který chceme posunout.</param>
        /// <returns>True pokud se konfigurak povedlo posunout, jinak False.</returns>
        public bool MoveUp(T parameters)
        {
            return moveUpDown(parameters, true);
        }

        /// <summary>
        /// Posune zaznam o jednu pozici v seznamu dolu.
        /// </summary>
        /// <param name="parameters">Konfigurak, který chceme posunout.</param>
        /// <returns>True pokud se konfigurak povedlo posunout, jinak False.</returns>
        public bool MoveDown(T parameters)
        {
            return moveUpDown(parameters, false);
        }

        private bool moveUpDown(T parameters, bool up)
        {
            bool wasMoved = false;
            if (dicCYVETODataProviderActionParams.Count > 0)
            {
                // zmena poradi je zatim navrzena tak, ze se prepisuje poradi v kolekci
                var list = new List<T>(dicCYVETODataProviderActionParams.Values);
                // IndexOf compares with T's Equals, so parameters must be the stored instance or
                // equal to it.
                var pos = list.IndexOf(parameters);
                if ((up && pos > 0) || (!up && (pos < list.Count - 1)))
                {
                    list.Remove(parameters);
                    // Example: with entries A, B, C, MoveUp(C) finds pos 2; removing C leaves A,
                    // B, and inserting at 1 gives A, C, B. MoveDown(C) returns false, because 2 is
                    // not below Count - 1 = 2.
                    list.Insert(pos + (up ? -1 : 1), parameters);

                    // The dictionary is emptied and refilled through Add, so its enumeration order
                    // follows the reordered list.
                    dicCYVETODataProviderActionParams.Clear();
                    foreach (var actionParams in list)
                        Add(actionParams);

                    wasMoved = true;
                }
            }
            return wasMoved;
        }

        /// <summary>
        /// Metoda, ktera zajisti konverzi stareho konfiguraku (v pripade ze je potreba) pred nacitanim dat do aktualni kolekce.
        /// </summary>
        /// <remarks>
        /// Pokud ma byt konverze provedena, je treba ji provest:
        /// - nastavit configFileName prislusnou hodnotu
        /// - over if (!Virgin || !File.Exists(configFileName))
        /// - provest konverzi
        /// - nastavit Virgin = false
        /// </remarks>
        protected virtual void convertOldConfig()
        {}

        /// <summary>
        /// Virtual so that subclasses can validate after loading. The watcher handler calls it too,
        /// so overrides also run on automatic reloads.
        /// </summary>
        public virtual void LoadFromXml()
        {
            lock (readWriteXML_locker)
            {           
                // Opens the file for reading while letting others read and write it, so a file
                // another program still holds open can be read.
                using (FileStream xmlFileStream = new FileStream(configFileName, FileMode.Open, FileSystemRights.Read, FileShare.ReadWrite, 8, FileOptions.None))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
                    // The whole file is deserialized before Clear, so malformed XML throws while
                    // the current entries are still intact.
                    List<T> loadedConfig = (List<T>)serializer.Deserialize(xmlFileStream);

                    dicCYVETODataProviderActionParams.Clear();
                    
                    if ((loadedConfig != null) && loadedConfig.Count > 0)
                    {
                        // A duplicate ID throws after Clear, leaving only the entries read before
                        // it.
                        foreach (T actionParams in loadedConfig)
                        {
                            //test duplicit
                            if (dicCYVETODataProviderActionParams.ContainsKey(actionParams.ID))
                                throw new Exception("Settings for " + actionParams.Description + " are defined multiple times in config file.");
                            
                            Add(actionParams);
                        }
                    }

                    // Set up only once; later loads, including the ones the watcher itself
                    // triggers, reuse the same watcher.
                    if (configFileNameWatcher == null)
                    {
                        var path = Path.GetDirectoryName(configFileName);
                        // A bare file name has no directory part, so no watcher is created and
                        // outside changes are not picked up.
                        if (!string.IsNullOrEmpty(path))
                        {
                            configFileNameWatcher = new FileSystemWatcher(path, Path.GetFileName(configFileName));
                            configFileNameWatcher.Changed += new FileSystemEventHandler(configFileName_Changed);
                            configFileNameWatcher.EnableRaisingEvents = true;
                            configFileNameWatcher.IncludeSubdirectories = false;
                        }
                    }
                    // Raised after every load, including reloads caused by the watcher, once the
                    // dictionary holds the new entries.
                    CYVETOAplication.Instance.RaiseDBConfigChanged();
                }
            }
        }

        /// <summary>
        /// Runs on the watcher's thread; the shared lock keeps this reload from overlapping a
        /// write.
        /// </summary>
        private void configFileName_Changed(object sender, FileSystemEventArgs e)
        {
            try
            {
                LoadFromXml();
            }
            catch (Exception)
            {
                // soubor muze byt jeste zapisovan nebo neni platne XML; pak zustava puvodni nastaveni
            }
        }

        public void WriteToXml()
        {
            // Creates the target directory first, because FileMode.Create fails when the directory
            // is missing.
            var path = Path.GetDirectoryName(configFileName);
            if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
                Directory.CreateDirectory(path);

            lock (readWriteXML_locker)
            {
                // Snapshots the values in enumeration order. An empty collection writes an empty
                // list and does not delete the file.
                var list = new List<T>();
                if (dicCYVETODataProviderActionParams.Count > 0)
                    list.AddRange(dicCYVETODataProviderActionParams.Values);

                using (FileStream xmlFileStream = new FileStream(configFileName, FileMode.Create, FileAccess.Write))
                {
                    try
                    {
                        // Pausing the watcher stops this object's own write from triggering a
                        // reload of the file being written. The watcher is turned back on in
                        // finally, even if serialization fails.
                        if (configFileNameWatcher != null)
                            configFileNameWatcher.EnableRaisingEvents = false;

                        XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
                        serializer.Serialize(xmlFileStream, list);
                    }
                    finally
                    {
                        xmlFileStream.Close();
                        if (configFileNameWatcher != null)
                            configFileNameWatcher.EnableRaisingEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Default path used by the constructor when no file name is passed. It is read during base
        /// construction, so overrides must not depend on the subclass constructor body.
        /// </summary>
        protected abstract string _configFileName
        {
            get;
        }

        public string ConfigFileName
        {
            get
            {
                return configFileName;
            }
            set
            {
                // Changes the path only for later LoadFromXml and WriteToXml calls; an existing
                // watcher keeps watching the old file.
                configFileName = value;
            }
        }
    }
}
