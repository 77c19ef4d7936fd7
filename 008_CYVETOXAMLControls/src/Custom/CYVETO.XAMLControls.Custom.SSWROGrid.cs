/*
 * Wraps a read-only data grid with whole-row selection (AbsDataGridTemp) in a plain WPF Grid and
 * exposes it through the list and agenda interfaces the class implements, so callers can drive it
 * as a record list. Most data, filtering, selection, column-mapping and XML-settings calls go
 * straight to the inner grid. This control keeps its own filter column mapping, flags and event
 * subscriber lists. When the inner grid reports a selection change, only a timestamp is stored. A
 * 100 ms dispatcher timer started in the constructor checks that timestamp and, once more than a
 * second has passed with no newer change, sends the current row's ID and DataRow to
 * ObjektProSynchronizaci and to SynchronizeEvent subscribers. CYVETODispose stops and detaches
 * that timer.
 */
namespace CYVETO.XAMLControls.Custom {
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOCustom:SSWROGrid")]
    public class 
    SSWROGrid : CYVETO.XAMLControls.Basic.CYVETOUserControl, CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma, CYVETO.WinControls.Interfaces.ISeznamSCudly, CYVETO.WinControls.Interfaces.ISeznamProMenu, CYVETO.Prizpusobeni.IDataGridProAgendu, CYVETO.CYVETOFramework.IOptionToXML {
        public void SetCYVETOContextMenu(CYVETO.XAMLControls.Agendy.CYVETOObecneMenu menu) {
            throw new System.NotImplementedException("SetCYVETOContextMenu - Změna menu není pod WPF zatím podporována");
        }
        
        /// <summary>
        /// Backed by nacitatImplicitniFiltr, which starts as true. This class only stores the value
        /// and never reads it, so any effect comes from code that queries the property.
        /// </summary>
        public bool NacitatImplicitniFiltr {
            get {
                return this.nacitatImplicitniFiltr;
            }
            set {
                this.nacitatImplicitniFiltr = value;
            }
        }
        
        private System.Windows.Controls.Grid zakladniGrid;
        
        /// <summary>
        /// The inner grid created in the constructor. It holds the data, columns and selection, and
        /// almost every public member forwards to it. It is assigned once and is never null after
        /// construction.
        /// </summary>
        private CYVETO.XAMLControls.Basic.AbsDataGridTemp inGrid;
        
        /// <summary>
        /// Ticks every 100 ms on the dispatcher of the thread that created the control, polling for
        /// a delayed row change that is due. CYVETODispose sets this field to null.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer timerProVyvolaniRowChange;
        
        private string prefixForGuidForXML;
        
        /// <summary>
        /// Backing list for SelectionChange. It is changed only through the compare-exchange loops
        /// in the event's add and remove accessors.
        /// </summary>
        private CYVETO.WinControls.Agendy.EventHandlerAA selectionChangeHandler;
        
        /// <summary>
        /// Created lazily by the first SetFilterColumnMapping call, so FilterColumnMapping returns
        /// null until a mapping has been added.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> filterColumnMapping;
        
        /// <summary>
        /// Receives Synchronize(id, row) from the delayed timer path. It may be null, in which case
        /// only SynchronizeEvent subscribers are notified.
        /// </summary>
        private CYVETO.WinControls.Interfaces.AvISynchronize objektProSynchronizaci;
        
        /// <summary>
        /// Subscribers of ProbihaNacitaniDatEvent. The inner grid's loading notifications and
        /// nastavProbihaNacitaniASpustMetodu invoke them only when this field is not null.
        /// </summary>
        private CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate probihaNacitaniDatHandler;
        
        private CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate afterProbihaNacitaniDatHandler;
        
        /// <summary>
        /// Subscribers of SynchronizeEvent. They are notified after objektProSynchronizaci, inside
        /// the same monitor lock.
        /// </summary>
        private CYVETO.WinControls.Interfaces.SynchronizeDelegate synchronizeHandler;
        
        private string uid;
        
        private string textValue;
        
        private bool nacitatImplicitniFiltr = true;
        
        /// <summary>
        /// Checked on every timer tick. While it is true, the pending request timestamp is kept
        /// rather than cleared.
        /// </summary>
        private bool nevyvolavejSynchroEventy = false;
        
        private bool filterEnabled = true;
        
        private bool filterTabPageVisible = true;
        
        private string[,] polozkyProGridReport = null;
        
        /// <summary>
        /// Set once FirstSynchronize has done its work. Nothing in this class resets it, so
        /// FirstSynchronize acts at most once per control.
        /// </summary>
        private bool probehloFirstSynchronize = false;
        
        /// <summary>
        /// Time of the latest selection change that has not yet been synchronized.
        /// DateTime.MinValue means nothing is pending.
        /// </summary>
        private System.DateTime posledniPozadavekNaRowChange = System.DateTime.MinValue;
        
        /// <summary>
        /// Builds the visual tree: the inner grid goes inside a plain Grid, which becomes this
        /// control's child. Sets the inner grid to read-only, whole-row selection and explicitly
        /// defined columns. Then starts the row-change timer and hooks the inner grid's loading and
        /// selection events.
        /// </summary>
        public SSWROGrid() {
            this.inGrid = new CYVETO.XAMLControls.Basic.AbsDataGridTemp();
            this.inGrid.SelectionUnit = System.Windows.Controls.DataGridSelectionUnit.FullRow;
            this.inGrid.IsReadOnly = true;
            this.inGrid.AutoGenerateColumns = false;
            this.zakladniGrid = new System.Windows.Controls.Grid();
            this.zakladniGrid.Children.Add(this.inGrid);
            this.AddChild(this.zakladniGrid);
            this.timerProVyvolaniRowChange = new System.Windows.Threading.DispatcherTimer();
            // 100 ms polling step. It limits how long after the one-second quiet period the
            // synchronization actually fires: at most about one tick later.
            this.timerProVyvolaniRowChange.Interval = new System.TimeSpan(0, 0, 0, 0, 100);
            this.timerProVyvolaniRowChange.Tick += new System.EventHandler(this.onTimerProVyvolaniRowChange);
            // Started here, so polling runs for the control's whole life until vypniTimer or
            // CYVETODispose stops it.
            this.timerProVyvolaniRowChange.Start();
            this.inGrid.ProbihaNacitaniDatEvent += new CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate(this.inGrid_ProbihaNacitaniDatEvent);
            this.inGrid.AfterProbihaNacitaniDatEvent += new CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate(this.inGrid_AfterProbihaNacitaniDatEvent);
            // A selection change only records a timestamp here. The synchronization itself happens
            // later, in the timer path.
            this.inGrid.CYVETOSelectedRowChange += new System.EventHandler(this.inGrid_SelectedRowChanged);
        }
        
        /// <summary>
        /// Passes the inner grid's loading notification on to ProbihaNacitaniDatEvent subscribers
        /// with the same uid, state and text. Does nothing when there are no subscribers.
        /// </summary>
        private void inGrid_ProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text) {
            if ((this.probihaNacitaniDatHandler != null)) {
                this.probihaNacitaniDatHandler(uid, probihaNacitaniDat, text);
            }
        }
        
