/*
 * Extends DataGridView for a bound DataTable. It is driven by per-column metadata that
 * AddMetaDataInfo stores in dictionaries keyed by data property name, set before DataSource is
 * assigned. Each data source change drops all grid columns and rebuilds them from the table,
 * choosing cell templates from the metadata type or the data type, ordering them by metadata and
 * hiding columns without it. Lookup types load code-to-text pairs into a shared dictionary, which
 * fills hidden helper columns used for sorting by text. Rules in Styles and ReadOnlyCon run
 * through PaintHelper and SortFlags on painting, edits and validation to colour rows or lock
 * cells, while one flag blocks the grid's sort paths.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.Win32API;
using System.Collections.Generic;
using System.Linq;


namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// DesignerCategory("code") makes the designer open this class in code view rather than as a
    /// design surface.
    /// </summary>
    [DesignerCategory("code")]
    public class AvGridView : DataGridView, ISupportDynamicDetailChanging
    {
        /// <summary>
        /// Slouzi pro vyber vobjektu
        /// </summary>
        public enum AvAutoSizeRules
        {
            /// <summary>
            /// UseHeader sizes each column from its header text alone. UseRows measures sampled
            /// cell text, never goes below the header width, and clamps to the registered minimum
            /// and maximum.
            /// </summary>
            UseHeader = 0,UseRows = 1
        }
        /// <summary>
        /// formatovani options pro danou kolekci, ktere nemuzou byt defaultni 
        /// jako je DecimalPlaces :] a jsou instanci dotazem
        /// </summary>
        public class AvGridViewFormatOptionCollection : IEnumerable {
            /// <summary>
            /// Keyed by column name, so a column holds at most one option.
            /// </summary>
            private Dictionary<string, AvGridViewFormatOption> mOptionsList;
            public AvGridViewFormatOptionCollection() {
                mOptionsList = new Dictionary<string, AvGridViewFormatOption>();
            }

            /// <summary>
            /// zda je opt pro dany sloupecek definovana
            /// </summary>
            /// <param name="ColumnName"></param>
            /// <returns></returns>
            public bool IsOptionForColumnDefined(string ColumnName) {
                // GridDataSourceChanged uses this to add a zero-decimal option for Int32 columns
                // only when none was registered.
                return mOptionsList.ContainsKey(ColumnName);
            }
            /// <summary>
            /// vraci opt pro dany sloupecek
            /// </summary>
            /// <param name="ColumnName"></param>
            /// <returns></returns>
            public AvGridViewFormatOption Get(string ColumnName) {
                // Throws KeyNotFoundException for a column with no option, so check
                // IsOptionForColumnDefined first. The struct comes back as a copy, so changing its
                // DecimalPlaces does not alter the stored option.
                return mOptionsList[ColumnName];
            }

            /// <summary>
            /// Prida Option
            /// </summary>
            /// <param name="Option"></param>
            public void Add(AvGridViewFormatOption Option) {
                // An option with a null name is dropped silently. A second option for the same
                // name makes Dictionary.Add throw, so Remove the old one first to replace it.
                if (Option.ColumnName != null)
                    mOptionsList.Add(Option.ColumnName, Option);
            }
            /// <summary>
            /// Prida AvGridViewFormatOption pro zadany sloupec
            /// </summary>
            /// <param name="ColumnName">jmeno sloupce, ktery se formatuje</param>
            /// <param name="DecimalPlaces">pocet des mist</param>
            public void Add(string ColumnName,int DecimalPlaces) {
                // Same rules as the other Add: a null name is ignored and a duplicate name throws.
                if (ColumnName != null) {
                    AvGridViewFormatOption Option = new AvGridViewFormatOption(ColumnName, DecimalPlaces);
                    mOptionsList.Add(ColumnName,Option);
                }
            }
            /// <summary>
            /// Vymaze Option
            /// </summary>
            /// <param name="ColumnName"></param>
            public void Remove(string ColumnName) {
                // Removing a name that has no option does nothing.
                mOptionsList.Remove(ColumnName);
            }
            /// <summary>
            /// vymaze Option.ColumnName
            /// </summary>
            /// <param name="Option"></param>
            public void Remove(AvGridViewFormatOption Option) {
                // Only the name matters: the stored option is removed even if its DecimalPlaces
                // differs from the one passed.
                mOptionsList.Remove(Option.ColumnName);
            }

            //enumerable kvuli iterace foreachem nad iOptionou
            public IEnumerator GetEnumerator() {
                // Enumerates boxed AvGridViewFormatOption values, so a foreach sees copies of the
                // stored structs.
                return mOptionsList.Values.GetEnumerator();
            }
        }
        //struktura kvuli pouziti foreach nad .Option
        public struct AvGridViewFormatOption {
            private string columnName;
            private int decimalPlaces;
            /// <summary>
            /// Vytvori Option
            /// </summary>
            /// <param name="ColumnName"></param>
            /// <param name="DecimalPlaces"></param> 
            public AvGridViewFormatOption(string ColumnName, int DecimalPlaces) {
                columnName = ColumnName;
                decimalPlaces = DecimalPlaces;
            }
            /// <summary>
            /// Nazev sloupce pro daou Option
            /// </summary>
            public string ColumnName {
                get { return columnName; }
                set { columnName = value; }
            }
            /// <summary>
            /// Pocet desetiny mist pro zaslane hodnoty v Option
            /// </summary>
            public int DecimalPlaces {
                get { return decimalPlaces; }
                set { decimalPlaces = value; }
            }
        }
        /// <summary>
        /// Created in the constructor and set to null in Dispose. GridDataSourceChanged and
        /// AddNewColumnToGrid add entries to it while building columns.
        /// </summary>
        public AvGridViewFormatOptionCollection FormatOptions;

        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem svStripMenuItem;
        private ToolStripMenuItem ssToolStripMenuItem;
        private ToolStripMenuItem zrToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem usSloupceToolStripMenuItem;
        private ToolStripMenuItem ukSloupecToolStripMenuItem;
        private ToolStripMenuItem rmSloupceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem usvsToolStripMenuItem;

        public event CiselnikCreated CiselnikCreatedEvent;
        /// <summary>
        /// Raises CiselnikCreatedEvent with the new lookup as sender. With no subscriber nothing
        /// happens.
        /// </summary>
        internal void FireUpCiselnikCreated(AvCiselnik ciselnik) {
            if(this.CiselnikCreatedEvent != null)
            CiselnikCreatedEvent(ciselnik, new EventArgs()); 
        }

        //v metode MetaData.Flush()
        //tyto slovniky by nemely zustat plne i po smazani vsech radku lidem
        private Dictionary<string, Type> p_DataPropertyAvCellType = null;
        /// <summary>
        /// These per-column dictionaries are keyed by DataPropertyName and stay null until the
        /// first AddMetaDataInfo creates them together. A null p_DataPropertyAvCellType is how
        /// other members tell that no metadata exists yet.
        /// </summary>
        private Dictionary<string, Type> p_DataPropertyDataType = null;
        private Dictionary<string, string> p_DataPropertyColumnName = null;
        private Dictionary<string, bool> p_DataPropertyReadOnly = null;
        /// <summary>
        /// Shared code-to-text lookup for all lookup columns. AvCiselnik types add lower-case keys
        /// and ISupportDDAvGridView types add trimmed upper-case keys; the first text added for a
        /// key is kept.
        /// </summary>
        private Dictionary<string, object> p_KeyDisplayValue = null;
        private Dictionary<string, Color> p_DataPropertyColor = null;
        private Dictionary<string, object> p_ColumnDefaultEmptyValue = null;
        private Dictionary<string, Type> p_CacheInfo = null;
        private Dictionary<string, int> p_MaxColumnSize = null;
        private Dictionary<string, int> p_MinColumnSize = null;
        /// <summary>
        /// Row colours keyed by grid row index. Colour rules fill it and OnCellPainting reads it
        /// first; setting Styles replaces it with an empty dictionary.
        /// </summary>
        private Dictionary<int, Color> p_RowColors = null;
        private Dictionary<string, Hashtable> p_Params = null;
        private Dictionary<string, string> p_RowFilters = null;

        /// <summary>
        /// Running totals per summed column. p_SumListColumns keeps the same names in the order
        /// they were added, and CountAgregate walks that list.
        /// </summary>
        private Dictionary<string, decimal> p_SumColumns = new Dictionary<string, decimal>();
        private List<string> p_SumListColumns = new List<string>();

        private BindingSource p_BSource = null;
        /// <summary>
        /// Counts Styles and ReadOnlyCon assignments, so the first of them skips the all-rows
        /// repaint and every later one runs it.
        /// </summary>
        private int p_HelperCaller = 0;

        /// <summary>
        /// Overlay showing the type-ahead text. It is added as a child control and stays hidden
        /// until a key is typed.
        /// </summary>
        private AvGridViewSearchAssistant searchAssistant = new AvGridViewSearchAssistant();
        /// <summary>
        /// Name and sort order of the last completed grid sort, written in OnSorted.
        /// </summary>
        public string SortColumnW = null;
        public string SortOrderW = null;

        /// <summary>
        /// Data property names whose code values get a hidden '_helper_' column holding their
        /// looked-up text.
        /// </summary>
        private List<string> helperColumns = new List<string>();

        //zda ma vytvaret sloupce pri .ConnectDataSource
        private bool _createColumns = false;
        private DataTable sortTable = new DataTable();
        /// <summary>
        /// The typed type-ahead prefix, which always starts with a NUL char that the search trims
        /// off. Null means nothing has been typed yet.
        /// </summary>
        private char[] charTyped = null;

        /// <summary>
        /// Remembers the column the prefix was typed in. When actualColumnIndexForTypoz, set by a
        /// header or cell click, moves to another column, the prefix starts over.
        /// </summary>
        private int lastColumnIndexForTypoz = -1;
        private bool cyvetoZakazatSortovani = false;
        private int actualColumnIndexForTypoz = -1;
        /// <summary>
        /// Column last entered by the mouse; the header context menu acts on this column.
        /// </summary>
        private int actualCellColumnIndex = -1;
        private int p_DefaultColumnHeightForAvCiselnik = 21;
        private int p_DefaultColumnHeight = 21;
        /// <summary>
        /// Text shown for the empty Guid. init copies its value into the lookup once, during
        /// construction.
        /// </summary>
        private string mEmptyGuidValue = "";
        private bool mDetails = false;
        private AvisGridStyle[] p_GridStyles = null;
        private ReadOnlyConditions[] p_ReadOnlyConds = null;
        /// <summary>
        /// Grid row filter remembered by SetRowFilterForGrid, so GridDataSourceChanged can reapply
        /// it to a new table.
        /// </summary>
        string rFilter = string.Empty;
        /// <summary>
        /// True only while OnCellPainting runs. SortFlags reads it to skip resetting read-only
        /// cells during painting.
        /// </summary>
        bool probihaOnCellPainting = false;
        private Color p_DefaultCellColor = Color.White;
        private Color p_DefaultReadOnlyColor = Color.WhiteSmoke;
        private DataRow p_CurrentAvCiselnikDataRow = null;
        /// <summary>
        /// Becomes 1 after OnAllRowsCreated has run, so OnRowsAdded calls it at most once.
        /// </summary>
        int pFirstTime = 0;
        private bool p_ResizeColumns = false;
        /// <summary>
        /// Guards OnCellValidating against re-entry while rules run.
        /// </summary>
        bool probihaOnCellValidating = false;
        private int decimalPlaces = 2;

        /// <summary>
        /// Returned by GetColumnDefaultEmptyValue for decimal and Int32 columns that registered no
        /// empty value. Both start as a boxed int 0.
        /// </summary>
        private object _dDecimal = 0;
        private object _dInt32 = 0;
        private string defDecimalPlaces = "ON ";

        /// <summary>
        /// How many rows CalculateSize samples per column: 20 unless changed.
        /// </summary>
        private int RowsCountForAutoSizeColumns_void = 20;
        int iClickedIndex = -1;

        DataGridViewCell p_DataGridViewCell = null;
        string p_DataColumnForDetail = null;
        /// <summary>
        /// Columns are never generated automatically, because GridDataSourceChanged builds them
        /// itself. Rows are selected whole, and cells enter edit as soon as they become current.
        /// </summary>
        public AvGridView() {
            this.AutoGenerateColumns = false;
            this.AllowUserToAddRows = false;
            this.SelectionMode=DataGridViewSelectionMode.FullRowSelect;
            this.AllowUserToOrderColumns = true;
            this.AllowUserToResizeRows = true;
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.FormatOptions = new AvGridViewFormatOptionCollection();
            this.AllowUserToDeleteRows = false;
            this.MouseLeave += new EventHandler(AvGridView_MouseLeave);
            // init runs after the grid properties are set. It creates the binding source, styles,
            // search overlay and the event hooks for sorting and type-ahead.
            init();
        }

        /// <summary>
        /// pri opusteni gridu mysi se ukonci editace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AvGridView_MouseLeave(object sender, EventArgs e)
        {
            // mys nad editorem bunky je stale v gridu (Mono hlasi odchod, kdyz se editor ukaze pod mysi)
            if (!ClientRectangle.Contains(PointToClient(MousePosition)))
                this.EndEdit();
        }

        /// <summary>
        /// Order matters. GridDataSourceChanged drops every grid column and rebuilds them, and only
        /// then does UseCacheForHelpers add helper columns and fill their text, so they survive the
        /// rebuild. Both cast DataSource to DataTable.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e) {
            base.OnDataSourceChanged(e);
            GridDataSourceChanged();
            UseCacheForHelpers();
        }


        protected override void OnSorted(EventArgs e) 
        {
            // With sorting blocked, the Sorted event is not raised and the recorded sort stays
            // unchanged.
            if (!cyvetoZakazatSortovani) 
            {
                base.OnSorted(e);
                this.SortColumnW = this.SortedColumn.Name;
                this.SortOrderW = this.SortOrder.ToString();
                // handleMenu with 5 changes no sort. It only brings the menu's check marks and the
                // cancel-sort item in line with the new SortOrder.
                handleMenu(5);
            }
        }

        protected override void OnDataMemberChanged(EventArgs e) {
            base.OnDataMemberChanged(e);
            // Rebuilds the columns but, unlike OnDataSourceChanged, does not refill helper
            // columns.
            GridDataSourceChanged();
        }

        public void AssignHelperColumnTo(string columnName) {
            // A duplicate name is ignored. The helper column is created on the next DataSource
            // change, so register before binding.
            if (!helperColumns.Contains(columnName)) {
                helperColumns.Add(columnName);
            }
        }

        public bool CreateColumnsOnDataSourceChanged {
            get { return _createColumns; }
            set { _createColumns = value; }
        }

        public Dictionary<string, object> KeyDisplay {
            get {
                // Returns the live dictionary, not a copy. init has already added the empty-Guid
                // entry, so it is not null after construction.
                return p_KeyDisplayValue;
            }
        }

        private void CollectionDataFlush() {
            // Runs only once the metadata dictionaries exist. They are emptied but kept, so later
            // AddMetaDataInfo calls reuse them.
            if (p_DataPropertyAvCellType != null) {
                p_DataPropertyDataType.Clear();
                p_DataPropertyAvCellType.Clear();
                p_DataPropertyColumnName.Clear();
                p_DataPropertyReadOnly.Clear();
                p_KeyDisplayValue.Clear();
                p_DataPropertyColor.Clear();
                p_ColumnDefaultEmptyValue.Clear();
                p_CacheInfo.Clear();
                p_RowColors.Clear();
                p_MaxColumnSize.Clear();
                p_MinColumnSize.Clear();
                p_Params.Clear();
                p_RowFilters.Clear();
                p_SumColumns.Clear();
                p_SumListColumns.Clear();
            }
        }

        public void ForceColorFlush() {
            // Clears row colours from rules and per-column colours. Row colours come back only
            // when rules run again, for example through RepaintHelpers.
            p_RowColors.Clear();
            p_DataPropertyColor.Clear();
        }

        public void RepaintHelpers() {
            // Reruns colour rules, then read-only rules, over every row.
            this.UsePaintHelperOnAllRows();
            this.UsePaintHelper2OnAllRows();
        }

        public void SetColumnTypeForCell(string DataPropertyName, Type CellType) {
            // Only replaces the type of a column that is already registered; an unknown name is
            // ignored. Column templates are chosen from this type at the next rebuild.
            if (p_DataPropertyAvCellType != null && p_DataPropertyAvCellType.ContainsKey(DataPropertyName)) {
                p_DataPropertyAvCellType[DataPropertyName] = CellType;
            }
        }

        public void AddKeyDisplayValue(string Guid, object Display) {
            if (p_KeyDisplayValue == null)
                p_KeyDisplayValue = new Dictionary<string, object>();
            // Null keys, null texts and keys already present are skipped. The first text for a
            // code therefore wins, and a later call cannot overwrite it.
            if (Guid != null && Display != null && !p_KeyDisplayValue.ContainsKey(Guid)) {
                p_KeyDisplayValue.Add(Guid, Display);
            }
        }

        /// <summary>
        /// Codes are keyed in lower case (AvCiselnik) or trimmed upper case (ISupportDDAvGridView);
        /// a code the lookup lacks gives an empty text.
        /// </summary>
        private string vratPopisKodu(string kod) {
            object popis;
            // For the code ' Ab ' the lookup tries ' ab ' first, then 'AB'.
            if (p_KeyDisplayValue.TryGetValue(kod.ToLower(), out popis) || p_KeyDisplayValue.TryGetValue(kod.Trim().ToUpper(), out popis))
                return (string)popis;
            return string.Empty;
        }

        /// <summary>
        /// Default empty value 
        /// </summary>
        private static string columnDefaultEmptyValueNenastavenDef { get { return "columnDefaultEmptyValueNenastavenDef"; } }

        /// <summary>
        /// The shorter overloads pass -1 for both sizes, which means no clamp in ApplyAutoSize.
        /// They also pass the sentinel text meaning no empty value was given, which
        /// GetColumnDefaultEmptyValue later resolves by data type.
        /// </summary>
        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Color ColumnColor) {
            AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, ColumnColor, null, -1, -1, columnDefaultEmptyValueNenastavenDef);
        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Color ColumnColor, Hashtable Params) {
            AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, ColumnColor, Params, -1, -1, columnDefaultEmptyValueNenastavenDef);
        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Color ColumnColor, Hashtable Params, int MaxColumnSize, int MinColumnSize) {
            AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, ColumnColor, Params, MaxColumnSize, MinColumnSize, columnDefaultEmptyValueNenastavenDef);
        }

        /// <summary>
        /// Registering a name again replaces its earlier metadata. HideAndPeek removes the old
        /// entries before the Dictionary.Add calls, which would otherwise throw on a duplicate.
        /// </summary>
        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Color ColumnColor, Hashtable Params, int MaxColumnSize, int MinColumnSize, object columnDefaultEmptyValue) {
            // All the dictionaries are created together on the first call.
            if (p_DataPropertyAvCellType == null) {
                p_DataPropertyDataType = new Dictionary<string, Type>();
                p_DataPropertyAvCellType = new Dictionary<string, Type>();
                p_DataPropertyColumnName = new Dictionary<string, string>();
                p_DataPropertyReadOnly = new Dictionary<string, bool>();
                p_DataPropertyColor = new Dictionary<string, Color>();
                p_ColumnDefaultEmptyValue = new Dictionary<string, object>();
                p_Params = new Dictionary<string, Hashtable>();
                p_MaxColumnSize = new Dictionary<string, int>();
                p_MinColumnSize = new Dictionary<string, int>();
                p_RowFilters = new Dictionary<string, string>();
            }


            HideAndPeek(DataPropertyName);

            // p_Params and p_DataPropertyAvCellType must hold the new entry before
            // UseMeAndThrowMeAway runs, because it reads both for this DataPropertyName.
            p_Params.Add(DataPropertyName, Params);
            p_DataPropertyDataType.Add(DataPropertyName, ColumnTypeForCell);
            p_DataPropertyAvCellType.Add(DataPropertyName, ColumnTypeForCell);
            // For a lookup type, this loads all its codes and texts into p_KeyDisplayValue now, at
            // registration time.
            UseMeAndThrowMeAway(ColumnTypeForCell, DataPropertyName);
            p_DataPropertyColumnName.Add(DataPropertyName, ColumnName);
            p_DataPropertyReadOnly.Add(DataPropertyName, ReadOnly);
            p_DataPropertyColor.Add(DataPropertyName, ColumnColor);
            // A null empty value is stored as an empty string rather than null.
            if (columnDefaultEmptyValue == null) columnDefaultEmptyValue = "";
            p_ColumnDefaultEmptyValue.Add(DataPropertyName, columnDefaultEmptyValue);
            p_MinColumnSize.Add(DataPropertyName, MinColumnSize);
            p_MaxColumnSize.Add(DataPropertyName, MaxColumnSize);
        }

        /// <summary>
        /// Removes a name's metadata from every per-column dictionary except p_RowFilters, so a row
        /// filter set for the name survives re-registration.
        /// </summary>
        public void HideAndPeek(string DataPropertyName) {
            if (p_DataPropertyAvCellType.ContainsKey(DataPropertyName)) {
                p_DataPropertyDataType.Remove(DataPropertyName);
                p_DataPropertyAvCellType.Remove(DataPropertyName);
                p_DataPropertyColumnName.Remove(DataPropertyName);
                p_DataPropertyReadOnly.Remove(DataPropertyName);
                p_DataPropertyColor.Remove(DataPropertyName);
                p_ColumnDefaultEmptyValue.Remove(DataPropertyName);
                p_Params.Remove(DataPropertyName);
                p_MinColumnSize.Remove(DataPropertyName);
                p_MaxColumnSize.Remove(DataPropertyName);
            }
        }

        private void init() {
            p_BSource = new BindingSource();
            iniVzhledu();
            // The empty Guid's text is added now, using EmptyGuidValue as it is at construction.
            // Since AddKeyDisplayValue keeps the first text, setting EmptyGuidValue later does not
            // change this entry.
            AddKeyDisplayValue(Guid.Empty.ToString(), EmptyGuidValue);

            // Type-ahead needs both hooks: a header click picks the column, and KeyPress searches
            // it.
            this.SortCompare += new DataGridViewSortCompareEventHandler(AvGridView_SortCompare);
            this.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(AvGridView_ColumnHeaderMouseClick);
            this.KeyPress += new KeyPressEventHandler(AvGridView_KeyPress);
            this.CellEndEdit += new DataGridViewCellEventHandler(AvGridView_CellEndEdit);
        }

        void AvGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
        }

        /// <summary>
        /// Dat jen true pokud se nekde skutecne zvoli razeni - a to jen jednou
        /// - pak se znovu na false nastavit nemá
        /// </summary>
        public bool CYVETOZakazatSortovani {
            // Checked by both Sort overloads, OnSorted, handleMenu, SortByRawValue and
            // helper-header sorting. Column building also reads it and marks new columns
            // NotSortable.
            get { return cyvetoZakazatSortovani; }
            set {
                cyvetoZakazatSortovani = value;
            }
        }

        public override void Sort(DataGridViewColumn dataGridViewColumn, ListSortDirection direction) {
            // When sorting is blocked, the call returns without reordering anything or raising
            // Sorted.
            if (!cyvetoZakazatSortovani)
                base.Sort(dataGridViewColumn, direction);
        }

        public override void Sort(IComparer comparer) {
            if (!cyvetoZakazatSortovani)
                base.Sort(comparer);
        }

        /// <summary>
        /// If the current cell is editing it is deselected, and the current cell is then cleared
        /// before sorting, so no cell stays current while the rows reorder.
        /// </summary>
        private void innerSort(DataGridViewColumn dataGridViewColumn, ListSortDirection direction) {
            if (!CYVETOZakazatSortovani) {
                if (this.CurrentCell != null) {
                    if (this.CurrentCell.IsInEditMode)
                        this.CurrentCell.Selected = false;
                    this.CurrentCell = null;
                }
                this.Sort(dataGridViewColumn, direction);
            }
        }

        private void AvGridView_KeyPress(object sender, KeyPressEventArgs e) {
            // Type-ahead is active only after a column has been clicked. The KeyChar value 1
            // (Ctrl+A) is ignored. A key typed while a cell is in edit belongs to its editor
            // (Mono raises the grid's KeyPress after passing the key to the editor).
            if (actualColumnIndexForTypoz != -1 && e.KeyChar != 1 && !IsCurrentCellInEditMode) {
                // On the first key in a column with no sort glyph, the column is sorted descending
                // before the search runs.
                if (Columns[actualColumnIndexForTypoz].HeaderCell.SortGlyphDirection == SortOrder.None) {
                    innerSort(Columns[actualColumnIndexForTypoz], ListSortDirection.Descending);
                }

                // Switching columns discards the earlier prefix.
                if (lastColumnIndexForTypoz != actualColumnIndexForTypoz) {
                    charTyped = null;
                }
                lastColumnIndexForTypoz = actualColumnIndexForTypoz;
                char[] dummyChars = charTyped;
                // A fresh prefix starts as one NUL char, so the array always has a first slot that
                // Trim removes later.
                if (dummyChars == null) dummyChars = new char[1];
                int matches = 0;

                // Backspace drops the last char. From NUL+'a' it leaves just NUL, so searchString
                // becomes empty and no row is selected; matches was set to 1, so no error shows.
                // From a lone NUL it resets the prefix to null and no search runs.
                if (e.KeyChar == 8) {
                    //klavesa BackSpace

                    if (dummyChars.Length == 1) charTyped = null;
                    else {
                        charTyped = new char[dummyChars.Length - 1];
                        Array.ConstrainedCopy(dummyChars, 0, charTyped, 0, dummyChars.Length - 1);
                        matches = 1;
                    }
                } else {
                    //Enter se ignoruje
                    switch (e.KeyChar) {
                        // Enter and line feed leave the prefix unchanged. The search below then
                        // runs again with it, if one exists.
                        case '\r': break;
                        case '\n': break;
                        default:
                            // Any other key is appended: NUL+'a' plus 'b' gives NUL+'a'+'b', which
                            // is searched as 'ab'.
                            charTyped = new char[dummyChars.Length + 1];
                            Array.ConstrainedCopy(dummyChars, 0, charTyped, 0, dummyChars.Length);
                            charTyped[dummyChars.Length] = e.KeyChar;
                            break;
                    }
                }
                // new string on a null array gives an empty string, and trimming NUL chars removes
                // the leading slot.
                string searchString = new string(charTyped);
                searchString = searchString.Trim(new char[1]);
                if (charTyped != null) {
                    // Rows whose text starts with the prefix, ignoring case, are selected and the
                    // rest are deselected. An empty prefix matches nothing, and rows shorter than
                    // the prefix keep their selection state.
                    foreach (DataGridViewRow row in this.Rows) {
                        string stringToSearch = row.Cells[lastColumnIndexForTypoz].Value.ToString();
                        if (stringToSearch.Length >= searchString.Length) {
                            string dummyStringNecoJakoPomocnaTridaAvSearchAssistant = stringToSearch.Substring(0, searchString.Length);
                            if (string.Compare(dummyStringNecoJakoPomocnaTridaAvSearchAssistant, searchString, true) == 0 && dummyStringNecoJakoPomocnaTridaAvSearchAssistant != string.Empty) {
                                this.SetSelectedRowCore(row.Index, true);
                                matches++;
                            } else {
                                this.SetSelectedRowCore(row.Index, false);
                            }
                        }
                    }
                    searchAssistant.Visible = true;
                    searchAssistant.Location = new System.Drawing.Point(2, 2);
                    searchAssistant.SearchingText = searchString;
                    if (this.SelectedRows.Count > 0) {
                        // Scrolls so the last entry in SelectedRows shows with two rows above it.
                        // Index 10 puts row 8 at the top, while indexes 0 to 2 are scrolled to the
                        // top themselves.
                        if (this.SelectedRows[this.SelectedRows.Count - 1].Index > 2) {
                            this.FirstDisplayedScrollingRowIndex = this.SelectedRows[this.SelectedRows.Count - 1].Index - 2;
                        } else {
                            this.FirstDisplayedScrollingRowIndex = this.SelectedRows[this.SelectedRows.Count - 1].Index;
                        }
                    }
                    // Zero matches makes the overlay signal an error.
                    if (matches == 0) {
                        searchAssistant.Error();
                    }
                }
            }
        }

        private void AvGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            // Picks the column that type-ahead searches.
            actualColumnIndexForTypoz = e.ColumnIndex;
        }

        /// <summary>
        /// Compares raw cell values with the invariant comparer, so numbers compare as numbers and
        /// null sorts before any value. Values of types that cannot be compared with each other
        /// make CompareTo throw.
        /// </summary>
        private void AvGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e) {
            //troubles pro prazdny Stringy o ktery se nekdo snaza do DOUBLA hodnoty
            e.SortResult = Comparer.DefaultInvariant.Compare(e.CellValue1, e.CellValue2);
        }

        /// <summary>
        /// Returns null for a name without metadata, or before any metadata exists.
        /// </summary>
        public Type GetAvTypeForCell(string DataPropertyName) {
            if (p_DataPropertyAvCellType != null && p_DataPropertyAvCellType.ContainsKey(DataPropertyName))
                return p_DataPropertyAvCellType[DataPropertyName];
            else return null;
        }

        public bool HasSomeAgregate() {
            // True once any column has been added to the sums.
            if (p_SumColumns.Count == 0) return false; else return true;
        }

        public void AddColumnToSumColumns(string columnName) {
            // A duplicate name is ignored. The total stays at 0 until CountAgregate runs.
            if (!p_SumColumns.ContainsKey(columnName)) {
                p_SumColumns.Add(columnName, 0);
                p_SumListColumns.Add(columnName);
            }
        }

        public Dictionary<string, decimal> SumColumns { get { return p_SumColumns; } }

        /// <summary>
        /// For each summed column in registration order, parses every DataTable row's value as a
        /// decimal in the current culture and adds it. Values that fail to parse, including
        /// DBNull's empty text, are skipped, so rows 2, empty and 3 give 5. It reads the whole
        /// table, not only the rows a filter shows.
        /// </summary>
        public void CountAgregate() {
            decimal myDec = 0;
            foreach (string columnName in p_SumListColumns) {
                foreach (DataRow row in ((DataTable)this.DataSource).Rows) {
                    try {
                        myDec += decimal.Parse(row[columnName].ToString());
                        p_SumColumns[columnName] = myDec;
                    } catch {
                    }
                }
                // Reset so each column's total starts from zero.
                myDec = 0;
            }
        }

        /// <summary>
        /// Sorts the grid rows with the comparer, then rewrites the DataTable in that order. The
        /// sorted rows are imported into an empty clone, the table is cleared, and the clone's rows
        /// are imported back. Afterwards the table's rows are new DataRow objects, so references to
        /// the old ones no longer point into it. DataSource must be a DataTable.
        /// </summary>
        public virtual void SortByRawValue(IComparer<DataGridViewRow> comparer) {
            if (!cyvetoZakazatSortovani) {
                List<DataGridViewRow> DataList = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in Rows) {
                    DataList.Add(row);
                }
                DataList.Sort(comparer);

                BindingSource bs = this.DataSource as BindingSource;
                DataView defaultView = (this.DataSource as DataTable).DefaultView;
                DataTable clone = defaultView.Table.Clone();

                foreach (DataGridViewRow row in DataList) {
                    clone.ImportRow((row.DataBoundItem as DataRowView).Row);
                }
                defaultView.Table.Rows.Clear();
                foreach (DataRow row in clone.Rows) {
                    defaultView.Table.ImportRow(row);
                }
            }
        }

        /// <summary>
        /// Stores or replaces the filter for the name, then redraws. CiselnikDataViewInColumn
        /// applies it to the lookup view it builds for that column, and UseMeAndThrowMeAway looks
        /// it up under the cell type's full name.
        /// </summary>
        public void SetRowFilterForColumn(string DataPropertyName, string RowFilter) {

            if (p_RowFilters == null)
                p_RowFilters = new Dictionary<string, string>();
            if (p_RowFilters.ContainsKey(DataPropertyName))
                p_RowFilters[DataPropertyName] = RowFilter;
            else
                p_RowFilters.Add(DataPropertyName, RowFilter);
            this.Refresh();
        }

        /// <summary>
        /// Any header text containing the sequence '\n\r' sets the header row to twice the measured
        /// text height plus 1, so 15 gives 31. With several such headers, the last one measured
        /// sets the height.
        /// </summary>
        public void ChangeColumnHeaderBySlashRSlashN() {
            foreach (string key in p_DataPropertyColumnName.Keys) {
                if (p_DataPropertyColumnName[key].Contains("\n\r")) {
                    // sloupec bez vlastniho pisma meri pismem gridu (Mono TextRenderer pismo null neprijme)
                    Size newHei = TextRenderer.MeasureText(p_DataPropertyColumnName[key], this.Columns[key].DefaultCellStyle.Font ?? this.Font);
                    if (newHei.Height != 0) {
                        this.ColumnHeadersHeight = 2 * newHei.Height + 1;
                    }
                }
            }
        }

        protected override void OnCellValidated(DataGridViewCellEventArgs e) {
            base.OnCellValidated(e);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e) {
            // Reruns colour and read-only rules over all rows whenever a cell value is pushed.
            RepaintAllHelpers();
        }

        protected override void OnCellLeave(DataGridViewCellEventArgs e) {
            base.OnCellLeave(e);
        }

        /// <summary>
        /// Otevreny editor jde pri posunu mrizky se svou bunkou; bunka posunuta mimo mrizku svou editaci zapise.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs e) {
            base.OnScroll(e);
            if (IsCurrentCellInEditMode && EditingControl != null) {
                // A zero width from GetCellDisplayRectangle means no part of the cell is displayed
                // any more.
                Rectangle bunka = GetCellDisplayRectangle(CurrentCell.ColumnIndex, CurrentCell.RowIndex, false);
                if (bunka.Width == 0)
                    EndEdit();
                else
                    CurrentCell.PositionEditingControl(true, true, bunka, Bounds, CurrentCell.InheritedStyle, false, false, false, false);
            }
        }

        /// <summary>
        /// Returns null when no filter was set for the name.
        /// </summary>
        public string GetRowFilterForColumn(string DataPropertyName) {
            if (p_RowFilters != null && p_RowFilters.ContainsKey(DataPropertyName))
                return p_RowFilters[DataPropertyName];
            else return null;
        }

        /// <summary>
        /// For each helper column, adds a string DataColumn and a hidden grid column, both named
        /// '_helper_' plus the name, unless the table has one already. It then fills each row with
        /// the looked-up text of the code. A row with code 'abc' gets the text stored under 'abc'
        /// or 'ABC'; an empty or unknown code gets an empty text.
        /// </summary>
        private void UseCacheForHelpers() {
            foreach (string helpCell in helperColumns) {
                if (!((DataTable)this.DataSource).Columns.Contains("_helper_" + helpCell)) {
                    ((DataTable)this.DataSource).Columns.Add(new DataColumn("_helper_" + helpCell, typeof(string)));
                    DataGridViewColumn column = new DataGridViewColumn();
                    column.DataPropertyName = "_helper_" + helpCell;
                    column.Name = "_helper_" + helpCell;
                    column.HeaderText = "_helper_" + helpCell;
                    column.CellTemplate = new AvDataGridViewCell();
                    column.Visible = false;
                    this.Columns.Add(column);
                }
            }

            // A second pass over the table's columns, so every helper column, new or existing, is
            // refreshed for all rows.
            foreach (DataColumn column in ((DataTable)this.DataSource).Columns) {
                if (helperColumns.Contains(column.ColumnName)) {
                    foreach (DataRow radek in ((DataTable)this.DataSource).Rows) {
                        string displVal = string.Empty;
                        string val = radek[column.ColumnName].ToString();
                        if (!string.IsNullOrEmpty(val))
                            displVal = vratPopisKodu(val);
                        radek["_helper_" + column.ColumnName] = displVal;
                    }
                }
            }
        }

        private void UseMeAndThrowMeAway(Type TypeOfCell) { UseMeAndThrowMeAway(TypeOfCell, null); }
        //metoda sbira info pro Cache pokud se jedna o dedici z AvCiselnik nebo ISupport 
        private void UseMeAndThrowMeAway(Type TypeOfCell, string DataPropertyName) {
            // Loads a lookup type's display texts into p_KeyDisplayValue. An AvCiselnik subclass
            // is created by reflection from its assembly, given this column's parameters and any
            // filter stored under the type's full name, and loaded with NactiRucneData. Each of
            // its rows is then added lower-cased with its display text, and the instance is
            // disposed. An ISupportDDAvGridView type adds each DDDItems key trimmed and
            // upper-cased. These are the two key forms vratPopisKodu tries.
            if (p_CacheInfo == null)
                p_CacheInfo = new Dictionary<string, Type>();
            if (!p_CacheInfo.ContainsValue(TypeOfCell)) {
                if ((TypeOfCell != null)
                               && TypeOfCell.IsSubclassOf(typeof(AvCiselnik))
                               ) {
                    Assembly myLoadedAssembly = Assembly.GetAssembly(TypeOfCell);
                    AvCiselnik thisAvCiselnik =
                        myLoadedAssembly.CreateInstance(TypeOfCell.ToString()) as AvCiselnik;
                    if (thisAvCiselnik != null) {
                        CYVETO.CYVETOFramework.Session.IsClient = true;
                        // Aktual is false for this full load, while CiselnikDataViewInColumn
                        // passes its caller's value instead.
                        thisAvCiselnik.Aktual = false;
                        if (DataPropertyName != null) {
                            Hashtable Params = p_Params[DataPropertyName];
                            if (Params != null) {
                                thisAvCiselnik.AdditionalParms = Params;
                            }
                        }
                        if (p_RowFilters.ContainsKey(p_DataPropertyAvCellType[DataPropertyName].ToString()))
                            thisAvCiselnik.CurrentDataView.RowFilter = p_RowFilters[p_DataPropertyAvCellType[DataPropertyName].ToString()];
                        thisAvCiselnik.NactiRucneData();

                        // Every row of the loaded table is added, not only the rows the filter
                        // shows, because the loop walks Table.Rows rather than the view.
                        foreach (DataRow DR in thisAvCiselnik.CurrentDataView.Table.Rows) {
                            string ValueToDisplay = thisAvCiselnik.GetValueToDisplay(DR);
                            AddKeyDisplayValue(DR[thisAvCiselnik.KeyField].ToString().ToLower(), ValueToDisplay);
                        }
                    }
                    thisAvCiselnik.Dispose();
                    thisAvCiselnik = null;
                }
                else if ((TypeOfCell != null)
                                       && ImplementsISupportDDAvGridView(TypeOfCell)) {
                    Assembly myLoadedAssembly = Assembly.GetAssembly(TypeOfCell);
                    ISupportDDAvGridView avSupportDDAvGridView =
                        myLoadedAssembly.CreateInstance(TypeOfCell.ToString()) as ISupportDDAvGridView;

                    if (avSupportDDAvGridView != null) {
                        CYVETO.CYVETOFramework.Session.IsClient = true;
                        if (avSupportDDAvGridView.DDDItems != null) {
                            int iter = 0;
                            foreach (string k in avSupportDDAvGridView.DDDItems.Keys) {
                                string v = avSupportDDAvGridView.DDDItems[k];
                                // Keys are trimmed and upper-cased to match the second form
                                // vratPopisKodu tries.
                                AddKeyDisplayValue(k.Trim().ToUpper(), v);
                                iter++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets each column's DisplayIndex to its name's position among the metadata keys, so keys
        /// [B, A] put B first and A second. A name with no grid column is skipped, because the name
        /// indexer returns null for it. Then it redraws and reruns the rules.
        /// </summary>
        private void orderColumnsByMetaData() {
            Dictionary<int, string> columnOrder = new Dictionary<int, string>();
            int i = 0;
            foreach (string dpName in p_DataPropertyColumnName.Keys) {
                columnOrder.Add(i, dpName);
                i++;
            }
            foreach (int orderAt in columnOrder.Keys) {
                if (this.Columns[columnOrder[orderAt]] != null)
                    this.Columns[columnOrder[orderAt]].DisplayIndex = orderAt;
            }
            this.Refresh();
            RepaintAllHelpers();
        }

        /// <summary>
        /// Vytvori ciselnik daneho typu a nacte jeho data
        /// </summary>
        /// <param name="Aktual"></param>
        /// <param name="AddParams"></param>
        /// <returns></returns>
        private AvCiselnik UseMeCreateViewAndThrowMeAway(Type TypeOfCell, bool Aktual, Hashtable AddParams) {
            // Returns null when the type is not an AvCiselnik subclass. Otherwise it returns a
            // loaded instance that the caller owns.
            AvCiselnik thisAvCiselnik = null;
            if (
                (TypeOfCell != null) &&
                TypeOfCell.IsSubclassOf(typeof(AvCiselnik))
               ) {
                Assembly myLoadedAssembly = Assembly.GetAssembly(TypeOfCell);
                thisAvCiselnik = myLoadedAssembly.CreateInstance(TypeOfCell.ToString()) as AvCiselnik;
                if (thisAvCiselnik != null) {
                    CYVETO.CYVETOFramework.Session.IsClient = true;
                    thisAvCiselnik.Aktual = Aktual;
                    if (AddParams != null) {
                        thisAvCiselnik.AdditionalParms = AddParams;
                    }
                    thisAvCiselnik.NactiRucneData();
                }
            }
            return thisAvCiselnik;
        }

        /// <summary>
        /// Vraci view ciselniku; aktual = Aktual(nepouzito),ColumnName=sloupec na kterem klesk pri CiselnikExpanded
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="Aktual"></param>
        public DataView CiselnikDataViewInColumn(string ColumnName, bool Aktual) {
            // The column must have metadata, since both dictionary indexers throw for an unknown
            // name. A new lookup is built and loaded on every call, and any row filter stored for
            // the column is applied to its view.
            Type TypeOfCell = p_DataPropertyAvCellType[ColumnName];
            AvCiselnik tmpHolder = UseMeCreateViewAndThrowMeAway(TypeOfCell, Aktual, p_Params[ColumnName]);
            //pokud byl definovan filter a byl uz U
            if (p_RowFilters.ContainsKey(ColumnName)) {
                tmpHolder.CurrentDataView.RowFilter = p_RowFilters[ColumnName];
            }
            return tmpHolder.CurrentDataView;
        }

        /// <summary>
        /// zakladni inicializace typu ciar s gridem a kazde stylu header
        /// </summary>
        private void iniVzhledu() {
            // Row and header heights start at DefaultColumnHeight's initial value. Later changes
            // to that property do not resize them.
            this.RowTemplate.Height = p_DefaultColumnHeight;
            ColumnHeadersHeight = p_DefaultColumnHeight;

            // Headers use bold Tahoma and rows regular Tahoma, both at the grid's default cell
            // font size.
            this.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", this.DefaultCellStyle.Font.Size, FontStyle.Bold);

            this.RowsDefaultCellStyle.Font = new Font("Tahoma", this.DefaultCellStyle.Font.Size, FontStyle.Regular);
            // The context menu is built when the grid gets a parent, not here.
            this.ParentChanged += new EventHandler(AvGridView_ParentChanged);
            ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;

            this.Controls.Add(searchAssistant);
            searchAssistant.Visible = false;
        }

        /// <summary>
        /// Vlastni metoda GetClipboardContent aby nepadala v hloupych pripadech,
        /// pokud je celka NULL, pak pouzije fcni z base.., ktera prechazi na
        /// base GetClipboardContent co v metode padne!
        /// </summary>
        public override DataObject GetClipboardContent() {
            // Copies only the current cell's text, whatever else is selected. With no current cell
            // or a null value, the clipboard gets an empty string.
            if (this.CurrentCell != null && this.CurrentCell.Value != null) {
                return new DataObject(this.CurrentCell.Value.ToString());
            } else {
                return new DataObject(string.Empty);
            }
        }

        #region pravymyskliknu pomocne menu
        private void AvGridView_ParentChanged(object sender, EventArgs e) {
            // Runs whenever the grid gets a parent. It builds the header context menu, whose items
            // act on the column last entered by the mouse.
            if (this.Parent != null) {
                contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(new System.ComponentModel.Container());
                this.svStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.ssToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.zrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.rmSloupceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.usSloupceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.usvsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.ukSloupecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
                this.SuspendLayout();

                // Menu order: sort ascending, sort descending, cancel sort, separator, fit this
                // column, freeze column, separator, fit all columns, turn off automatic widths.
                this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.svStripMenuItem,
            this.ssToolStripMenuItem,
            this.zrToolStripMenuItem,
            this.toolStripSeparator1,
            this.usSloupceToolStripMenuItem,
            this.ukSloupecToolStripMenuItem,
            this.toolStripSeparator2,
            this.usvsToolStripMenuItem,
            this.rmSloupceToolStripMenuItem});
                this.contextMenuStrip1.Name = "contextMenuStrip1";
                this.contextMenuStrip1.Size = new System.Drawing.Size(218, 148);
                // 
                // svStripMenuItem
                // 
                this.svStripMenuItem.Name = "svStripMenuItem";
                this.svStripMenuItem.Size = new System.Drawing.Size(217, 22);
                this.svStripMenuItem.Text = "Seřadit vzestupně";
                this.svStripMenuItem.Image = global::WinControls.Properties.Resources.GridAZ;
                this.svStripMenuItem.CheckOnClick = true;
                this.svStripMenuItem.Click += new System.EventHandler(this.svStripMenuItem_Click);
                // 
                // ssToolStripMenuItem
                // 
                this.ssToolStripMenuItem.Name = "ssToolStripMenuItem";
                this.ssToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
                this.ssToolStripMenuItem.Text = "Seřadit sestupně";
                this.ssToolStripMenuItem.Image = global::WinControls.Properties.Resources.GridZA;
                this.ssToolStripMenuItem.CheckOnClick = true;
                this.ssToolStripMenuItem.Click += new System.EventHandler(this.ssToolStripMenuItem_Click);
                // 
                // zrToolStripMenuItem
                // 
                this.zrToolStripMenuItem.Name = "zrToolStripMenuItem";
                this.zrToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
                this.zrToolStripMenuItem.Text = "Zrušit řazení";
                // Cancel sort starts disabled; handleMenu enables it while the grid reports a
                // sort.
                this.zrToolStripMenuItem.Enabled = false;
                this.zrToolStripMenuItem.Click += new System.EventHandler(this.zrToolStripMenuItem_Click);
                // 
                // usSloupceToolStripMenuItem
                // 
                this.usSloupceToolStripMenuItem.Name = "usSloupceToolStripMenuItem";
                this.usSloupceToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
                this.usSloupceToolStripMenuItem.Text = "Upravit šířku sloupce";
                this.usSloupceToolStripMenuItem.Image = global::WinControls.Properties.Resources.GridUSS;
                this.usSloupceToolStripMenuItem.Click += new System.EventHandler(this.usSloupceToolStripMenuItem_Click);
                // 
                // rmSloupceToolStripMenuItem
                // 
                this.rmSloupceToolStripMenuItem.Name = "rmSloupceToolStripMenuItem";
                this.rmSloupceToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
                this.rmSloupceToolStripMenuItem.Text = "Zrušit automatickou šířku sloupců";
                this.rmSloupceToolStripMenuItem.Click += new System.EventHandler(this.rmSloupceToolStripMenuItem_Click);
                // 
                // ukSloupecToolStripMenuItem
                // 
                this.ukSloupecToolStripMenuItem.Name = "ukSloupecToolStripMenuItem";
                this.ukSloupecToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
                this.ukSloupecToolStripMenuItem.Text = "Ukotvit sloupec";
                this.ukSloupecToolStripMenuItem.CheckOnClick = true;
                this.ukSloupecToolStripMenuItem.Image = global::WinControls.Properties.Resources.FreezeColumn;
                this.ukSloupecToolStripMenuItem.Click += new System.EventHandler(this.ukSloupecToolStripMenuItem_Click);
                // 
                // usSloupceToolStripMenuItem
                // 
                this.usSloupceToolStripMenuItem.Name = "usSloupceToolStripMenuItem";
                this.usSloupceToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
                this.usSloupceToolStripMenuItem.Text = "Upravit šířku sloupce";
                this.usSloupceToolStripMenuItem.Image = global::WinControls.Properties.Resources.GridUSS;
                this.usSloupceToolStripMenuItem.Click += new System.EventHandler(this.usSloupceToolStripMenuItem_Click);
                // 
                // usvsToolStripMenuItem
                // 
                this.usvsToolStripMenuItem.Name = "usvsToolStripMenuItem";
                this.usvsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
                this.usvsToolStripMenuItem.Text = "Upravit šířky všech sloupců";
                this.usvsToolStripMenuItem.Click += new System.EventHandler(this.usvsToolStripMenuItem_Click);
                // 
                // toolStripSeparator1
                // 
                this.toolStripSeparator1.Name = "toolStripSeparator1";
                this.toolStripSeparator1.Size = new System.Drawing.Size(214, 6);
                // 
                // toolStripSeparator2
                // 
                this.toolStripSeparator2.Name = "toolStripSeparator2";
                this.toolStripSeparator2.Size = new System.Drawing.Size(214, 6);

                // Mouse tracking sets which column the menu items act on.
                this.CellMouseEnter += new DataGridViewCellEventHandler(AvGridView_CellMouseEnter);
                this.contextMenuStrip1.Opened += new EventHandler(contextMenuStrip1_Opened);

                this.ResumeLayout();
            }
        }
        private void rmSloupceToolStripMenuItem_Click(object sender, EventArgs e) {
            // Turns off grid-wide automatic column widths and leaves the current widths in place.
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }
        private void contextMenuStrip1_Opened(object sender, EventArgs e) {
            // Shows the freeze item checked when the column under the mouse is frozen.
            if (Columns[actualCellColumnIndex].Frozen) {
                ukSloupecToolStripMenuItem.CheckState = CheckState.Checked;
            } else {
                ukSloupecToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
        }
        private void ukSloupecToolStripMenuItem_Click(object sender, EventArgs e) {
            // Toggles freezing of that column. DataGridView also freezes every column displayed to
            // its left.
            Columns[actualCellColumnIndex].Frozen = !Columns[actualCellColumnIndex].Frozen;
        }
        private void AvGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            actualCellColumnIndex = e.ColumnIndex;
        }
        private void usvsToolStripMenuItem_Click(object sender, EventArgs e) {
            // Turns on grid-wide sizing to displayed cells, then fixes the column under the mouse
            // at its resulting width so that column no longer auto-sizes.
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.AllowUserToOrderColumns = true;
            this.AllowUserToResizeColumns = true;
            int w = this.Columns[actualCellColumnIndex].Width;
            this.Columns[actualCellColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Columns[actualCellColumnIndex].Width = w;
        }
        private void usSloupceToolStripMenuItem_Click(object sender, EventArgs e) {
            // Auto-sizes one column to its displayed cells and reads the width that gives. It then
            // turns auto-size off and sets that width back, so the column keeps it but stays
            // user-resizable.
            this.Columns[actualCellColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.AllowUserToOrderColumns = true;
            this.AllowUserToResizeColumns = true;
            int w = this.Columns[actualCellColumnIndex].Width;
            this.Columns[actualCellColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Columns[actualCellColumnIndex].Width = w;
        }
        private void zrToolStripMenuItem_Click(object sender, EventArgs e) {
            handleMenu(0);
        }
        private void ssToolStripMenuItem_Click(object sender, EventArgs e) {
            handleMenu(1);
        }
        private void svStripMenuItem_Click(object sender, EventArgs e) {
            handleMenu(2);
        }
        /// <summary>
        /// Codes: 0 clears the DataTable view's sort, 1 sorts descending and 2 ascending by the
        /// menu column's DataPropertyName, as in 'Price DESC'. Any other code, such as 5 from
        /// OnSorted, only updates the menu. Does nothing when no menu column is set or sorting is
        /// blocked.
        /// </summary>
        private void handleMenu(int x) {
            if (actualCellColumnIndex == -1) return;
            if (!cyvetoZakazatSortovani) {
                string dpName = this.Columns[actualCellColumnIndex].DataPropertyName;
                switch (x) {
                    case 0: ((DataTable)DataSource).DefaultView.Sort = ""; break;
                    case 1: ((DataTable)DataSource).DefaultView.Sort = dpName + " DESC"; break;
                    case 2: ((DataTable)DataSource).DefaultView.Sort = dpName + " ASC"; break;
                    default: break;
                }
                // The check marks and the cancel item follow the grid's SortOrder after the
                // change.
                switch (this.SortOrder) {
                    case SortOrder.None:
                        zrToolStripMenuItem.Enabled = false;
                        ssToolStripMenuItem.Checked = false;
                        svStripMenuItem.Checked = false;
                        break;
                    case SortOrder.Ascending:
                        zrToolStripMenuItem.Enabled = true;
                        ssToolStripMenuItem.Checked = false;
                        svStripMenuItem.Checked = true;
                        break;
                    case SortOrder.Descending:
                        zrToolStripMenuItem.Enabled = true;
                        svStripMenuItem.Checked = false;
                        ssToolStripMenuItem.Checked = true;
                        break;
                    default: break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Nastaveni,Ziskani velikosti radku Gridu podle zacalku
        /// </summary>
        public int DefaultRowHeight {
            get { return this.RowTemplate.Height; }
            // Setting applies the height to the row template and to every existing row, so new and
            // current rows match.
            set {
                this.AllowUserToResizeRows = true;
                this.RowTemplate.Height = value;
                foreach (DataGridViewRow row in this.Rows) {
                    row.Height = value;
                }
                this.Refresh();
            }
        }

        public Hashtable CurrentColumnAdditionalParameters {
            get {
                Hashtable AdditionalParameters = null;
                // Finds the Params registered for the current cell's column through its
                // DataPropertyName. A column registered with null Params gives null.
                int CurrentColumn = this.CurrentCell.ColumnIndex;
                string DataPropertyNameOFCurrentCell = GetDataPropertyNameOfColumnIndex(CurrentColumn);


                if (DataPropertyNameOFCurrentCell != null) {
                    AdditionalParameters = p_Params[DataPropertyNameOFCurrentCell];
                }

                return AdditionalParameters;
            }
        }

        //potomek by mel mit default zaplu
        public int DefaultColumnHeightForAvCiselnik {
            get { return p_DefaultColumnHeightForAvCiselnik; }
            set { p_DefaultColumnHeightForAvCiselnik = value; }
        }

        public int DefaultColumnHeight {
            get { return p_DefaultColumnHeight; }
            set { p_DefaultColumnHeight = value; }
        }

        public string EmptyGuidValue {
            get { return mEmptyGuidValue; }
            set { mEmptyGuidValue = value; }
        }

        /// <summary>
        /// zda jde zobrazit detaily pro ciselniky.
        /// </summary>
        public bool DetailsVisible {
            get { return mDetails; }
            set {
                mDetails = value;
            }
        }

        #region ano tohle smazu jen co tady je ocano
        /// <summary>
        /// Runs the colour and read-only rules for the named column on the current row, as if it
        /// held roValue.
        /// </summary>
        public void RepaintTableDefinedROCondition(string column, string roValue) {
            //threadu radek
            PaintHelper(Columns[column].Index, this.CurrentRow.Index, roValue, null);
        }
        /// <summary>
        /// Same as the name overload, but takes a column index and resolves the name through
        /// DataPropertyName.
        /// </summary>
        public void RepaintTableDefinedROCondition(int index, string roValue) {
            //jednomu index radek
            PaintHelper(index, this.CurrentRow.Index, roValue, null);
        }
        #endregion

        /// <summary>
        /// Rebuilds every grid column from the bound DataTable. Existing columns are removed by
        /// name, then one column is created per table column. Its template comes from the metadata
        /// type when that is a lookup or drop-down type, and otherwise from the data type. After
        /// ordering, columns without a registered header name are hidden and the rest are aligned
        /// by data type. DataSource must be a DataTable, and AddMetaDataInfo must have run, since
        /// the metadata dictionaries are read directly.
        /// </summary>
        private void GridDataSourceChanged() {
            List<string> previousColumns = new List<string>();
            foreach (DataGridViewColumn column in this.Columns) {
                previousColumns.Add(column.Name);
            }
            foreach (string columnToDrop in previousColumns) {
                this.Columns.Remove(columnToDrop);
            }
            // sloupce s metadaty v jejich poradi, sloupce bez metadat (skryte) za nimi: Mono radi sloupce se stejnym DisplayIndex
            // podle poradi v kolekci (skryty sloupec zustane pred sloupci z orderColumnsByMetaData) a sirky skrytych sloupcu
            // pocita k zobrazenym (DisplayedColumnCount), takze mrizku, jejiz viditelne sloupce se vejdou, posune do strany
            List<string> poradi = new List<string>(p_DataPropertyColumnName.Keys);
            // OrderBy is stable, so with metadata keys [B, A] and table columns A, B, C the order
            // is B, A, C.
            foreach (DataColumn column in ((DataTable)DataSource).Columns.Cast<DataColumn>()
                .OrderBy(c => poradi.Contains(c.ColumnName) ? poradi.IndexOf(c.ColumnName) : poradi.Count)) {
                string DataPropertyName = column.ColumnName;
                string FullDataType = ((DataTable)DataSource).Columns[DataPropertyName].DataType.ToString();
                DataGridViewColumn avColumn = new DataGridViewColumn(
                   new AvVirtualTextBoxCell());

                avColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                // Blocked sorting makes each new column NotSortable, so header clicks cannot sort
                // it.
                if (cyvetoZakazatSortovani) avColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                avColumn.HeaderText = DataPropertyName;
                Assembly myLoadedAssembly = null;
                Object cellType = null;
                avColumn.DataPropertyName = DataPropertyName;
                avColumn.Name = DataPropertyName;

                // A metadata type is instantiated only to test what kind it is. Header text and
                // read-only come from metadata when a header name was registered.
                if (p_DataPropertyAvCellType.ContainsKey(DataPropertyName)) {
                    if (p_DataPropertyAvCellType[DataPropertyName] != null) {
                        myLoadedAssembly = Assembly.GetAssembly(p_DataPropertyAvCellType[DataPropertyName]);
                        cellType = myLoadedAssembly.CreateInstance(p_DataPropertyAvCellType[DataPropertyName].ToString());
                    }
                    if (p_DataPropertyColumnName.ContainsKey(DataPropertyName)) {
                        if (p_DataPropertyColumnName[DataPropertyName] != null) {
                            avColumn.HeaderText = p_DataPropertyColumnName[DataPropertyName];
                            avColumn.ReadOnly = p_DataPropertyReadOnly[DataPropertyName];
                        }
                    }
                }
                // AvCiselnik subclasses get AvVirtualCell and ISupportDDAvGridView types get
                // AvDDVirtualCell; other columns pick a template by data type.
                if (cellType != null && cellType.GetType().IsSubclassOf(typeof(AvCiselnik))) {
                    avColumn.CellTemplate = new AvVirtualCell();
                } else if (cellType != null && ImplementsISupportDDAvGridView(cellType.GetType())) {
                    avColumn.CellTemplate = new AvDDVirtualCell();
                } else {
                    switch (FullDataType) {
                        case "System.Boolean": avColumn.CellTemplate = new AvDataGridViewCheckCell(); break;
                        //moznost dat podle property nejak jinak
                        case "System.Decimal":
                            // Decimal and Int32 columns record AvTextBoxMoney as their cell type,
                            // and DateTime columns record AvTextBoxDatum. The indexer adds an
                            // entry even for a column without metadata, so GetAvTypeForCell then
                            // reports it.
                            p_DataPropertyAvCellType[DataPropertyName] = typeof(AvTextBoxMoney);
                            avColumn.CellTemplate = new AvVirtualTextBoxCell();
                            break;
                        case "System.Int32":
                            p_DataPropertyAvCellType[DataPropertyName] = typeof(AvTextBoxMoney);
                            avColumn.CellTemplate = new AvVirtualTextBoxCell();
                            // Int32 columns get a zero-decimal format option unless one was
                            // registered; a registered one is kept.
                            if (!FormatOptions.IsOptionForColumnDefined(DataPropertyName))
                                FormatOptions.Add(DataPropertyName, 0);
                            break;
                        case "System.DateTime":
                            p_DataPropertyAvCellType[DataPropertyName] = typeof(AvTextBoxDatum);
                            avColumn.CellTemplate = new AvVirtualTextBoxCell();
                            break;
                        default: avColumn.CellTemplate = new AvDataGridViewCell(); break;
                    }
                }
                this.Columns.Add(avColumn);
                // A stored grid filter is reapplied to the new table. This runs once per added
                // column, with the same filter each time.
                if (rFilter != string.Empty) SetRowFilterForGrid(rFilter);
            }

            // Ordering needs all columns added first.
            orderColumnsByMetaData();
            ChangeColumnHeaderBySlashRSlashN();


            foreach (DataGridViewColumn column in Columns) {
                //pro vsechny co vytvorime, pokuda je druhoradej v grid view vypreme
                string DataProperty = column.Name;
                // Columns without a registered header name stay bound but hidden.
                if (!p_DataPropertyColumnName.ContainsKey(DataProperty)) {
                    column.Visible = false;
                } else {
                    string FullDataType = ((DataTable)DataSource).Columns[DataProperty].DataType.ToString();
                    switch (FullDataType) {
                        // Booleans are centred, numbers right-aligned, DateTime keeps its style,
                        // and anything else is left-aligned.
                        case "System.Boolean": column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
                        case "System.DateTime": break;//vynecham
                        case "System.Int32": column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; break;
                        case "System.Decimal": column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; break;
                        default: column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
                    }
                }
            }
            // editor bunky otevreny pri pridavani sloupcu (v prvni bunce, pozdeji skryteho sloupce id) nezustane po skoncene editaci vykresleny
            if (EditingControl != null && !IsCurrentCellInEditMode)
                EditingControl.Visible = false;
        }

        /// <summary>
        /// Vraci zda ISupportDDAvGridView
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public bool ImplementsISupportDDAvGridView(Type Type) {
            // Walks GetInterfaces, which includes interfaces inherited from base types.
            Type[] interfaces = Type.GetInterfaces();
            for (int iter = 0; iter < interfaces.Length; iter++) {
                Type interfc = interfaces[iter];
                if (interfc == typeof(ISupportDDAvGridView)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a single column for one table column that has metadata, choosing template and
        /// alignment as GridDataSourceChanged does, except that decimal columns also get a
        /// zero-decimal format option when none exists. The name must be in the metadata
        /// dictionaries, whose indexers throw otherwise.
        /// </summary>
        private void AddNewColumnToGrid(string DataProperty) {
            string FullDataType = ((DataTable)DataSource).Columns[DataProperty].DataType.ToString();
            DataGridViewColumn colAdded = new DataGridViewColumn();
            colAdded.DataPropertyName = DataProperty;
            colAdded.Name = DataProperty;
            colAdded.HeaderText = p_DataPropertyColumnName[DataProperty];
            colAdded.ReadOnly = p_DataPropertyReadOnly[DataProperty];
            colAdded.SortMode = DataGridViewColumnSortMode.Automatic;
            if (cyvetoZakazatSortovani) colAdded.SortMode = DataGridViewColumnSortMode.NotSortable;
            string sFullTypeInfo = FullDataType;
            Assembly myLoadedAssembly = null;
            Object cellType = null;

            if (p_DataPropertyAvCellType[DataProperty] != null) {
                myLoadedAssembly = Assembly.GetAssembly(p_DataPropertyAvCellType[DataProperty]);
                cellType = myLoadedAssembly.CreateInstance(p_DataPropertyAvCellType[DataProperty].ToString());
            }
            if (cellType != null && cellType.GetType().IsSubclassOf(typeof(AvCiselnik))) {
                colAdded.CellTemplate = new AvVirtualCell();
            } else if (cellType != null && ImplementsISupportDDAvGridView(cellType.GetType())) {
                colAdded.CellTemplate = new AvDDVirtualCell();
            } else {
                switch (sFullTypeInfo) {
                    case "System.Boolean": colAdded.CellTemplate = new AvDataGridViewCheckCell(); break;
                    //moznost dat podle property nejak jinak   
                    case "System.Decimal":
                        p_DataPropertyAvCellType[DataProperty] = typeof(AvTextBoxMoney);
                        colAdded.CellTemplate = new AvVirtualTextBoxCell();
                        if (!FormatOptions.IsOptionForColumnDefined(DataProperty))
                            FormatOptions.Add(DataProperty, 0);
                        break;
                    case "System.Int32":
                        p_DataPropertyAvCellType[DataProperty] = typeof(AvTextBoxMoney);
                        colAdded.CellTemplate = new AvVirtualTextBoxCell();
                        if (!FormatOptions.IsOptionForColumnDefined(DataProperty))
                            FormatOptions.Add(DataProperty, 0);
                        break;
                    case "System.DateTime":
                        p_DataPropertyAvCellType[DataProperty] = typeof(AvTextBoxDatum);
                        colAdded.CellTemplate = new AvVirtualTextBoxCell();
                        break;
                    default: colAdded.CellTemplate = new AvDataGridViewCell(); break;
                }
            }
            switch (sFullTypeInfo) {
                case "System.Boolean": colAdded.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
                case "System.DateTime": break;//vynecham
                case "System.Int32": colAdded.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; break;
                case "System.Decimal": colAdded.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; break;
                default: colAdded.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
            }
            this.Columns.Add(colAdded);
        }

        #region barvy > 1.0
        /// <summary>
        /// Sloupce, ktere se budou barvit
        /// </summary>
        public AvisGridStyle[] Styles {
            get {
                return p_GridStyles;
            }
            // Setting replaces the rule array and starts a new, empty row-colour dictionary. The
            // all-rows repaint runs on every Styles or ReadOnlyCon assignment except the first.
            // With Styles set and then ReadOnlyCon, the first skips and the second repaints
            // read-only rules.
            set {
                p_GridStyles = value;
                p_RowColors = new Dictionary<int, Color>();
                if (p_HelperCaller++ > 0)
                    UsePaintHelperOnAllRows();
            }
        }

        /// <summary>
        /// podminky pro readonly
        /// </summary>
        public ReadOnlyConditions[] ReadOnlyCon {
            get {
                return p_ReadOnlyConds;
            }
            set {
                // Shares the counter with Styles. The repaint here runs only the read-only rules.
                p_ReadOnlyConds = value;
                if (p_HelperCaller++ > 0)
                    UsePaintHelper2OnAllRows();
            }
        }

        /// <summary>
        /// For each colour rule and each row, reads the rule column's value from the bound DataRow
        /// and runs the rules on it. The index 777 only needs to be non-negative to pass
        /// PaintHelper's check; since the column name is supplied, the index is never looked up.
        /// DBNull is not null, so it is evaluated too. Rows must be bound to DataRowView items.
        /// </summary>
        private void UsePaintHelperOnAllRows() {
            if (this.Rows != null & this.Columns != null & p_GridStyles != null) {

                foreach (AvisGridStyle style in p_GridStyles) {
                    foreach (DataGridViewRow dgvr in this.Rows) {
                        object value = ((DataRowView)dgvr.DataBoundItem).Row[style.ColumnName];

                        if (value != null) {
                            //777 zvolen protoze se uz nepouziva v kodu
                            PaintHelper(777, dgvr.Index, value, style.ColumnName);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Pokud je dany sloupec definovany v colorhelperu
        /// </summary>
        /// <param name="ColumnName"></param>
        private bool IsColumnDefinedInColorHelper(string ColumnName) {
            // True when any colour rule targets the name. It scans the whole array.
            bool ret = false;
            if (p_GridStyles != null) {
                foreach (AvisGridStyle iStyle in p_GridStyles) {
                    if (iStyle.ColumnName == ColumnName) ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Remembers the filter for later data sources. If bound, it sets the table's Locale to
        /// cs-CZ when it differs, so string comparisons in the filter follow that culture, then
        /// applies the filter to the DataTable's DefaultView. DataSource must be a DataTable.
        /// </summary>
        public void SetRowFilterForGrid(string filter) {
            rFilter = filter;
            if (DataSource != null) {
                if (((DataTable)DataSource).DefaultView.Table != null) {
                    if (((DataTable)DataSource).DefaultView.Table.Locale == null || ((DataTable)DataSource).DefaultView.Table.Locale.Name != "cs-CZ") {
                        ((DataTable)DataSource).DefaultView.Table.Locale = System.Globalization.CultureInfo.GetCultureInfo("cs-CZ");
                    }
                }
                ((DataTable)DataSource).DefaultView.RowFilter = filter;
            }
        }
        /// <summary>
        /// Read-only counterpart of IsColumnDefinedInColorHelper.
        /// </summary>
        private bool IsColumnDefinedInROHelper(string ColumnName) {
            bool ret = false;
            if (p_ReadOnlyConds != null) {
                foreach (ReadOnlyConditions rodef in p_ReadOnlyConds) {
                    if (rodef.ColumnName == ColumnName) ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Read-only counterpart of UsePaintHelperOnAllRows; null entries in the array are skipped.
        /// </summary>
        private void UsePaintHelper2OnAllRows() {
            if (this.Rows != null & this.Columns != null & p_ReadOnlyConds != null) {
                foreach (ReadOnlyConditions rodef in p_ReadOnlyConds) {
                    foreach (DataGridViewRow dgvr in this.Rows) {
                        if (rodef != null) {
                            object value = ((DataRowView)dgvr.DataBoundItem).Row[rodef.ColumnName];

                            if (value != null) {
                                //777 zvolen protoze se uz nepouziva v kodu
                                PaintHelper(777, dgvr.Index, value, rodef.ColumnName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Background colour priority: a rule's row colour first, then the read-only colour for
        /// read-only cells, then the default colour. Cells with a negative column index keep their
        /// colour, and the read-only and default colours also need a row index of 0 or more.
        /// </summary>
        protected override void OnCellPainting(
                   DataGridViewCellPaintingEventArgs e) {
            #region je nutne vzdy nastavit barvy v cell painting, nemuzo nastavit decentraliyovane
            probihaOnCellPainting = true;
            if (p_RowColors != null && p_RowColors.ContainsKey(e.RowIndex) && e.ColumnIndex >= 0)
                e.CellStyle.BackColor = p_RowColors[e.RowIndex];
            else if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                e.CellStyle.BackColor = p_DefaultReadOnlyColor;
            else if ((p_RowColors == null || p_RowColors.Count == 0 || !p_RowColors.ContainsKey(e.RowIndex)) && e.ColumnIndex >= 0 && e.RowIndex >= 0)
                e.CellStyle.BackColor = p_DefaultCellColor;
            #endregion
            base.OnCellPainting(e);
            // A row colour set by this call is picked up only when the row's cells paint again,
            // since the back colour was already chosen above.
            PaintHelper(e.ColumnIndex, e.RowIndex, e.Value, null);
            probihaOnCellPainting = false;
        }

        /// <summary>
        /// Default color for all cells in grid
        /// </summary>
        public Color DefaultCellColor {
            get { return p_DefaultCellColor; }
            set { p_DefaultCellColor = value; }
        }

        /// <summary>
        /// Default color for all read only cells in grid
        /// </summary>
        public Color DefaultReadOnlyColor {
            get { return p_DefaultReadOnlyColor; }
            set { p_DefaultReadOnlyColor = value; }
        }

        /// <summary>
        /// nejvic impotantni maly senzious, internal mne nepomocel proto je public
        /// tady se ceka na DATA
        /// </summary>
        public DataRow CurrentAvCiselnikDataRow {
            get { return p_CurrentAvCiselnikDataRow; }
            set { p_CurrentAvCiselnikDataRow = value; }
        }

        /// <summary>
        /// nastavi bunku flaggem, zajisti viditelnost flaggu ale pouze je-li pote START_EDITS
        /// </summary>
        /// <param name="ObjectToSort"></param>
        /// <param name="Value"></param>
        /// <param name="ColumnName"></param>
        /// <param name="RowIndex"></param>
        private void SortFlags(object[] ObjectToSort, object Value, string ColumnName, int RowIndex) {
            // Checks each rule whose column is ColumnName against Value. A rule applies only when
            // both bounds and the value share one runtime type, and a missing second bound copies
            // the first. Compare results become tokens. Compare(10, 15) is -1, so bound 10 with
            // value 15 adds MORE_THAN_1 and NOT_EQUAL_TO_1. BETWEEN needs the value strictly
            // between the bounds in either order, so bounds 10 and 20 match 15 but not 10. The
            // rule's condition then picks a token, and its style id picks colouring the row or
            // locking a cell.
            string ColumnIndex = ColumnName;

            foreach (IAvGridViewColumnCondition iGrid in ObjectToSort) {
                if (iGrid.ISloupec == ColumnName) {
                    object HODNOTA1 = iGrid.IHodnotaProAvGridView1;
                    object HODNOTA2 = iGrid.IHodnotaProAvGridView2;
                    string SLOUPEC = iGrid.ISloupec;
                    string ROSLOUPEC = iGrid.IROSloupec;
                    AvGridViewColumnCondition MEZI = iGrid.AbstractColumnCondition;
                    Guid SORTSTYLE = iGrid.ISortStyleId;
                    Color COLOR = iGrid.IColor;

                    if (HODNOTA2 == null)
                        HODNOTA2 = HODNOTA1;
                    // The types must match exactly, so an Int32 bound never matches a decimal
                    // value.
                    if (SLOUPEC == ColumnIndex && HODNOTA1.GetType() == HODNOTA2.GetType() && Value.GetType() == HODNOTA1.GetType()) {
                        List<string> retVals = new List<string>();

                        object dummy = Value;
                        int proHod1 = Comparer.DefaultInvariant.Compare(HODNOTA1, dummy);
                        int proHod2 = Comparer.DefaultInvariant.Compare(HODNOTA2, dummy);


                        if (proHod1 == -1)
                            retVals.Add("MORE_THAN_1");
                        if (proHod1 == 0)
                            retVals.Add("EQUAL_TO_1");
                        else
                            retVals.Add("NOT_EQUAL_TO_1");
                        if (proHod1 == 1)
                            retVals.Add("LESS_THAN_1");
                        if (proHod2 == -1)
                            retVals.Add("MORE_THAN_2");
                        if (proHod2 == 0)
                            retVals.Add("EQUAL_TO_2");
                        else
                            retVals.Add("NOT_EQUAL_TO_2");
                        if (proHod2 == 1)
                            retVals.Add("LESS_THAN_2");


                        if ((proHod1 == -1 && proHod2 == 1) || (proHod2 == -1 && proHod1 == 1))
                            retVals.Add("BETWEEN");
                        else
                            retVals.Add("NOT_BETWEEN");

                        int itsRO = -1; // 0 color , 1 ro
                        // One fixed style id selects the colour action (0) and the other the
                        // read-only action (1). Any other id leaves -1, and the rule has no
                        // effect.
                        switch (SORTSTYLE.ToString().ToUpper()) {
                            case "A7A3C0DB-CAAE-4C77-BAAE-2CF23438B336": itsRO = 0; break;
                            case "680C5938-DAD0-4D37-A59B-8FEA9E4C4DCC": itsRO = 1; break;
                            default: break;
                        }

                        // Outside painting, a read-only rule first unlocks its target cell, so a
                        // cell whose condition no longer holds becomes editable. During painting,
                        // only the condition branches below change the cell.
                        if (!probihaOnCellPainting && itsRO == 1)
                            DoActionReadOnly(RowIndex, ROSLOUPEC, ColumnIndex, false);
                        switch (MEZI) {
                            case AvGridViewColumnCondition.BETWEEN:
                                if (retVals.Contains("BETWEEN")) {
                                    if (itsRO == 0) {
                                        DoActionColor(RowIndex, COLOR);
                                    } else if (itsRO == 1) {
                                        DoActionReadOnly(RowIndex, ROSLOUPEC, ColumnIndex, true);
                                    }
                                }
                                break;
                            // This is the only case with an else branch. A colour rule here
                            // colours the row only when the value equals the bound, and a
                            // read-only rule unlocks the cell when the value differs.
                            case AvGridViewColumnCondition.EQUAL_TO://nebo == HOD2
                                if (retVals.Contains("EQUAL_TO_1")) {
                                    if (itsRO == 0) {
                                        DoActionColor(RowIndex, COLOR);
                                    } else if (itsRO == 1) {
                                        DoActionReadOnly(RowIndex, ROSLOUPEC, ColumnIndex, true);
                                    }
                                } else {
                                    if (itsRO == 1) {
                                        DoActionReadOnly(RowIndex, ROSLOUPEC, ColumnIndex, false);
                                    }
                                }
                                break;
                            case AvGridViewColumnCondition.GREATER_THAN:
                                if (retVals.Contains("MORE_THAN_1")) {
                                    if (itsRO == 0) {
                                        DoActionColor(RowIndex, COLOR);
                                    } else if (itsRO == 1) {
                                        DoActionReadOnly(RowIndex, ROSLOUPEC, ColumnIndex, true);
                                    }
                                }
                                break;
                            case AvGridViewColumnCondition.GREATER_THAN_EQUAL:
                                if (retVals.Contains("MORE_THAN_1") || retVals.Contains("EQUAL_TO_1")) {
                                    if (itsRO == 0) {
                                        DoActionColor(RowIndex, COLOR);
                                    } else if (itsRO == 1) {
                                        DoActionReadOnly(RowIndex, ROSLOUPEC, ColumnIndex, true);
                                    }
                                }
                                break;
                            case AvGridViewColumnCondition.LESS_THAN:
                                if (retVals.Contains("LESS_THAN_1")) {
                                    if (itsRO == 0) {
                                        DoActionColor(RowIndex, COLOR);
                                    } else if (itsRO == 1) {
                                        DoActionReadOnly(RowIndex, ROSLOUPEC, ColumnIndex, true);
                                    }
                                }
                                break;
                            case AvGridViewColumnCondition.LESS_THAN_EQUAL:
                                if (retVals.Contains("LESS_THAN_1") || retVals.Contains("EQUAL_TO_1")) {
                                    if (itsRO == 0) {
                                        DoActionColor(RowIndex, COLOR);
                                    } else if (itsRO == 1) {
                                        DoActionReadOnly(RowIndex, ROSLOUPEC, ColumnIndex, true);
                                    }
                                }
                                break;
                            case AvGridViewColumnCondition.NONE:
                                if (retVals.Contains("NONE")) {
                                    if (itsRO == 0) {
                                        DoActionColor(RowIndex, COLOR);
                                    } else if (itsRO == 1) {
                                        DoActionReadOnly(RowIndex, ROSLOUPEC, ColumnIndex, true);
                                    }
                                }
                                break;
                            case AvGridViewColumnCondition.NOT_BETWEEN:
                                if (retVals.Contains("NOT_BETWEEN")) {
                                    if (itsRO == 0) {
                                        DoActionColor(RowIndex, COLOR);
                                    } else if (itsRO == 1) {
                                        DoActionReadOnly(RowIndex, ROSLOUPEC, ColumnIndex, true);
                                    }
                                }
                                break;
                            case AvGridViewColumnCondition.NOT_EQUAL_TO:
                                if (retVals.Contains("NOT_EQUAL_TO_1")) {
                                    if (itsRO == 0) {
                                        DoActionColor(RowIndex, COLOR);
                                    } else if (itsRO == 1) {
                                        DoActionReadOnly(RowIndex, ROSLOUPEC, ColumnIndex, true);
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }
        private void DoActionColor(int RowIndex, Color Color) {
            // Sets or overwrites the row's colour. p_RowColors must already exist, which setting
            // Styles ensures.
            if (!p_RowColors.ContainsKey(RowIndex))
                p_RowColors.Add(RowIndex, Color);
            else
                p_RowColors[RowIndex] = Color;
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e) {
            base.OnRowsAdded(e);
            // OnAllRowsCreated runs once: when the grid holds as many rows as the DataTable, and
            // as many columns, hidden and helper ones included, as there are metadata names. Rules
            // are rerun over all rows on every add.
            if (pFirstTime == 0) {
                if (this.Rows.Count == ((DataTable)DataSource).Rows.Count && Columns.Count == p_DataPropertyColumnName.Count) {
                    OnAllRowsCreated();
                    pFirstTime = 1;
                }
            }
            this.RepaintHelpers();
        }

        /// <summary>
        /// Pokusi se automaticky priradit sirku sloupcum dle velkosti obsahu
        /// na celej grid view
        /// </summary>
        public bool AutoResizeColumnsOnCreation {
            get { return p_ResizeColumns; }
            set { p_ResizeColumns = value; }
        }

        /// <summary>
        /// nastavi readonly bunce a zapamatuje si ji u zakladniho sloupce
        /// </summary>
        /// <param name="RowIndex"></param>
        /// <param name="ColumnIndex"></param>
        /// <param name="BasicColumnIndex"></param>
        /// <param name="Ronly"></param>
        private void DoActionReadOnly(int RowIndex, string ColumnIndex, string BasicColumnIndex, bool Ronly) {
            // Locks or unlocks cell ColumnIndex in the row through ISupportAvReadOnlyCell. It then
            // records that column name, without duplicates, on the rule's own cell
            // BasicColumnIndex, so OnCellValueChanged can unlock it when the rule's value changes.
            // An unknown target column or row -1 returns without change. Both cells must implement
            // ISupportAvReadOnlyCell.
            if (!this.Columns.Contains(ColumnIndex)) return;
            if (RowIndex == -1) return;
            ((ISupportAvReadOnlyCell)Rows[RowIndex].Cells[ColumnIndex]).ReadOnly = Ronly;

            if (this.Columns.Contains(BasicColumnIndex)) {
                List<string> nextROSloupce = ((ISupportAvReadOnlyCell)Rows[RowIndex].Cells[BasicColumnIndex]).ReadOnlyColumn;
                if (nextROSloupce == null) {
                    nextROSloupce = new List<string>();
                    nextROSloupce.Add(ColumnIndex);
                } else if (!nextROSloupce.Contains(ColumnIndex)) {
                    nextROSloupce.Add(ColumnIndex);
                }
                ((ISupportAvReadOnlyCell)Rows[RowIndex].Cells[BasicColumnIndex]).ReadOnlyColumn = nextROSloupce;
            }
        }

        /// <summary>
        /// Runs colour rules, then read-only rules, for one cell. With a null ColumnName, the name
        /// comes from the column's DataPropertyName. A negative column index, as for row headers,
        /// skips both.
        /// </summary>
        protected void PaintHelper(int ColumnIndex, int RowIndex, object Value, string ColumnName) {
            string ColumnIndexModifiedOrNot = ColumnName;
            if (Styles != null) {
                if (ColumnIndex >= 0) {
                    if (ColumnName == null) ColumnIndexModifiedOrNot = GetDataPropertyNameOfColumnIndex(ColumnIndex);
                    SortFlags(Styles, Value, ColumnIndexModifiedOrNot, RowIndex);
                }
            }
            if (ReadOnlyCon != null) {
                if (ColumnIndex >= 0) {
                    if (ColumnName == null) ColumnIndexModifiedOrNot = GetDataPropertyNameOfColumnIndex(ColumnIndex);
                    SortFlags(ReadOnlyCon, Value, ColumnIndexModifiedOrNot, RowIndex);
                }
            }
        }
        #endregion

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e) {
            // After a value changes, totals are recounted, the row's helper text is refreshed and
            // its rule colour is dropped. For a read-only rule column, the cell and every cell
            // recorded as locked by it are unlocked and redrawn. The rules then run on the new
            // value, so only those that still hold lock or colour again.
            base.OnCellValueChanged(e);

            if (this.HasSomeAgregate()) {
                CountAgregate();
            }
            string DataPropertyNameForHelp = null;
            // paintHelper only marks that some rule column changed; any value other than -1
            // triggers the rerun below.
            int paintHelper = -1;

            if (e.RowIndex != -1 && e.ColumnIndex != -1) {
                DataPropertyNameForHelp = GetDataPropertyNameOfColumnIndex(e.ColumnIndex);
            }
            if (DataPropertyNameForHelp != null) {
                if (helperColumns.Contains(DataPropertyNameForHelp)) {
                    string displVal = string.Empty;
                    // The code's text is looked up the same way UseCacheForHelpers does, so the
                    // hidden column stays in step with edits.
                    string val = this.Rows[e.RowIndex].Cells[DataPropertyNameForHelp].Value.ToString();
                    if (!string.IsNullOrEmpty(val))
                        displVal = vratPopisKodu(val);
                    this.Rows[e.RowIndex].Cells["_helper_" + DataPropertyNameForHelp].Value = displVal;
                }
                if (IsColumnDefinedInColorHelper(DataPropertyNameForHelp)) {
                    if (p_RowColors != null && p_RowColors.ContainsKey(e.RowIndex)) {
                        p_RowColors.Remove(e.RowIndex);
                    }
                    paintHelper++;
                }
                if (IsColumnDefinedInROHelper(DataPropertyNameForHelp)) {
                    if (e.RowIndex != -1 && e.ColumnIndex != -1) {
                        Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                        List<string> ROsloupce = ((ISupportAvReadOnlyCell)Rows[e.RowIndex].Cells[e.ColumnIndex]).ReadOnlyColumn;
                        if (ROsloupce != null) {
                            foreach (string nazevSloupce in ROsloupce) {
                                if (nazevSloupce != null) {
                                    Rows[e.RowIndex].Cells[nazevSloupce].ReadOnly = false;

                                    InvalidateCell(Rows[e.RowIndex].Cells[nazevSloupce]);
                                }
                            }
                        }
                    }
                    paintHelper++;
                }
            }
            if (paintHelper != -1) {
                PaintHelper(e.ColumnIndex, e.RowIndex, Rows[e.RowIndex].Cells[e.ColumnIndex].Value, null);
            }
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e) {
            // The flag stops re-entry while rules run on the cell's current value. A nested call
            // returns without running base, so Validating is not raised for it.
            if (!probihaOnCellValidating) {
                try {
                    probihaOnCellValidating = true;
                    PaintHelper(e.ColumnIndex, e.RowIndex, Rows[e.RowIndex].Cells[e.ColumnIndex].Value, null);
                    base.OnCellValidating(e);
                } finally {
                    probihaOnCellValidating = false;
                }
            }
        }

        /// <summary>
        /// Grid-wide decimal count, 2 unless set; per-column counts live in FormatOptions.
        /// </summary>
        [DefaultValue(2)]
        public virtual int DecimalPlaces {
            get { return decimalPlaces; }
            set { decimalPlaces = value; }
        }

        public string GetNameFromColumn(string column) {
            // Throws for a name without metadata, since the dictionary indexer is used directly.
            return p_DataPropertyColumnName[column].ToString();
        }

        #region Helpers
        private string GetDataPropertyNameOfColumnIndex(int index) {
            // Rule and helper code resolve a column through its DataPropertyName, not its Name.
            return this.Columns[index].DataPropertyName;
        }

        public void RepaintAllHelpers() {
            this.RepaintHelpers();
        }
        #endregion

        protected override void PaintBackground(System.Drawing.Graphics graphics, Rectangle clipBounds, Rectangle gridBounds) {
            base.PaintBackground(graphics, clipBounds, gridBounds);
        }

        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns the empty value registered for a column. The sentinel from the shorter
        /// AddMetaDataInfo overloads resolves to DefaultEmptyValueForDec for decimal,
        /// DefaultEmptyValueForInt32 for Int32, and null for other types. A decimal column
        /// registered without a value therefore gives 0 unless that property changed. Unknown names
        /// give null.
        /// </summary>
        public object GetColumnDefaultEmptyValue(string columnName) {
            object ret = null;
            if (p_ColumnDefaultEmptyValue != null && p_ColumnDefaultEmptyValue.ContainsKey(columnName)) {
                ret = p_ColumnDefaultEmptyValue[columnName];
                if (ret != null && ret.ToString() == columnDefaultEmptyValueNenastavenDef) {
                    if (p_DataPropertyDataType[columnName] == typeof(decimal)) ret = DefaultEmptyValueForDec;
                    if (p_DataPropertyDataType[columnName] == typeof(int)) ret = DefaultEmptyValueForInt32;
                }
                if (ret != null && ret.ToString() == columnDefaultEmptyValueNenastavenDef) ret = null;
            }
            return ret;
        }

        public object DefaultEmptyValueForDec {
            get {
                return _dDecimal;
            }
            // Null is stored as an empty string, so the getter never returns null.
            set {
                _dDecimal = value;
                if (_dDecimal == null) _dDecimal = "";
            }
        }

        public object DefaultEmptyValueForInt32 {
            get {
                return _dInt32;
            }
            // Null is stored as an empty string, so the getter never returns null.
            set {
                _dInt32 = value;
                if (_dInt32 == null) _dInt32 = "";
            }
        }

        public string DefaultDecimalValues {
            get { return defDecimalPlaces; }
            set { defDecimalPlaces = value.ToString(); }
        }

        public int RowsCountForAutoSizeColumns {
            get { return RowsCountForAutoSizeColumns_void; }
            set { RowsCountForAutoSizeColumns_void = value; }
        }
        /// <summary>
        /// Widths are the measured text plus 10 px of padding on each side. UseRows takes the wider
        /// of content and header, then clamps to the registered range only when both minimum and
        /// maximum are set. Content 80 and header 60 give 100, and a maximum of 90 cuts that to 90.
        /// </summary>
        private void ApplyAutoSize(AvAutoSizeRules Rules) {
            int pocatek = 10;
            int konec = 10;
            switch (Rules) {
                case AvAutoSizeRules.UseHeader:
                    foreach (DataGridViewColumn column in Columns) {
                        int width = pocatek + CYVETO.Win32API.WinSize.ComputeControlWidth2(column.InheritedStyle.Font, column.HeaderText) + konec;
                        column.Width = width;
                    }
                    break;
                case AvAutoSizeRules.UseRows:
                    foreach (DataGridViewColumn column in Columns) {
                        int width = pocatek + CalculateSize(column) + konec;
                        int widthHead = pocatek + CYVETO.Win32API.WinSize.ComputeControlWidth2(column.InheritedStyle.Font, column.HeaderText) + konec;
                        if (width < widthHead) {
                            width = widthHead;
                        }


                        if (p_MinColumnSize != null && p_MinColumnSize != null) {

                            // Reads the range by DataPropertyName, so every column measured here
                            // needs metadata.
                            int max = p_MaxColumnSize[column.DataPropertyName];
                            int min = p_MinColumnSize[column.DataPropertyName];
                            if (min != -1 && max != -1) {

                                if (width > max) width = max;
                                if (width < min) width = min;
                            }
                        }
                        column.Width = width;
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Samples the first RowsCountForAutoSizeColumns rows and keeps the index of the widest
        /// formatted text, comparing each row with the widest so far; rows 'ab', 'abcd', 'abc'
        /// leave row 1. That text is then measured with the column's font. An empty grid gives 0.
        /// </summary>
        private int CalculateSize(DataGridViewColumn c) {
            int maxMeasurWidth = 0;
            int need = 0;

            int count = 0;
            foreach (DataGridViewRow row in Rows) {
                if (count < this.RowsCountForAutoSizeColumns) {
                    String data = row.Cells[c.Index].FormattedValue.ToString(), prevdata = Rows[need].Cells[c.Index].FormattedValue.ToString();
                    Font f1 = row.Cells[c.Index].InheritedStyle.Font, f2 = Rows[need].Cells[c.Index].InheritedStyle.Font;
                    int w2 = CYVETO.Win32API.WinSize.ComputeControlWidth2(f2, prevdata), w1 = CYVETO.Win32API.WinSize.ComputeControlWidth2(f1, data);
                    if (w1 > w2) {
                        need = row.Index;
                    }
                    count++;
                } else {
                    break;
                }
            }
            if (Rows != null && Rows.Count > 0)
                maxMeasurWidth = CYVETO.Win32API.WinSize.ComputeControlWidth2(c.InheritedStyle.Font, Rows[need].Cells[c.Index].FormattedValue.ToString());

            return maxMeasurWidth;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e) {
            base.OnColumnAdded(e);
            // Every new header gets the context menu, which is null until the grid has a parent.
            e.Column.HeaderCell.ContextMenuStrip = contextMenuStrip1;
            // OnAllColumnsCreated is called whenever the column count reaches the number of
            // metadata names, so it runs again after each rebuild.
            if (Columns.Count == p_DataPropertyColumnName.Count) {
                OnAllColumnsCreated();
            }
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e) {
            // A cell click also picks the type-ahead column.
            actualColumnIndexForTypoz = e.ColumnIndex;
            base.OnCellClick(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e) {
            // A single right click stores the column index.
            if (e.Button == MouseButtons.Right && e.Clicks == 1) {
                iClickedIndex = e.ColumnIndex;
            }

            // A single left click on a helper column's header sorts by its hidden '_helper_'
            // column instead, so rows are ordered by looked-up text. The glyph toggles: none or
            // ascending goes to descending, and descending goes to ascending. Such clicks skip
            // base handling, so ColumnHeaderMouseClick is not raised for them.
            if (e.Button == MouseButtons.Left && e.Clicks == 1 &&
                helperColumns.Contains(this.Columns[e.ColumnIndex].DataPropertyName)) {

                if (!cyvetoZakazatSortovani) {
                    System.ComponentModel.ListSortDirection sortOrder = ListSortDirection.Ascending;
                    switch (this.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection) {
                        case SortOrder.Ascending:
                            sortOrder = ListSortDirection.Descending;
                            this.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            break;
                        case SortOrder.Descending:
                            sortOrder = ListSortDirection.Ascending;
                            this.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            break;
                        case SortOrder.None:
                            sortOrder = ListSortDirection.Descending;
                            this.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            break;
                    }
                    //presun 
                    innerSort(this.Columns["_helper_" + this.Columns[e.ColumnIndex].DataPropertyName], sortOrder);
                }
            } else {
                base.OnColumnHeaderMouseClick(e);
            }
        }

        #region AutoReziseGrid
        public virtual void OnAllRowsCreated() {
            // Sizes columns from row content when AutoResizeColumnsOnCreation is set. Subclasses
            // can override it.
            if (AutoResizeColumnsOnCreation)
                ApplyAutoSize(AvAutoSizeRules.UseRows);
        }

        /// <summary>
        /// Empty hook for subclasses, called from OnColumnAdded.
        /// </summary>
        public virtual void OnAllColumnsCreated() {
        }
        #endregion

        #region detail columns
        public DataGridViewCell DetailCell { get { return p_DataGridViewCell; } }
        public string DataColumnForDetail {
            get { return p_DataColumnForDetail; }
            set { p_DataColumnForDetail = value; }
        }

        /// <summary>
        /// Check whether DataColumnForDetail is set
        /// </summary>
        public bool IsDataColumnForDetailSet {
            get {
                // Only null counts as not set, so an empty string still counts as set.
                if (p_DataColumnForDetail != null) return true;
                else return false;
            }
        }
        #endregion

        protected override void Dispose(bool disposing) {
            // FormatOptions is released before base disposal.
            FormatOptions = null;
            base.Dispose(disposing);
        }
    }
}
