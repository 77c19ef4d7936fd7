/*
 * Keeps one pair of DataTables (left grid and right grid) per key, so that returning to a key
 * shows the tables as they were left instead of fetching them again. OnKeyChange first stores the
 * outgoing pair under the old key and then loads the new key. A new key is loaded from the
 * dictionary if present; otherwise both tables are fetched with GetDataTableFromDataStore, after
 * the key is written into each grid's additional parameters. When the shared-left flag is on,
 * stored entries hold null for the left table and one table kept in univerzalniLevaStrana serves
 * every key. GetChangedData and AkceptujZmeny work on everything stored so far.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    public class Grid2GridBackupper
    {
        /// <summary>
        /// Each entry is replaced by a fresh Grid2GridData on every backup, so it holds the tables
        /// last handed in for that key.
        /// </summary>
        private Dictionary<string, Grid2GridData> backupDictionary = new Dictionary<string, Grid2GridData>();

        /// <summary>
        /// Stays null until the first OnKeyChange, so that first call backs nothing up.
        /// </summary>
        private Grid2GridData currentItem;
        private string currentKey = null;

        private bool levaStranaProVsechnyStejna = false;
        /// <summary>
        /// Set on every fetch of a left table, even with the flag off, so turning the flag on later
        /// reuses the last fetched left table.
        /// </summary>
        private DataTable univerzalniLevaStrana = null;

        public string LeftGridObjectName { get; set; }
        public string RightGridObjectName { get; set; }
        public string KeyParamName { get; set; }

        /// <summary>
        /// Before each fetch, the KeyParamName entry of both parameter sets is overwritten with the
        /// current key.
        /// </summary>
        public CYVETODataCommunication.CYVETODataProviderParameters LeftGridAdditionalParameters = new CYVETODataCommunication.CYVETODataProviderParameters();
        public CYVETODataCommunication.CYVETODataProviderParameters RightGridAdditionalParameters = new CYVETODataCommunication.CYVETODataProviderParameters();

        public Grid2GridData CurrentItem
        {
            get { return currentItem; }
        }

        public void OnKeyChange(string newKey, DataTable oldLeftGridDataTable, DataTable oldRightGridDataTable)
        {
            // Must run before currentKey changes, because backupCurrentItem stores under
            // currentKey; in the other order, the old tables would be saved under the new key.
            backupCurrentItem(oldLeftGridDataTable, oldRightGridDataTable);

            currentKey = newKey;

            loadCurrentItem();
        }

        public void CleanCache()
        {
            // Clears only the dictionary; currentItem, currentKey and the shared left table stay,
            // so the next OnKeyChange still backs up the current pair.
            backupDictionary.Clear();
        }

        public void AkceptujZmeny()
        {
            // Tables of the current key are included only once they are in the dictionary, after
            // the key was left or after GetChangedData.
            foreach (Grid2GridData o in backupDictionary.Values)
            {
                if (o.RightGridDataTable != null)
                    o.RightGridDataTable.AcceptChanges();

                if (o.LeftGridDataTable != null)
                    o.LeftGridDataTable.AcceptChanges();
            }

            // With the flag on, the left table is held only here and not in the entries, so it
            // needs its own AcceptChanges.
            if (univerzalniLevaStrana != null)
                univerzalniLevaStrana.AcceptChanges();
        }

        private void backupCurrentItem(DataTable oldLeftGridDataTable, DataTable oldRightGridDataTable)
        {
            if (CurrentItem != null)
            {
                if (!backupDictionary.ContainsKey(currentKey))
                    backupDictionary.Add(currentKey, null);

                // Example with the flag on: the entry gets LeftGridDataTable = null and the passed
                // left table becomes the shared one for all keys.
                backupDictionary[currentKey] = new Grid2GridData { Key = currentKey, LeftGridDataTable = levaStranaProVsechnyStejna ? null : oldLeftGridDataTable, RightGridDataTable = oldRightGridDataTable };

                if(levaStranaProVsechnyStejna)
                    univerzalniLevaStrana = oldLeftGridDataTable;
            }
        }

        private void loadCurrentItem()
        {
            if (backupDictionary.ContainsKey(currentKey))
            {
                currentItem = backupDictionary[currentKey];

                // Fills in entries saved while the flag was on; this writes into the stored object
                // itself.
                if (currentItem.LeftGridDataTable == null && levaStranaProVsechnyStejna)
                    currentItem.LeftGridDataTable = univerzalniLevaStrana;
            }
            else
            {
                if (!LeftGridAdditionalParameters.ContainsKey(KeyParamName))
                    LeftGridAdditionalParameters.Add(KeyParamName, null);

                if (!RightGridAdditionalParameters.ContainsKey(KeyParamName))
                    RightGridAdditionalParameters.Add(KeyParamName, null);

                LeftGridAdditionalParameters[KeyParamName] = currentKey;
                RightGridAdditionalParameters[KeyParamName] = currentKey;

                currentItem = new Grid2GridData();
                currentItem.Key = currentKey;

                // The left table is fetched for every new key unless the shared-left flag is on
                // and univerzalniLevaStrana already holds the shared table.
                if (univerzalniLevaStrana == null || !levaStranaProVsechnyStejna)
                {
                    currentItem.LeftGridDataTable = CYVETODataCommunication.GetDataTableFromDataStore(LeftGridObjectName, Session.Current.ID, LeftGridAdditionalParameters);
                    univerzalniLevaStrana = currentItem.LeftGridDataTable;
                }
                else
                    currentItem.LeftGridDataTable = univerzalniLevaStrana;

                // The right table is always fetched for a key not yet in the dictionary.
                currentItem.RightGridDataTable = CYVETODataCommunication.GetDataTableFromDataStore(RightGridObjectName, Session.Current.ID, RightGridAdditionalParameters);
            }
        }

        /// <summary>
        /// Backs up the current pair first so its latest edits are included, then returns every
        /// stored entry whether or not its tables have changes; with the flag on their left tables
        /// are null.
        /// </summary>
        public IEnumerable<Grid2GridData> GetChangedData(DataTable leftGridDataTable, DataTable rightGridDataTable)
        {
            backupCurrentItem(leftGridDataTable, rightGridDataTable);

            return backupDictionary.Values.ToArray();
        }

        public void SetLevaStranaProVsechnyStejna(bool stejna)
        {
            // Affects only later backups and loads; entries already stored keep their left tables.
            levaStranaProVsechnyStejna = stejna;
        }
    }

    /// <summary>
    /// One key with its two tables; LeftGridDataTable is null in entries stored while the
    /// shared-left flag was on.
    /// </summary>
    public class Grid2GridData
    {
        public string Key { get; set; }

        public DataTable LeftGridDataTable { get; set; }
        public DataTable RightGridDataTable { get; set; }
    }
}