        /// <summary>
        /// Same forwarding as the loading notification, but for AfterProbihaNacitaniDatEvent
        /// subscribers.
        /// </summary>
        private void inGrid_AfterProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text) {
            if ((this.afterProbihaNacitaniDatHandler != null)) {
                this.afterProbihaNacitaniDatHandler(uid, probihaNacitaniDat, text);
            }
        }
        
        private CYVETO.XAMLControls.Basic.CYVETOContextMenu getContextMenuForColumnHeader() {
            return null;
        }
        
        /// <summary>
        /// Forwards by column name to the inner grid, which holds the column headers.
        /// </summary>
        public void SetHeaderTooltip(string columnName, string newText) {
            this.inGrid.SetHeaderTooltip(columnName, newText);
        }
        
        /// <summary>
        /// Setting this to true pauses delayed synchronization without dropping a pending request.
        /// After it is set back to false, the next tick synchronizes if more than a second has
        /// passed since the last selection change.
        /// </summary>
        public bool NevyvolavejSynchroEventy {
            get {
                return this.nevyvolavejSynchroEventy;
            }
            set {
                this.nevyvolavejSynchroEventy = value;
            }
        }
        
        public void SetSeznamyProVyber(object[] definitions) {
        }
        
        /// <summary>
        /// Puts this control into initialization mode, then the inner grid. The inner BeginInit
        /// sits in finally so it still runs if the outer one throws. Pair every call with
        /// EndUpdate, which ends the two in reverse order.
        /// </summary>
        public void BeginUpdate(bool odeberZdroj) {
            try {
                this.BeginInit();
            }
            finally {
                this.inGrid.BeginInit();
            }
        }
        
        public void BeginUpdate() {
            this.BeginUpdate(false);
        }
        
        public string[] CheckBoxColumns {
            get {
                return null;
            }
            set {
            }
        }
        
        public CYVETO.WinControls.Custom.AvisGridStyle[] ColorStyles {
            get {
                return this.inGrid.ColorStyles;
            }
            set {
                this.inGrid.ColorStyles = value;
            }
        }
        
        public System.Type[] ColumnMappingTypes {
            get {
                return this.inGrid.ColumnMappingTypes;
            }
        }
        
        /// <summary>
        /// Passes the data set column names and their public display names to the inner grid as
        /// parallel arrays. The three-array overload also passes a GUID per column.
        /// </summary>
        public void ColumnMapping(string[] dataSetNames, string[] publicNames) {
            this.inGrid.ColumnMapping(dataSetNames, publicNames);
        }
        
        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo) {
            this.inGrid.ColumnMapping(dataSetNames, publicNames, guidsProPravo);
        }
        
        /// <summary>
        /// Row position as tracked by the inner grid. Reading and writing both go straight through.
        /// </summary>
        public int CurrentRowNumber {
            get {
                return this.inGrid.CurrentRowNumber;
            }
            set {
                this.inGrid.CurrentRowNumber = value;
            }
        }
        
        public void DruhyRefreshKvuliSumamPodruhe() {
            throw new System.NotImplementedException();
        }
        
        /// <summary>
        /// Ends the inner grid's initialization first and this control's last, mirroring
        /// BeginUpdate. The finally keeps the outer EndInit running even if the inner one throws.
        /// </summary>
        public void EndUpdate() {
            try {
                this.inGrid.EndInit();
            }
            finally {
                this.EndInit();
            }
        }
        
        /// <summary>
        /// Only stored in this control; the inner grid is not told about the value.
        /// </summary>
        public bool FilterEnabled {
            get {
                return this.filterEnabled;
            }
            set {
                this.filterEnabled = value;
            }
        }
        
        public string FilterExpression {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        public object LocateObject(System.Drawing.Point point) {
            throw new System.NotImplementedException();
        }
        
        public string FocusedColumnName {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        public void ColumnsCustomization() {
            throw new System.NotImplementedException();
        }
        
        public void SetOnMouseClick(System.Action<object, System.Windows.Forms.MouseEventArgs> delegateClick) {
            throw new System.NotImplementedException();
        }
        
        /// <summary>
        /// Only stored in this control, like FilterEnabled.
        /// </summary>
        public bool FilterTabPageVisible {
            get {
                return this.filterTabPageVisible;
            }
            set {
                this.filterTabPageVisible = value;
            }
        }
        
        /// <summary>
        /// The filter text is applied by the inner grid; this control keeps no copy of it.
        /// </summary>
        public void FiltrujSe(string filter) {
            this.inGrid.FiltrujSe(filter);
        }
        
        public string[,] GetColumnMapping() {
            return this.inGrid.GetColumnMapping();
        }
        
        public System.Data.DataTable GetDataTable() {
            return this.inGrid.GetDataTable();
        }
        
        /// <summary>
        /// Reads RowFilter from whatever the inner grid is bound to. ItemsSource must be a
        /// System.Data.DataView: any other type makes the cast throw InvalidCastException, and a
        /// null source makes the RowFilter read throw NullReferenceException.
        /// </summary>
        public string GetFilter() {
            System.Data.DataView dataView = ((System.Data.DataView)(this.inGrid.ItemsSource));
            return dataView.RowFilter;
        }
        
        public string[,] GetFilterColumnMapping() {
            throw new System.NotImplementedException();
        }
        
        public string[,] GetFilterTypeMapping() {
            throw new System.NotImplementedException();
        }
        
        public System.Data.DataTable GetFilteredRows() {
            return this.inGrid.GetFilteredRows();
        }
        
        /// <summary>
        /// Builds a 6-by-N string table with one column per grid column, in the grid's Columns
        /// order. Row 0 holds the sort member path, row 1 the header text, row 2 the column's
        /// index, rows 3 and 4 the fixed value "-1", and row 5 "0". For example, a grid with two
        /// columns gives a [6, 2] array where [2, 0] is "0" and [2, 1] is "1".
        /// </summary>
        public string[,] GetGridColumns() {
            string[,] sloupce = new string[6, this.inGrid.Columns.Count];
            for (int i = 0; (i < this.inGrid.Columns.Count); i = (i + 1)) {
                System.Windows.Controls.DataGridColumn sloupec = this.inGrid.Columns[i];
                sloupce[0, i] = sloupec.SortMemberPath;
                // Each column needs a non-null Header, because ToString is called on it directly.
                sloupce[1, i] = sloupec.Header.ToString();
                sloupce[2, i] = i.ToString();
                sloupce[3, i] = "-1";
                sloupce[4, i] = "-1";
                sloupce[5, i] = "0";
            }
            return sloupce;
        }
        
        public System.Type[] GetRealFilterTypeMapping() {
            throw new System.NotImplementedException();
        }
        
        public string[,] GetSQLColumnMapping() {
            throw new System.NotImplementedException();
        }
        
        public System.Data.DataTable GetSelectedRows() {
            return this.inGrid.GetSelectedRows();
        }
        
        public void SetAdditionalFilterConditions(string[] uids, string[] publicNames, System.Type[] types) {
        }
        
        public System.Collections.Generic.Dictionary<string[], System.Type> GetAdditionalFilterConditions() {
            return null;
        }
        
        /// <summary>
        /// Also used by ClearSelection to find which rows to unselect.
        /// </summary>
        public int[] GetSelectedRowsNumbers() {
            return this.inGrid.GetSelectedRowsNumbers();
        }
        
        public System.Data.DataRow[] GetSelectedRowsSpojeneSGridem() {
            return this.inGrid.GetSelectedRowsSpojeneSGridem();
        }
        
        public string GetSort() {
            return this.inGrid.GetSort();
        }
        
        public string[] GetSummaryItem() {
            return null;
        }
        
        public bool GroupPanelShow {
            get {
                return true;
            }
            set {
            }
        }
        
        public bool GroupingEnabled {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Stored on the inner grid. It is also the key used by the parameterless ReadOptionFromXML
        /// and SaveOptionToXML, and the uid sent in notifications by
        /// nastavProbihaNacitaniASpustMetodu.
        /// </summary>
        public string GuidForXML {
            get {
                return this.inGrid.GuidForXML;
            }
            set {
                this.inGrid.GuidForXML = value;
            }
        }
        
        /// <summary>
        /// Only stored in this control; this class never combines it with GuidForXML.
        /// </summary>
        public string PrefixForGuidForXML {
            get {
                return this.prefixForGuidForXML;
            }
            set {
                this.prefixForGuidForXML = value;
            }
        }
        
        public string GuidProText {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        public string HlavickaIdParamertName {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        public string IdParentSQLColumnName {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        public string IdSqlColumnMaping {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        /// <summary>
        /// The texts are passed as given, and SetInfoBarText later changes one of them by index.
        /// </summary>
        public void InitializeInfoBar(string[] texty) {
            this.inGrid.InitializeInfoBar(texty);
        }
        
        public string[] InvisibleColumns {
            get {
                return this.inGrid.InvisibleColumns;
            }
            set {
                this.inGrid.InvisibleColumns = value;
            }
        }
        
        public bool IsMultiSelect {
            get {
                return this.inGrid.IsMultiSelect;
            }
            set {
                this.inGrid.IsMultiSelect = value;
            }
        }
        
        public CYVETO.CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick {
            get {
                return this.inGrid.ItemForDoubleClick;
            }
            set {
                this.inGrid.ItemForDoubleClick = value;
            }
        }
        
        public string LoadKeyValue {
            get {
                return this.inGrid.LoadKeyValue;
            }
            set {
                this.inGrid.LoadKeyValue = value;
            }
        }
        
        public string[] LongDateTimeColumns {
            get {
                return this.inGrid.LongDateTimeColumns;
            }
            set {
                this.inGrid.LongDateTimeColumns = value;
            }
        }
        
        public bool NahoditWorkingOkno {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        public string NazevNadrizAgendy {
            get {
                throw new System.NotImplementedException();
            }
        }
        
        public string NazevProcProNaplneniTmpHist {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        /// <summary>
        /// Only stored in this control and returned unchanged; this class does not read it.
        /// </summary>
        public string[,] PolozkyProGridReport {
            get {
                return this.polozkyProGridReport;
            }
            set {
                this.polozkyProGridReport = value;
            }
        }
        
        public string PrimaryTableName {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        public string PrimaryTablePrefix {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        public void ReadOptionFromXML(string uid) {
            this.inGrid.ReadOptionFromXML(uid);
        }
        
        /// <summary>
        /// Uses the current GuidForXML as the key, so set GuidForXML before calling.
        /// SaveOptionToXML() does the same when writing.
        /// </summary>
        public void ReadOptionFromXML() {
            this.ReadOptionFromXML(this.GuidForXML);
        }
        
        public void Refresh() {
            this.inGrid.Refresh();
        }
        
        /// <summary>
        /// vzdyBezVlakna is passed unchanged to the inner grid, which decides how the reload runs.
        /// </summary>
        public void RefreshDataset(bool vzdyBezVlakna) {
            this.inGrid.RefreshDataset(vzdyBezVlakna);
        }
        
        public void FilterData() {
            this.inGrid.FilterData();
        }
        
        public void FilterData(bool vzdyBezVlakna) {
            this.inGrid.FilterData(vzdyBezVlakna);
        }
        
        /// <summary>
        /// All Requery overloads forward to the inner grid. Completion can be checked afterwards
        /// through UzProbehlRequery.
        /// </summary>
        public void Requery(int maxCount) {
            this.inGrid.Requery(maxCount);
        }
        
        public void RequeryVeVlakne(int maxCount) {
            this.inGrid.RequeryVeVlakne(maxCount);
        }
        
        public void RequeryVeVlakneBezCount() {
            this.inGrid.RequeryVeVlakneBezCount();
        }
        
        public void RequeryVeVlakne() {
            this.inGrid.RequeryVeVlakne();
        }
        
        public void SaveOptionToXML() {
            this.SaveOptionToXML(this.GuidForXML);
        }
        
        public void SaveOptionToXML(string uid) {
            this.inGrid.SaveOptionToXML(uid);
        }
        
        /// <summary>
        /// Returns whatever count or result the inner grid's single-value SelectRows produces. The
        /// array overloads return nothing.
        /// </summary>
        public int SelectRows(string sColumn, string sValue) {
            return this.inGrid.SelectRows(sColumn, sValue);
        }
        
        public void SelectRows(string sColumn, string[] sValues) {
            this.inGrid.SelectRows(sColumn, sValues);
        }
        
        public void SelectRows(int[] radky) {
            this.inGrid.SelectRows(radky);
        }
        
        /// <summary>
        /// Custom add and remove that update the subscriber list without a lock. Each pass combines
        /// the handler with the list it read and publishes the result only if the field still holds
        /// that list, retrying otherwise, so handlers added at the same time on different threads
        /// are not lost.
        /// </summary>
        public event CYVETO.WinControls.Agendy.EventHandlerAA SelectionChange {
            add {
                CYVETO.WinControls.Agendy.EventHandlerAA inEv = this.selectionChangeHandler;
                CYVETO.WinControls.Agendy.EventHandlerAA outEv;
                do {
                    outEv = inEv;
                    CYVETO.WinControls.Agendy.EventHandlerAA vysledek = ((CYVETO.WinControls.Agendy.EventHandlerAA)(System.Delegate.Combine(outEv, value)));
                    // CompareExchange returns the value it found in the field. If that differs
                    // from outEv, another thread changed the list in between, and the loop
                    // rebuilds from the newer list.
                    inEv = System.Threading.Interlocked.CompareExchange<CYVETO.WinControls.Agendy.EventHandlerAA>(ref this.selectionChangeHandler, vysledek, outEv);
                }
                while ((inEv != outEv));
            }
            remove {
                CYVETO.WinControls.Agendy.EventHandlerAA inEv = this.selectionChangeHandler;
                CYVETO.WinControls.Agendy.EventHandlerAA outEv;
                do {
                    outEv = inEv;
                    CYVETO.WinControls.Agendy.EventHandlerAA vysledek = ((CYVETO.WinControls.Agendy.EventHandlerAA)(System.Delegate.Remove(outEv, value)));
                    inEv = System.Threading.Interlocked.CompareExchange<CYVETO.WinControls.Agendy.EventHandlerAA>(ref this.selectionChangeHandler, vysledek, outEv);
                }
                while ((inEv != outEv));
            }
        }
        
        public void SetAggregateColumns(string[] names, CYVETO.WinControls.Custom.SummaryType[] functions) {
            this.inGrid.SetAggregateColumns(names, functions);
        }
        
        public void SetAggregateColumns(string[] names, CYVETO.WinControls.Custom.SummaryType[] functions, string[] inColumns, string[] texts) {
            this.inGrid.SetAggregateColumns(names, functions, inColumns, texts);
        }
        
        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin) {
            this.inGrid.SetColumnNumericFormat(nazevSloupce, pocetDesetin);
        }
        
        public void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin) {
            this.inGrid.SetColumnsNumericFormat(nazvySloupcu, pocetDesetin);
        }
        
        /// <summary>
        /// The two-argument overloads pass createColumns through. refreshDataset uses false so the
        /// existing column definitions stay.
        /// </summary>
        public void SetDataTable(System.Data.DataTable sourceTable) {
            this.inGrid.SetDataTable(sourceTable);
        }
        
        public void SetDataTable(System.Data.DataTable sourceTable, bool createColumns) {
            this.inGrid.SetDataTable(sourceTable, createColumns);
        }
        
        public void SetDataTable(System.Data.DataView sourceView, bool createColumns) {
            this.inGrid.SetDataTable(sourceView, createColumns);
        }
        
        public void SetEnableOnMenuItem(string UID, bool enable) {
        }
        
        public System.Collections.Generic.Dictionary<string, string> FilterColumnMapping {
            get {
                return this.filterColumnMapping;
            }
        }
        
        /// <summary>
        /// Adds one pair mapping a column name to a filter name. Both names must be non-null and
        /// non-empty; otherwise a plain Exception is thrown before anything changes. Dictionary.Add
        /// is used, so mapping the same column twice throws ArgumentException.
        /// </summary>
        public void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter) {
            if (((nazevSloupecku == null) 
                        || ((nazevSloupecku == "") 
                        || ((nazevProFilter == null) 
                        || (nazevProFilter == ""))))) {
                throw new System.Exception("Parametr nemůže být prázdný.");
            }
            if ((this.filterColumnMapping == null)) {
                this.filterColumnMapping = new System.Collections.Generic.Dictionary<string, string>();
            }
            this.filterColumnMapping.Add(nazevSloupecku, nazevProFilter);
        }
        
        /// <summary>
        /// Checks both arrays for null and for equal length up front, then adds the pairs one at a
        /// time. If a later pair is empty or duplicated, the pairs added earlier in the same call
        /// stay registered.
        /// </summary>
        public void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter) {
            if (((nazevSloupecku == null) 
                        || (nazevProFilter == null))) {
                throw new System.Exception("Parametr nemůže být null.");
            }
            if ((nazevSloupecku.Length != nazevProFilter.Length)) {
                throw new System.Exception("Pole předaná do metody SetFilterColumnMapping musí mít shodnou délku.");
            }
            for (int i = 0; (i < nazevSloupecku.Length); i = (i + 1)) {
                this.SetFilterColumnMapping(nazevSloupecku[i], nazevProFilter[i]);
            }
        }
        
        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, System.Type[] realTypy) {
        }
        
        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ) {
        }
        
        public void SetInfoBarText(int index, string newText) {
            this.inGrid.SetInfoBarText(index, newText);
        }
        
        public void SetRefreshInterval(int second) {
            throw new System.NotImplementedException();
        }
        
        /// <summary>
        /// This dictionary lives on the inner grid, unlike FilterColumnMapping, which this control
        /// keeps itself.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> SQLColumnMapping {
            get {
                return this.inGrid.SQLColumnMapping;
            }
            set {
                this.inGrid.SQLColumnMapping = value;
            }
        }
        
        /// <summary>
        /// Adds one pair mapping a column name to an SQL name, with the same non-empty check as
        /// SetFilterColumnMapping. The dictionary is created through the property when missing, so
        /// it ends up on the inner grid.
        /// </summary>
        public void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL) {
            if (((nazevSloupecku == null) 
                        || ((nazevSloupecku == "") 
                        || ((nazevProSQL == null) 
                        || (nazevProSQL == ""))))) {
                throw new System.Exception("Parametr nemůže být prázdný.");
            }
            if ((this.SQLColumnMapping == null)) {
                this.SQLColumnMapping = new System.Collections.Generic.Dictionary<string, string>();
            }
            // When the column is already mapped and JsemNaProseku returns true, the pair is not
            // added; a message box naming the column is shown instead.
            if ((this.SQLColumnMapping.ContainsKey(nazevSloupecku) && CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())) {
                CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(string.Format("Sloupeček {0} už byl jednou přidán do SQLColumnMapping", nazevSloupecku));
            }
            else {
                this.SQLColumnMapping.Add(nazevSloupecku, nazevProSQL);
            }
        }
        
        /// <summary>
        /// Same validation and pair-by-pair behavior as the array overload of
        /// SetFilterColumnMapping, including keeping earlier pairs if a later one fails.
        /// </summary>
        public void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL) {
            if (((nazevSloupecku == null) 
                        || (nazevProSQL == null))) {
                throw new System.Exception("Parametr nemůže být null.");
            }
            if ((nazevSloupecku.Length != nazevProSQL.Length)) {
                throw new System.Exception("Pole předaná do metody SetSQLColumnMapping musí mít shodnou délku.");
            }
            for (int i = 0; (i < nazevSloupecku.Length); i = (i + 1)) {
                this.SetSQLColumnMapping(nazevSloupecku[i], nazevProSQL[i]);
            }
        }
        
        public void SetSortOrder(string[] columns, CYVETO.WinControls.Custom.ColumnSortOrder[] order) {
            this.inGrid.SetSortOrder(columns, order);
        }
        
        public void ShowSelectedRow() {
            this.inGrid.ShowSelectedRow();
        }
        
        public void SmazNastaveniZXml() {
            throw new System.NotImplementedException();
        }
        
        public bool SortEnabled {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        public string SqlPanelText {
            get {
                return null;
            }
            set {
            }
        }
        
        public void StopniTimerOdeberEvent() {
            throw new System.NotImplementedException();
        }
        
        public void UnselectRow(int rowHandle) {
            this.inGrid.UnselectRow(rowHandle);
        }
        
        /// <summary>
        /// Unselects each handle in turn through UnselectRow. The array must not be null; an empty
        /// array does nothing.
        /// </summary>
        public void DeselectRows(int[] rowHandles) {
            int[] radky = rowHandles;
            for (int i = 0; (i < radky.Length); i = (i + 1)) {
                int radek = radky[i];
                this.UnselectRow(radek);
            }
        }
        
        /// <summary>
        /// Gets the row numbers selected at this moment from the inner grid and unselects them one
        /// by one through DeselectRows.
        /// </summary>
        public void ClearSelection() {
            this.DeselectRows(this.GetSelectedRowsNumbers());
        }
        
        public void UpravSloupce() {
        }
        
        public bool UzProbehlRequery {
            get {
                return this.inGrid.UzProbehlRequery;
            }
        }
        
        public bool VratFilterProPodSeznam(string guidProFrmWorking) {
            throw new System.NotImplementedException();
        }
        
        public void ZrusZebru() {
            this.inGrid.ZrusZebru();
        }
        
        public bool ShowFiltrMenu {
            get {
                return false;
            }
        }
        
        public System.Collections.Generic.Dictionary<string, System.Type> TypesForFilterTypeMapping {
            get {
                return this.inGrid.TypesForFilterTypeMapping;
            }
        }
        
        public System.Collections.Generic.Dictionary<string, object> ObjectsForFilterTypeMapping {
            get {
                return this.inGrid.ObjectsForFilterTypeMapping;
            }
        }
        
        /// <summary>
        /// Writes straight into the inner grid's dictionary exposed by TypesForFilterTypeMapping.
        /// Dictionary.Add throws ArgumentException if the column already has a type.
        /// </summary>
        public void SetFilterTypeMapping(string _nazevSloupecku, System.Type _typ) {
            this.TypesForFilterTypeMapping.Add(_nazevSloupecku, _typ);
        }
        
        /// <summary>
        /// Same as the Type overload, but stores an object in ObjectsForFilterTypeMapping. A
        /// duplicate column name throws ArgumentException as well.
        /// </summary>
        public void SetFilterTypeMapping(string _nazevSloupecku, object _object) {
            this.ObjectsForFilterTypeMapping.Add(_nazevSloupecku, _object);
        }
        
        /// <summary>
        /// Same row as CurrentDataRow, available under the other name.
        /// </summary>
        public System.Data.DataRow CurrentItem {
            get {
                return this.CurrentDataRow;
            }
        }
        
        public System.Data.DataRow CurrentDataRow {
            get {
                return this.inGrid.CurrentDataRow;
            }
        }
        
        /// <summary>
        /// Acts at most once per control. If there is no current row, or the current row is not
        /// Detached, it clears the suppression flag, asks the inner grid to select the row nearest
        /// index 0 with a row change raised, and marks itself as done. A current row in the
        /// Detached state leaves the done flag unset, so a later call tries again.
        /// </summary>
        public void FirstSynchronize() {
            if ((this.probehloFirstSynchronize == false)) {
                if (((this.CurrentDataRow == null) 
                            || (this.CurrentDataRow.RowState != System.Data.DataRowState.Detached))) {
                    this.nevyvolavejSynchroEventy = false;
                    this.oznacRadek(0, null, true);
                    this.probehloFirstSynchronize = true;
                }
            }
        }
        
        /// <summary>
        /// Names the column whose value vyvolejSynchronizaciDetailuApod reads as the row ID.
        /// Assigning null is ignored, so the previous column name stays.
        /// </summary>
        public string IDIdentifier {
            get {
                return this.inGrid.IDColumnName;
            }
            set {
                if ((value != null)) {
                    this.inGrid.IDColumnName = value;
                }
            }
        }
        
        public CYVETO.CYVETOFramework.IDataSource ObjektProLoad {
            get {
                return this.inGrid.ObjektProLoad;
            }
            set {
                this.inGrid.ObjektProLoad = value;
            }
        }
        
        /// <summary>
        /// Assigning a target, even null, also stamps a row-change request through
        /// inGrid_SelectedRowChanged. The current row is therefore sent on a later tick, once a
        /// second has passed, without any selection change.
        /// </summary>
        public CYVETO.WinControls.Interfaces.AvISynchronize ObjektProSynchronizaci {
            get {
                return this.objektProSynchronizaci;
            }
            set {
                this.objektProSynchronizaci = value;
                this.inGrid_SelectedRowChanged(null, null);
            }
        }
        
        public void OnSynchronize(string UID, System.Data.DataRow dr) {
        }
        
        public bool ProbihaNacitaniDat {
            get {
                return this.inGrid.ProbihaNacitaniDat;
            }
        }
        
        public bool PodporujeProbihaNacitaniDatEvent {
            get {
                return this.inGrid.PodporujeProbihaNacitaniDatEvent;
            }
        }
        
        /// <summary>
        /// Same lock-free add and remove loop as SelectionChange, but on probihaNacitaniDatHandler.
        /// </summary>
        public event CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent {
            add {
                CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate inEv = this.probihaNacitaniDatHandler;
                CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate outEv;
                do {
                    outEv = inEv;
                    CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate vysledek = ((CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate)(System.Delegate.Combine(outEv, value)));
                    inEv = System.Threading.Interlocked.CompareExchange<CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate>(ref this.probihaNacitaniDatHandler, vysledek, outEv);
                }
                while ((inEv != outEv));
            }
            remove {
                CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate inEv = this.probihaNacitaniDatHandler;
                CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate outEv;
                do {
                    outEv = inEv;
                    // Delegate.Remove leaves the list unchanged when the handler was never added,
                    // and returns null once the last handler is removed. That null is what the
                    // raising code checks for.
                    CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate vysledek = ((CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate)(System.Delegate.Remove(outEv, value)));
                    inEv = System.Threading.Interlocked.CompareExchange<CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate>(ref this.probihaNacitaniDatHandler, vysledek, outEv);
                }
                while ((inEv != outEv));
            }
        }
        
        /// <summary>
        /// Same lock-free subscription pattern, backing afterProbihaNacitaniDatHandler.
        /// </summary>
        public event CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent {
            add {
                CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate inEv = this.afterProbihaNacitaniDatHandler;
                CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate outEv;
                do {
                    outEv = inEv;
                    CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate vysledek = ((CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate)(System.Delegate.Combine(outEv, value)));
                    inEv = System.Threading.Interlocked.CompareExchange<CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate>(ref this.afterProbihaNacitaniDatHandler, vysledek, outEv);
                }
                while ((inEv != outEv));
            }
            remove {
                CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate inEv = this.afterProbihaNacitaniDatHandler;
                CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate outEv;
                do {
                    outEv = inEv;
                    CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate vysledek = ((CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate)(System.Delegate.Remove(outEv, value)));
                    inEv = System.Threading.Interlocked.CompareExchange<CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate>(ref this.afterProbihaNacitaniDatHandler, vysledek, outEv);
                }
                while ((inEv != outEv));
            }
        }
        
        /// <summary>
        /// Wraps an operation in loading notifications. Both the loading and after-loading
        /// subscribers first get (GuidForXML, true, null). Then the parameterless method and the
        /// string method run, in that order, when they are not null. The finally sends (GuidForXML,
        /// false, null) to both lists, so listeners see loading end even if a method throws.
        /// </summary>
        private void nastavProbihaNacitaniASpustMetodu(nastavProbihaNacitaniASpustMetoduHandler metoda, nastavProbihaNacitaniASpustMetoduParamHandler metodaParam, string param) {
            try {
                if ((this.probihaNacitaniDatHandler != null)) {
                    this.probihaNacitaniDatHandler(this.GuidForXML, true, null);
                }
                if ((this.afterProbihaNacitaniDatHandler != null)) {
                    this.afterProbihaNacitaniDatHandler(this.GuidForXML, true, null);
                }
                if ((metoda != null)) {
                    metoda();
                }
                if ((metodaParam != null)) {
                    metodaParam(param);
                }
            }
            finally {
                if ((this.probihaNacitaniDatHandler != null)) {
                    this.probihaNacitaniDatHandler(this.GuidForXML, false, null);
                }
                if ((this.afterProbihaNacitaniDatHandler != null)) {
                    this.afterProbihaNacitaniDatHandler(this.GuidForXML, false, null);
                }
            }
        }
        
        public void Requery() {
            this.inGrid.Requery();
        }
        
        public void RefreshDataset() {
            this.inGrid.RefreshDataset();
        }
        
        /// <summary>
        /// Remembers the current row number and reloads the grid from GetTable without recreating
        /// columns. It then asks for the row nearest the old number with a row change raised. For
        /// example, if row 5 was current and the reload leaves three rows, the inner grid is asked
        /// for the row nearest 5.
        /// </summary>
        private void refreshDataset() {
            int radekCislo = this.CurrentRowNumber;
            this.SetDataTable(this.GetTable(), false);
            this.oznacRadek(radekCislo, null, true);
        }
        
        /// <summary>
        /// vzdyBezVlakna defaults to false and is passed through unchanged.
        /// </summary>
        public void RefreshRow(string uid, bool vzdyBezVlakna = false) {
            this.inGrid.RefreshRow(uid, vzdyBezVlakna);
        }
        
        public bool ZobrazitFilterPriPrvnimNacteni {
            get {
                return this.inGrid.ZobrazitFilterPriPrvnimNacteni;
            }
            set {
                this.inGrid.ZobrazitFilterPriPrvnimNacteni = value;
            }
        }
        
        /// <summary>
        /// Passes the row number, the optional row id and the raise-row-change flag straight to
        /// OznacNejblizsiRadek on the inner grid.
        /// </summary>
        private void oznacRadek(int cisloByvale, string _idRadku, bool _vyvolejRowChange) {
            this.inGrid.OznacNejblizsiRadek(cisloByvale, _idRadku, _vyvolejRowChange);
        }
        
        public System.Data.DataTable GetTable() {
            return this.inGrid.GetTable();
        }
        
        /// <summary>
        /// Runs on every 100 ms tick, on the dispatcher thread that owns the timer.
        /// </summary>
        private void onTimerProVyvolaniRowChange(object sender, System.EventArgs e) {
            this.vyvolejRowChangeEventKdyzCas();
        }
        
        /// <summary>
        /// Stamps the time of the latest selection change. Each new change moves the stamp forward
        /// and so restarts the one-second wait. The ObjektProSynchronizaci setter also calls it
        /// with null arguments.
        /// </summary>
        private void inGrid_SelectedRowChanged(object sender, System.EventArgs e) {
            this.posledniPozadavekNaRowChange = System.DateTime.Now;
        }
        
        /// <summary>
        /// Does nothing while synchronization is suppressed or while no request is pending, that
        /// is, while the stamp equals MinValue.
        /// </summary>
        private void vyvolejRowChangeEventKdyzCas() {
            if ((this.nevyvolavejSynchroEventy == false)) {
                if ((this.posledniPozadavekNaRowChange != System.DateTime.MinValue)) {
                    this.vyvolejSynchronizaciDetailuApod();
                }
            }
        }
        
        /// <summary>
        /// Synchronizes only after more than 1000 ms with no newer selection change. For example,
        /// changes at 0 ms and 600 ms leave the stamp at 600 ms, so the first tick past 1600 ms
        /// performs a single synchronization for the final row.
        /// </summary>
        private void vyvolejSynchronizaciDetailuApod() {
            if (((System.DateTime.Now - this.posledniPozadavekNaRowChange).TotalMilliseconds > 1000)) {
                // Cleared before the callbacks run, so a selection change raised during them sets
                // a new stamp and is synchronized on a later tick rather than lost.
                this.posledniPozadavekNaRowChange = System.DateTime.MinValue;
                bool lockTaken = false;
                try {
                    // Holds this control's monitor while reading the current row and notifying the
                    // targets. lockTaken makes Exit run only if Enter actually took the lock.
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    System.Data.DataRow dr = this.inGrid.GetCurrentDataRow();
                    string idKod = null;
                    if ((dr != null)) {
                        // The ID is the row's value in the IDColumnName column, converted to text.
                        // With no current row, both the ID and the row stay null and are still
                        // sent.
                        idKod = dr[this.inGrid.IDColumnName].ToString();
                    }
                    // The synchronization object is notified first, then SynchronizeEvent
                    // subscribers, each with the same ID and row.
                    if ((this.objektProSynchronizaci != null)) {
                        this.objektProSynchronizaci.Synchronize(idKod, dr);
                    }
                    if ((this.synchronizeHandler != null)) {
                        this.synchronizeHandler(idKod, dr);
                    }
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Lock-free add and remove, as for the other events. Subscribers are called only from the
        /// delayed timer path, never directly on a selection change.
        /// </summary>
        public event CYVETO.WinControls.Interfaces.SynchronizeDelegate SynchronizeEvent {
            add {
                CYVETO.WinControls.Interfaces.SynchronizeDelegate inEv = this.synchronizeHandler;
                CYVETO.WinControls.Interfaces.SynchronizeDelegate outEv;
                do {
                    outEv = inEv;
                    CYVETO.WinControls.Interfaces.SynchronizeDelegate vysledek = ((CYVETO.WinControls.Interfaces.SynchronizeDelegate)(System.Delegate.Combine(outEv, value)));
                    inEv = System.Threading.Interlocked.CompareExchange<CYVETO.WinControls.Interfaces.SynchronizeDelegate>(ref this.synchronizeHandler, vysledek, outEv);
                }
                while ((inEv != outEv));
            }
            remove {
                CYVETO.WinControls.Interfaces.SynchronizeDelegate inEv = this.synchronizeHandler;
                CYVETO.WinControls.Interfaces.SynchronizeDelegate outEv;
                do {
                    outEv = inEv;
                    CYVETO.WinControls.Interfaces.SynchronizeDelegate vysledek = ((CYVETO.WinControls.Interfaces.SynchronizeDelegate)(System.Delegate.Remove(outEv, value)));
                    inEv = System.Threading.Interlocked.CompareExchange<CYVETO.WinControls.Interfaces.SynchronizeDelegate>(ref this.synchronizeHandler, vysledek, outEv);
                }
                while ((inEv != outEv));
            }
        }
        
        /// <summary>
        /// Only stored in this control, separate from GuidForXML.
        /// </summary>
        public string UID {
            get {
                return this.uid;
            }
            set {
                this.uid = value;
            }
        }
        
        public System.Windows.Forms.DockStyle Dock {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        public System.Drawing.Point Location {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        public System.Drawing.Size Size {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }
        
        /// <summary>
        /// Only stored in textValue; nothing in this class displays it.
        /// </summary>
        public string Text {
            get {
                return this.textValue;
            }
            set {
                this.textValue = value;
            }
        }

        /// <summary>
        /// Stored on the inner grid. It pairs by index with ColumnMappingPublicNames.
        /// </summary>
        public string[] ColumnMappingDataSetNames
        {
            get
            {
                return inGrid.ColumnMappingDataSetNames;
            }
            set
            {
                inGrid.ColumnMappingDataSetNames = value;
            }
        }

        public string[] ColumnMappingPublicNames
        {
            get
            {
                return inGrid.ColumnMappingPublicNames;
            }
            set
            {
                inGrid.ColumnMappingPublicNames = value;
            }
        }

        /// <summary>
        /// Stops polling but leaves the Tick handler attached and the timer field set.
        /// CYVETODispose does the full teardown.
        /// </summary>
        internal void vypniTimer() {
            this.timerProVyvolaniRowChange.Stop();
        }
        
        /// <summary>
        /// Stops the timer, detaches its Tick handler and drops the reference before the base
        /// cleanup runs. The null check makes a repeated call skip the timer part. Removing the
        /// handler with a new delegate instance works because delegates compare equal by target and
        /// method.
        /// </summary>
        public override void CYVETODispose() {
            if ((this.timerProVyvolaniRowChange != null)) {
                this.timerProVyvolaniRowChange.Stop();
                this.timerProVyvolaniRowChange.Tick -= new System.EventHandler(this.onTimerProVyvolaniRowChange);
                this.timerProVyvolaniRowChange = null;
            }
            base.CYVETODispose();
        }
        
        /// <summary>
        /// Signature of the parameterless operation that nastavProbihaNacitaniASpustMetodu runs
        /// between its loading notifications.
        /// </summary>
        private delegate void nastavProbihaNacitaniASpustMetoduHandler();
        
        /// <summary>
        /// Signature of the string-taking operation, which nastavProbihaNacitaniASpustMetodu calls
        /// with its param argument.
        /// </summary>
        private delegate void nastavProbihaNacitaniASpustMetoduParamHandler(string uid);
    }
}
