/*
 * Wraps a DevExpress WPF GridControl and TableView as a user control that loads a DataTable from
 * an IDataSource, builds grid columns from parallel name arrays, and saves and restores each
 * user's grid layout. Callers normally set ColumnMapping first, so refreshGrid has field names and
 * headers, then call Requery or one of its variants. These call getDataTable and then
 * setDataTable, either on the calling thread or in a background Task that hands the result back
 * through the Dispatcher. A selection change only raises a flag; a DispatcherTimer started in the
 * constructor later notifies ObjektProSynchronizaci and SynchronizeEvent, unless
 * NevyvolavejSynchroEventy is set. Column order, width, fixing, hiding, grouping, sorting and
 * total summaries are stored as pipe-separated name=value strings under a key built from
 * GuidForXML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using FixedStyle = DevExpress.Xpf.Grid.FixedStyle;
using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.AvSeznamMenu;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using System.Windows.Controls;
using static CYVETO.Prizpusobeni.CYVETOAplication;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Třída pro zobrazování dat v gridu
    /// </summary>
    public class AbsDataGridDevExpress : CYVETOUserControl, IUserSettings
    {
        #region Settings

        /// <summary>
        /// Root of every user-settings key. ReadUserSettings, SaveUserSettings and
        /// DeleteUserSettings append the grid key and then a setting name. With a key of "K" the
        /// width setting is stored under AvSeznamColumnsSettings\K\ColumnsWidth, because "\\" in a
        /// C# literal is a single backslash.
        /// </summary>
        const String USER_SETTINGS_MAIN_NODE = "AvSeznamColumnsSettings\\";
        const String USER_SETTINGS_SEPARATOR = "|";

        #endregion

        // Properties
        protected DevExpress.Xpf.Grid.GridControl grid;
        /// <summary>
        /// Both references are created in the constructor and set to null by Dispose, so members
        /// that use them must not be called after disposal.
        /// </summary>
        protected DevExpress.Xpf.Grid.TableView tableView;


        /// <summary>
        /// Milliseconds between timer ticks. This is also the longest delay between a row change
        /// and the synchronization it triggers.
        /// </summary>
        const int TIMER_INTERVAL = 200;
        /// <summary>
        /// Set by grid_SelectedItemChanged and cleared by the timer tick once synchronization has
        /// run. While it is true, further selection changes do not raise SelectionChange again.
        /// </summary>
        private bool rowChanged = false;
        /// <summary>
        /// Keystroke buffer for the search panel. grid_PreviewTextInput reloads it from
        /// tableView.SearchString before each key, so text the user edits directly in the panel is
        /// not lost.
        /// </summary>
        private String searchString ="";
        /// <summary>
        /// Callback set by SetOnMouseClick. grid_PreviewMouseLeftButtonDown invokes it by
        /// reflection for clicks on a cell or a column header.
        /// </summary>
        private Action<Object, System.Windows.Forms.MouseEventArgs> mouseClickDelegate;
        /// <summary>
        /// Defaults to 1000 and is overwritten by the Requery overloads that take a count.
        /// </summary>
        int maxRecordCount = 1000;
        /// <summary>
        /// Remembers whether the last requery was asynchronous. RefreshDataset() and
        /// DeleteUserSettings use it to reload in the same mode.
        /// </summary>
        private bool veVlakne = false;

        /// <summary>
        /// Column whose value serves as the row key for synchronization, double-click items,
        /// RefreshRow and GetRowIndexByID. It defaults to "id", and its setter is private.
        /// </summary>
        String idColumnName = "id";
        /// <summary>
        /// Header tooltips keyed by field name. They are kept here so that refreshGrid can apply
        /// them again whenever it recreates the columns.
        /// </summary>
        Dictionary<String, String> tooltipHeader = new Dictionary<string, string>();
        /// <summary>
        /// Created by zapniTimerProSynchronizaci and set to null by stopniTimerProSynchronizaci.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer timerProVyvolaniRowChange;

        /// <summary>
        /// Only stored and exposed through ZobrazitFilterPriPrvnimNacteni.
        /// </summary>
        private bool zobrazitFilterPriPrvnimNacteni = true;

        internal int MaxRecordCount
        {
            get { return maxRecordCount; }
            set { maxRecordCount = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AbsDataGridDevExpress()
        {
            // The view is attached to the grid before the grid becomes the control's Content, so
            // the configuration below always applies to this TableView.
            grid = new DevExpress.Xpf.Grid.GridControl();
            tableView = new DevExpress.Xpf.Grid.TableView();
            grid.View = tableView;
            Content = grid;

            // Vypnuti horizontalniho scroollovani
            grid.MaxWidth = 2000;
            grid.MaxHeight = 2000;

            // Lokalizace DevExpressu do češtiny
            XtraLocalizer<GridControlStringId>.Active = new GridLocalizerCZ();
            // Both Active properties are static, so these assignments affect every DevExpress grid
            // and editor in the process. Each new instance assigns them again.
            EditorLocalizer.Active = new EditorLocalizerCZ();

            //Zobrazování sum v gridu
            tableView.GroupSummaryDisplayMode = GroupSummaryDisplayMode.AlignByColumns;
            
            // Search
            tableView.SearchPanelAllowFilter = true;
            // With filtering enabled and the StartsWith condition, search text hides rows in which
            // no searched cell starts with that text. SearchColumns is narrowed to the clicked
            // column in grid_PreviewMouseLeftButtonDown.
            tableView.SearchPanelFindFilter = FilterCondition.StartsWith;
           
            // Hides the row indicator column at the left of the table.
            tableView.ShowIndicator = false;

            // Pripevnim eventy
            grid.SelectedItemChanged += new SelectedItemChangedEventHandler(grid_SelectedItemChanged);
            // Dispose removes these same four handlers. Removal works with new delegate instances
            // because delegate equality compares the target and the method.
            grid.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(grid_MouseDoubleClick);
            grid.PreviewTextInput += new TextCompositionEventHandler(grid_PreviewTextInput);
            grid.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(grid_PreviewMouseLeftButtonDown);

            // Výběr více záznamů
            grid.SelectionMode = DevExpress.Xpf.Grid.MultiSelectMode.Cell;

            // Umožnuje se pohyb po hotnotách v řádku podobně jako v Excelu
            tableView.NavigationStyle = GridViewNavigationStyle.Cell;

            // The timer runs from construction until Dispose or StopniTimerOdeberEvent stops it.
            // Until then it checks rowChanged every TIMER_INTERVAL milliseconds.
            zapniTimerProSynchronizaci();
        }

        /// <summary>
        /// Ošetřná proti volání události pokud už není grid nasatven = destruktor
        /// </summary>
        public override void Dispose()
        {
            // Detaches the grid handlers first, so that no event reaches this instance once grid
            // and tableView are set to null below.
            if (grid != null)
            {
                grid.SelectedItemChanged -= new SelectedItemChangedEventHandler(grid_SelectedItemChanged);
                grid.MouseDoubleClick -= new System.Windows.Input.MouseButtonEventHandler(grid_MouseDoubleClick);
                grid.PreviewTextInput -= new TextCompositionEventHandler(grid_PreviewTextInput);
                grid.PreviewMouseLeftButtonDown -= new MouseButtonEventHandler(grid_PreviewMouseLeftButtonDown);
            }

            // Removes every external subscriber by walking the invocation list. This releases the
            // subscribers' targets from this control. The same pattern is used for
            // SynchronizeEvent and InvokeFilter.
            if (SelectionChange != null)
            {
                foreach (Delegate del in SelectionChange.GetInvocationList())
                    SelectionChange -= (EventHandlerAA)del;
            }

            if (SynchronizeEvent != null)
            {
                foreach (Delegate del in SynchronizeEvent.GetInvocationList())
                    SynchronizeEvent -= (SynchronizeDelegate)del;
            }

            if (InvokeFilter != null)
            {
                foreach (Delegate del in InvokeFilter.GetInvocationList())
                    InvokeFilter -= (InvokeFilterHandler)del;
            }

            ItemForDoubleClick = null;
            // Stopping the timer also detaches its Tick handler, so no tick can reach
            // CurrentDataRow after grid becomes null.
            stopniTimerProSynchronizaci();
            tableView = null;
            grid = null;

            base.Dispose();
        }

        /// <summary>
        /// Nastaví pořadí seskupení sloupců
        /// </summary>
        /// <param name="poradiGrup">Název sloupce a jeho index seskupení</param>
        public void ColumnsGrouping(Dictionary<String, int> poradiGrup)
        {
            // GroupIndex sets the nesting level. For example, {"A":0, "B":1} groups by A first and
            // then by B within each A group. The key must be a field name of an existing column.
            foreach (KeyValuePair<String, int> kvp in poradiGrup)
                grid.Columns[kvp.Key].GroupIndex = kvp.Value;
        }

        void grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Resolves which part of the grid was clicked from the element that received the mouse
            // press.
            TableViewHitInfo hitInfo = ((DevExpress.Xpf.Grid.TableView)grid.View).CalcHitInfo(e.OriginalSource as DependencyObject);
            // A press on a data cell unselects everything and then reselects the rows that were
            // selected, through ShowSelectedRows and SelectRows.
            if (hitInfo.InRowCell)
                this.ShowSelectedRows();

            if (hitInfo.InRowCell || hitInfo.InColumnHeader)
            {
                // Both cell clicks and header clicks restrict the search panel to the clicked
                // column's field.
                setSearchColumns(hitInfo.Column.FieldName);
                if (mouseClickDelegate != null)
                {
                    // The position is taken relative to this control and rounded to whole pixels,
                    // because a WinForms MouseEventArgs needs integer coordinates. The wheel delta
                    // is 0.
                    var point = e.GetPosition(this);
                    var args = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, e.ClickCount, (int)System.Math.Round(point.X), (int)System.Math.Round(point.Y), 0);
                    // Calls the stored method on its own target, passing this control as the
                    // sender, the same way a direct delegate call would.
                    mouseClickDelegate.Method.Invoke(mouseClickDelegate.Target, new object[] { this, args });
                }
            }
        }

        void grid_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Typed text is redirected to the search panel only when no cell editor is open;
            // otherwise the keystroke goes to the editor.
            if (tableView.ActiveEditor == null)
            {
                // Vyhledávání: zadaný text se předává do vyhledávacího panelu
                if (searchString != tableView.SearchString)
                    searchString = tableView.SearchString;

                // jsou psaná pismena
                if (e.Text.Length == 1 && e.Text != "\b")
                    searchString += e.Text;

                // je použit backspace
                if (e.Text == "\b" && searchString.Length > 0)
                    searchString = searchString.Substring(0, searchString.Length - 1);

                // For example, with a panel text of "ab", typing "c" gives "abc" and a following
                // backspace gives "ab" again. Marking the event as handled keeps the grid from
                // processing the key itself.
                tableView.SearchString = searchString;
                e.Handled = true;
            }
        }

        private void setSearchColumns(IEnumerable<String> columns)
        {
            // Joins the names with semicolons, for example {"a","b"} becomes "a;b", and passes the
            // result to the string overload.
            String sColumns = String.Join(";", columns);
            setSearchColumns(sColumns);
        }

        private void setSearchColumns(String columns)
        {
            tableView.SearchColumns = columns;
        }

        private Brush getAlternateRowBackground()
        {
            // Chooses a colour string by the current application theme and converts it to a
            // SolidColorBrush. setRowBackgroundStyle uses this brush for even rows.
            string sBarva = "";
            switch (ThemeManager.ApplicationThemeName)
            {
                case "MetropolisLight": sBarva = "#eee"; break;
                default: sBarva = "#eee"; break;
            }
            return new SolidColorBrush((Color)ColorConverter.ConvertFromString(sBarva));
        }
        
        /// <summary>
        /// Nastavení/Získání aktuální hodnoty - editovatelnosti gridu
        /// pro readonly je nastavena na hotnotu false, v ostatních na true
        /// </summary>
        public bool AllowEditing
        {
            // Passes straight through to the TableView, so it applies to all columns except those
            // marked ReadOnly in refreshGrid.
            get { return tableView.AllowEditing; }
            set { tableView.AllowEditing = value; }
        }

        /// <summary>
        /// Název sloupce s ID
        /// </summary>
        public String IDColumnName
        {
            get { return idColumnName; }
            private set { idColumnName = value; }
        }

        /// <summary>
        /// Zapínací methoda pro timer pro vyvolání eventu pro změnu záznamu v DG.
        /// </summary>
        private void zapniTimerProSynchronizaci()
        {
            // A DispatcherTimer raises Tick on the dispatcher of the thread that creates it. The
            // tick handler therefore runs on the control's thread and can read the grid's current
            // item.
            timerProVyvolaniRowChange = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Render);
            // Interval na milisekundy.
            timerProVyvolaniRowChange.Interval = new System.TimeSpan(0, 0, 0, 0, TIMER_INTERVAL);
            // Umístění události na tiknutí.
            timerProVyvolaniRowChange.Tick += new EventHandler(timerProVyvolaniRowChange_Tick);
            // The timer starts at once, so a row change made right after construction is already
            // picked up.
            timerProVyvolaniRowChange.Start();
        }

        /// <summary>
        /// Zastavovací methoda pro timer pro vyvolání eventu pro změnu záznamu v DG.
        /// </summary>
        private void stopniTimerProSynchronizaci()
        {
            // The null check lets both Dispose and StopniTimerOdeberEvent call this method, in any
            // order, without failing.
            if (timerProVyvolaniRowChange != null)
            {
                timerProVyvolaniRowChange.Stop();
                // The Tick handler is detached as well as the timer stopped, so the timer no
                // longer holds a reference to this control.
                timerProVyvolaniRowChange.Tick -= new EventHandler(timerProVyvolaniRowChange_Tick);
                timerProVyvolaniRowChange = null;
            }
        }
        
        /// <summary>
        /// Metoda vyvolávající delegáta na vychytávači změny záznamu v DG.
        /// Cílem je vyvolat tuto událost jen pokud byl v DG skutečně změněn záznam.
        /// </summary>
        void timerProVyvolaniRowChange_Tick(object sender, EventArgs e)
        {
            // While NevyvolavejSynchroEventy is true, rowChanged stays set. Synchronization is
            // therefore postponed, not lost, and it runs on the first tick after the flag is
            // cleared.
            if (!NevyvolavejSynchroEventy && rowChanged)
            {
                lock(this)
                {
                    // CurrentDataRow is null when the grid has no current item. In that case uid
                    // stays null and both receivers get (null, null).
                    DataRow row = CurrentDataRow;
                    String uid = null;

                    if (row != null)
                        uid = row[IDColumnName].ToString();

                    // ObjektProSynchronizaci is notified before SynchronizeEvent subscribers, with
                    // the same key string and row.
                    if(ObjektProSynchronizaci != null)
                        ObjektProSynchronizaci.Synchronize(uid, row);

                    if (SynchronizeEvent != null)
                        SynchronizeEvent(uid, row);

                    // The flag is cleared only after both notifications return. If either one
                    // throws, the flag stays set and the next tick tries again.
                    rowChanged = false;
                }
            }      
        }

        #region Color Mapping

        /// <summary>
        /// These arrays are parallel: the same index describes the same column. ColumnMapping sets
        /// them and checks that their lengths agree.
        /// </summary>
        String[] columnMappingDataSetNames;
        String[] columnMappingPublicNames;
        /// <summary>
        /// A plain list of field names. refreshGrid marks a column ReadOnly when its field name
        /// appears here; it is not indexed like the other arrays.
        /// </summary>
        String[] columnMappingReadOnly = null;
	    /// <summary>
	    /// Stored by ColumnMapping. Its values also go into the third column of
	    /// visibleColumnDefinition.
	    /// </summary>
	    String[] columnMappingGuidsProPravo;
        public String[] ColumnMappingDataSetNames
        {
            get { return columnMappingDataSetNames; }
            set { columnMappingDataSetNames = value; }
        }

        public String[] ColumnMappingPublicNames
        {
            get { return columnMappingPublicNames; }
            set { columnMappingPublicNames = value; }
        }

        public String[] ColumnMappingReadOnly
        {
            get { return columnMappingReadOnly; }
            set { columnMappingReadOnly = value; }
        }

        /// <summary>
        /// Looks up each mapped name in the bound DataTable and returns the column types in mapping
        /// order. For example, names {"id","price"} over an Int32 column and a Decimal column give
        /// {Int32, Decimal}. The result is null when no mapping is set or no data is bound.
        /// </summary>
        public Type[] ColumnMappingTypes
        {
            get
            {
                if (ColumnMappingDataSetNames != null && grid.ItemsSource != null)
                {
                    List<Type> lt = new List<Type>();
                    DataTable dt = (DataTable)grid.ItemsSource;
                    foreach (String name in ColumnMappingDataSetNames)
                        lt.Add(dt.Columns[name].DataType);
                    return lt.ToArray();
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Each row is a pair: the key in column 0 and the value in column 1.
        /// </summary>
        String[,] filterColumnMapping;
        /// <summary>
        /// One row per mapped column holding the dataset name, the public name and the permission
        /// value. The third entry stays null when ColumnMapping got no permission array.
        /// GetColumnMapping returns this array.
        /// </summary>
        String[,] visibleColumnDefinition;
        public Dictionary<String, String> FilterColumnMapping
        {
            get
            {
                // A new dictionary is built on each read, and it is empty when no mapping is set.
                // A key repeated in column 0 would make Dictionary.Add throw.
                Dictionary<String, String> dic = new Dictionary<string, string>();
                if (filterColumnMapping != null)
                {
                    for (int i = 0; i < filterColumnMapping.GetLength(0); i++)
                        dic.Add(filterColumnMapping[i, 0], filterColumnMapping[i, 1]);
                }
                return dic;
            }
        }

        /// <summary>
        /// DefaultView of the bound table, or null when nothing is bound. FiltrujSe and GetFilter
        /// work on this same DefaultView, so its RowFilter is the grid's filter.
        /// </summary>
        DataView dataView
        {
            get
            {
                return this.grid.ItemsSource != null ? ((DataTable)grid.ItemsSource).DefaultView : null;
            }
        }
        #endregion

        /// <summary>
        /// refreshDataset raises this event on the thread that does the loading, which is a worker
        /// thread for asynchronous loads. AfterProbihaNacitaniDatEvent is raised on the UI thread
        /// there; RefreshRow raises both directly on its calling thread.
        /// </summary>
        public event ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent;
        public event ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent;

        public event SynchronizeDelegate SynchronizeEvent;
        public delegate bool InvokeFilterHandler();
        public event InvokeFilterHandler InvokeFilter;

        /// <summary>
        /// Source used by getDataTable, RefreshRow and GuidForXML. When it is null, requery loads
        /// nothing.
        /// </summary>
        IDataSource objektProLoad;
        public IDataSource ObjektProLoad
        {
            get { return objektProLoad; }
            set { objektProLoad = value; }
        }

        /// <summary>
        /// Mapovani definice sloupecku na sqlku. 2 pole musi mit shodnou delku
        /// </summary>
        /// <param name="dataSetNames">Slonky v datasetu</param>
        /// <param name="publicNames">Tituly sloupecku v gridu</param>
        public void ColumnMapping(String[] dataSetNames, String[] publicNames)
        {
            // Same as the three-argument overload with no permission array.
            ColumnMapping(dataSetNames, publicNames, null);
        }

        /// <summary>
        /// Mapovani definice sloupecku na sqlku, kombinovane s mapovanim prav na sloupecky
        /// 3 pole musi mit shodnou delku
        /// </summary>
        /// <param name="dataSetNames">Slonky v datasetu.Nazvy sloupcku, jak je definovano v dataset</param>
        /// <param name="publicNames">Tituly sloupecku nebo textaci XML, co se budou zobrazovat jako tituly v gridu</param>
        /// <param name="guidsProPravo">Nastaveni prav k danemu sloupecku</param>
        public void ColumnMapping(String[] dataSetNames, String[] publicNames, String[] guidsProPravo)
        {
            // All arrays must have the same length because refreshGrid reads the names and headers
            // by the same index. For example, three field names with two headers throws here,
            // before anything is stored.
            if (dataSetNames.Length != publicNames.Length)
                throw new Exception("Počet definovaných sloupců v datasetu musí být stejný jako počet jejich popisků");

            if (guidsProPravo != null && dataSetNames.Length != guidsProPravo.Length)
                throw new Exception("Každý sloupec v datasetu musí mít definovaná práva");

            // The array references themselves are kept. Later changes to these arrays are seen the
            // next time refreshGrid rebuilds the columns.
            this.columnMappingDataSetNames = dataSetNames;
            this.columnMappingPublicNames = publicNames;
            this.columnMappingGuidsProPravo = guidsProPravo;

            //Zmena nazvu se nijak negeneruje
            visibleColumnDefinition = new String[dataSetNames.Length,3];
            for (int i = 0; i < dataSetNames.Length; i++)
            {
                visibleColumnDefinition[i, 0] = dataSetNames[i];
                visibleColumnDefinition[i, 1] = publicNames[i];
                if (guidsProPravo != null)
                    visibleColumnDefinition[i, 2] = guidsProPravo[i];
            }
        }
        
        /// <summary>
        /// Barevné styly řádků gridu
        /// </summary>
        public CYVETO.WinControls.Custom.AvisGridStyle[] ColorStyles
        {
            // Read by setRowBackgroundStyle only when columns are rebuilt, so styles must be
            // assigned before the requery that should use them.
            get => styles;
            set => styles = value;
        }
        CYVETO.WinControls.Custom.AvisGridStyle[] styles;

        #region SQLColumnMapping
        /// <summary>
        /// Null until the first SetSQLColumnMapping call. A mapping of a column name to the same
        /// name replaces the old value instead of adding a second entry.
        /// </summary>
        Dictionary<String, String> sqlColumnMapping;
        /// <summary>
        /// Vraci mapping sloupecku pro prasecka.
        /// </summary>
        /// <returns>Dva slopce, prvni nazev databazoveho sloupce ve dsAPP, do druheho sloupce se ulozi mapovany nazev pro sql.</returns>
        public String[,] GetSQLColumnMapping()
        {
            // Returns null when no mapping was ever set. Otherwise it returns an n×2 array in
            // dictionary enumeration order. For example, {"nazev":"t.nazev"} gives a single row,
            // ["nazev","t.nazev"].
            String[,] arr = null;
            if (sqlColumnMapping != null)
            {
                arr = new String[sqlColumnMapping.Count, 2];
                int i = 0;
                foreach (KeyValuePair<String, String> kvp in sqlColumnMapping)
                {
                    arr[i, 0] = kvp.Key;
                    arr[i, 1] = kvp.Value;
                    i++;
                }
            }
            return arr;
        }

        public void SetSQLColumnMapping(String nazevSloupecku, String nazevProSQL)
        {
            // Empty names are rejected. A repeated column name overwrites its earlier SQL name
            // through the indexer.
            if (String.IsNullOrEmpty(nazevSloupecku) || String.IsNullOrEmpty(nazevProSQL))
                throw new Exception("Parametr nemůže být prázdný.");

            if (sqlColumnMapping == null)
                sqlColumnMapping = new Dictionary<String, String>();

            sqlColumnMapping[nazevSloupecku] = nazevProSQL;
        }

		   /// <summary>
        /// Nastavi mapovani nazvu sloupecku v seznamu na nazev sloupecku v databazi.
        /// </summary>
        /// <param name="nazevSloupecku">Pole nazvu sloupecku, o kterych je tady bavenka.</param>
        /// <param name="nazevProSQL">Nazev sloupecku v databazi/v tabulce, na kterou bude presmerovano stary.</param>
        public void SetSQLColumnMapping(String[] nazevSloupecku, String[] nazevProSQL)
        {
            // The arrays are paired by index and each pair goes through the single-pair overload.
            // An empty entry therefore throws after the earlier pairs are already stored.
            if (nazevSloupecku.Length != nazevProSQL.Length)
                throw new Exception("Pole předaná do metody SetSQLColumnMapping musí mít shodnou délku.");

            for (int i = 0; i < nazevProSQL.Length; i++)
                SetSQLColumnMapping(nazevSloupecku[i], nazevProSQL[i]);
        }

        /// <summary>
        /// Trivialni, je to tady proto, aby sa to do CurrentSeznamu.SetSQLColumnMapping nepsalo zadne novy.
        /// </summary>
        /// <param name="sqlColumnMapping"></param>
        public void SetSQLColumnMapping(Dictionary<string, string> sqlColumnMapping)
        {
            // Keeps the caller's dictionary instance, replacing any earlier mapping. Passing null
            // clears the mapping, and GetSQLColumnMapping then returns null.
            this.sqlColumnMapping = sqlColumnMapping;
        }
        #endregion
        // Pouze pro double click co ma spoustet item
        CYVETO.CYVETOFramework.AvSeznamMenu.Item itemForDoubleClick;
        public CYVETO.CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick
        {
            get => itemForDoubleClick;
            set => itemForDoubleClick = value;
        }

        void grid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Runs only when a menu item is set and the grid has a current row. The parent item is
            // clicked first and then the item, each with the row's ID value as a string.
            if (ItemForDoubleClick != null)
            {
                DataRow row = CurrentDataRow;
                if (row != null)
                {
                    //nejdříve najede na parenta a pak na item
                    if (ItemForDoubleClick.Parent != null)
                        ItemForDoubleClick.Parent.Click(row[IDColumnName].ToString());

                    ItemForDoubleClick.ItemClick(row[IDColumnName].ToString());
                }
            }
        }

        /// <summary>
        /// Loads on the calling thread; it is the same as the asynchronous variant with
        /// asynchronous set to false.
        /// </summary>
        public void Requery()
        {
            requery(false);
        }
 
        public void RequeryVeVlakne()
        {
            requery(true);
        }

        /// <summary>
        /// Stores the new record limit before loading, so later calls without a count keep using
        /// it.
        /// </summary>
        public void Requery(Int32 maxCount)
        {
            maxRecordCount = maxCount;
            requery(false);
        }

        public void RequeryVeVlakne(Int32 maxCount)
        {
            maxRecordCount = maxCount;
            requery(true);
        }

        /// <summary>
        /// Same as RequeryVeVlakne(); MaxRecordCount keeps its previous value.
        /// </summary>
        public void RequeryVeVlakneBezCount()
        {
            requery(true);
        }

        /// <summary>
        /// Set in the finally block of requery, so it becomes true after the first attempt even
        /// when that load throws or there is no ObjektProLoad.
        /// </summary>
        bool uzProbehlRequery = false;
        private void requery(bool asynchronous)
        {
            // Stored before loading so that later RefreshDataset() calls and DeleteUserSettings
            // reload in the same mode.
            veVlakne = asynchronous;
            try
            {
                if (ObjektProLoad != null)
                {
                    // Pri nacitani do vlaken posilam dataset s vybranymi sloupci a filtrem 1=2, aby se 
                    // stroj dostal do vlaku a nemusel cekat na odpoved ze serveru.
                    if (asynchronous)
                    {
                        // Asynchronous loading first runs the query with the condition 1=2. This
                        // returns an empty table that still has all the selected columns, so the
                        // grid can build its columns and appear at once. The real filter is put
                        // back before the full load starts in the background, also when this
                        // load throws.
                        String filtr = ObjektProLoad.Where;
                        ObjektProLoad.Where = " 1=2 ";

                        try
                        {
                            // The empty table is loaded and bound on the calling thread, with
                            // column creation, so the columns exist before the background load
                            // fills them.
                            DataTable data = getDataTable();
                            setDataTable(data, true);
                        }
                        finally
                        {
                            ObjektProLoad.Where = filtr;
                        }
                    }
                    // For a synchronous requery this passes true, which forces loading on the
                    // current thread. For an asynchronous one it passes false, and since veVlakne
                    // is now true, RefreshDataset starts a background Task.
                    RefreshDataset(!asynchronous);
                }
            }
            finally 
            { 
                uzProbehlRequery = true;
            }
        }

        /// <summary>
        /// Re-query stávající query dotazu
        /// </summary>
        public void RefreshDataset()
        {
            // Passes false, so the loading mode follows veVlakne as set by the last requery.
            RefreshDataset(false);
        }        

        /// <summary>
        /// Re-query stávající query dotazu
        /// </summary>
        public void RefreshDataset(Boolean vzdyBezVlakna)
        {
            if (veVlakne && !vzdyBezVlakna)
            {
                // The Task is started and not awaited, so the caller returns before the data
                // arrives. Watch ProbihaNacitaniDat or the loading events to see when it is done.
                System.Threading.Tasks.Task t = new System.Threading.Tasks.Task(() =>
                {
                    try
                    {
                        refreshDataset();
                    }
                    catch (Exception ex)
                    {
                        // An exception on the worker thread is caught here and reported through
                        // the Dispatcher, so the error dialog is shown on the UI thread.
                        this.Dispatcher.BeginInvoke((Action)(() => CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex)));
                    }
                });
                t.Start();
            }
            else
                refreshDataset();
        }

        private void refreshDataset()
        {
            // The flag and ProbihaNacitaniDatEvent are set and raised on whichever thread runs
            // this method, which is a worker thread for asynchronous loads.
            probihaNacitaniDat = true;
            if (ProbihaNacitaniDatEvent != null)
                ProbihaNacitaniDatEvent(GuidForXML, true, null);

            // AfterProbihaNacitaniDatEvent is marshalled to the UI thread, at the start and at the
            // end.
            if (AfterProbihaNacitaniDatEvent != null)
                this.Dispatcher.Invoke((Action)(() => AfterProbihaNacitaniDatEvent(GuidForXML, true, null)));

            try
            {
                bool dsOK = true;
                if (dsOK)
                {
                    // Loading runs on the current thread. Binding the table goes through
                    // Dispatcher.Invoke because it touches the grid. Invoke blocks until the UI
                    // thread has bound the data and rebuilt the columns.
                    DataTable data = getDataTable();
                    this.Dispatcher.Invoke((Action)(() => setDataTable(data, true)));
                }
            }
            finally
            {
                // The flag is cleared and the end events are raised even when loading throws. In
                // the background case the exception then reaches the catch block in
                // RefreshDataset.
                probihaNacitaniDat = false;
                if (ProbihaNacitaniDatEvent != null)
                    ProbihaNacitaniDatEvent(GuidForXML, false, null);
                if (AfterProbihaNacitaniDatEvent != null)
                    this.Dispatcher.Invoke((Action)(() => AfterProbihaNacitaniDatEvent(GuidForXML, false, null)));
            }
        }


        /// <summary>
        /// Nastavuje data source gridu
        /// </summary>
        /// <param name="table">Zdrojova tabulka pro grid</param>
        /// <param name="createColumns">Pokud je true tak se smaží a vytváři nové sloupce gridu</param>
        private void setDataTable(DataTable table, Boolean createColumns = true)
        {
            // The table is bound before refreshGrid runs, so the new columns can take their
            // FieldType from the bound table when formats are chosen.
            grid.ItemsSource = table;
            refreshGrid(createColumns);
        }

        protected virtual void refreshGrid(Boolean createColumns)
        {
            // Columns are recreated only when their count differs from the mapping length. For
            // example, with five mapped and five existing columns the current columns, with their
            // user widths and order, are kept. With one of five in InvisibleColumns the grid holds
            // four, so every load with createColumns rebuilds them.
            if (createColumns && grid.Columns.Count != columnMappingDataSetNames.Length)
            {
                // Vymazání stávajících sloupců
                grid.Columns.Clear();
                //Pruchod definicí sloupcu a vytvoření nových sloupcu.
                for (int i = 0; i < columnMappingDataSetNames.Length; i++)
                {
                    #region Invisible Columns
                    //Je sloupec viditelný?
                    if (InvisibleColumns != null && InvisibleColumns.Contains(columnMappingDataSetNames[i]))
                        //Tím se ignoruje začátek zbytku dat v cylceu.
                        continue;
                    #endregion

                    // Field name and header come from the same index of the two mapping arrays.
                    GridColumn colDa = new GridColumn {
                        FieldName = columnMappingDataSetNames[i],
                        Header = columnMappingPublicNames[i]
                    };

                    // Readonly sloupec
                    if (ColumnMappingReadOnly != null && ColumnMappingReadOnly.Contains(columnMappingDataSetNames[i]))
                        colDa.ReadOnly = true;

                    // Tooltip hlavičky sloupce
                    if (tooltipHeader.ContainsKey(colDa.FieldName))
                        colDa.HeaderToolTip = tooltipHeader[colDa.FieldName];

                    grid.Columns.Add(colDa);


                    #region NumericFormat
                    // Decimal columns show two decimal places with digits grouped by spaces.
                    // SetColumnsNumericFormat can replace this format afterwards.
                    if (colDa.FieldType == typeof(Decimal))
                        colDa.ActualEditSettings.DisplayFormat = "# ### ### ### ### ##0.00";
                    #endregion

                    // DateFormat
                    if (colDa.FieldType == typeof(DateTime))
                    {
                        // DateTime columns listed in LongDateTimeColumns show the time to the
                        // second; all others show the date only.
                        if (LongDateTimeColumns != null && LongDateTimeColumns.Contains(colDa.FieldName))
                            colDa.ActualEditSettings.DisplayFormat = "dd.MM.yyyy HH:mm:ss";
                        else
                            colDa.ActualEditSettings.DisplayFormat = "dd.MM.yyyy";
                    }
                }
                // The row style is rebuilt only together with the columns, so ColorStyles changes
                // take effect on the next rebuild.
                setRowBackgroundStyle();
            }
        }

        /// <summary>
        /// Builds a row style based on the current RowStyle. Because each call uses the previous
        /// RowStyle as its base, repeated rebuilds stack the styles through BasedOn.
        /// </summary>
        private void setRowBackgroundStyle()
        {
            // Create a new style, basing it on the original row style.
            Style eventRowStyle = new Style(typeof(GridRowContent), tableView.RowStyle);
            // Create a binding that specifies the converter to be used for the row background
            Binding bind = new Binding();
            // The converter receives the colour styles and the alternate brush and chooses the
            // background for even rows.
            bind.Converter = new AlternateBackgroundConvertor(ColorStyles, getAlternateRowBackground());
            // The trigger fires when the row's EvenRow value is true. In WPF a trigger setter
            // takes precedence over a plain style setter, so on even rows this binding wins over
            // the ColorStyles setter added below.
            DataTrigger trigger = new DataTrigger();
            Binding evenRowBinding = new Binding("EvenRow");
            trigger.Binding = evenRowBinding;
            trigger.Value = true;
            trigger.Setters.Add(new Setter(Control.BackgroundProperty, bind));
            eventRowStyle.Triggers.Add(trigger);

            // Add a new setter that will customize the grid's item background based on the custom conversion
            if (ColorStyles != null)
            {
                // Without ColorStyles, odd rows keep the background of the base style.
                Binding binding = new Binding();
                binding.Converter = new BackgroundConvertor(ColorStyles);
                eventRowStyle.Setters.Add(new Setter(Control.BackgroundProperty, binding));
            }

            tableView.RowStyle = eventRowStyle;
        }

        public DataTable GetDataTable()
        {
            // Returns the bound table itself, not a copy, or null when nothing is bound.
            return this.grid.ItemsSource != null ? (DataTable)grid.ItemsSource : null;
        }

        /// <summary>
        /// When LoadKeyValue is set, the keyed LoadTable overload is used so the source can filter
        /// by that key. Otherwise the unkeyed overload is used. It reads the field directly, so
        /// requery checks ObjektProLoad for null before calling it.
        /// </summary>
        private DataTable getDataTable()
        {
            DataTable table = null;

            if (LoadKeyValue != null)
                table = objektProLoad.LoadTable(LoadKeyValue);
            else
                table = objektProLoad.LoadTable();

            return table;
        }

        /// <summary>
        /// Hodnota klíče pro dofiltrovani hodnoty v SP pro requery
        /// </summary>
        public string LoadKeyValue
        {
            get => keyValue;
            set => keyValue = value;
        }
        string keyValue;

        /// <summary>
        /// Nastaveni/zjisteni zda se bude filtr zobrazovat pri prvnim nacteni ci nikoli
        /// </summary>
        public bool ZobrazitFilterPriPrvnimNacteni
        {
            get { return zobrazitFilterPriPrvnimNacteni; }
            set { zobrazitFilterPriPrvnimNacteni = value; }
        }

        /// <summary>
        /// Je nastaveno, pokud jiz na gridu probehlo Requery
        /// </summary>
        public bool UzProbehlRequery
        {
            get { return uzProbehlRequery; }
        }

        /// <summary>
        /// Nastaveni invisible columns - sloupce, ktere se v gridu nezobrazi.
        /// </summary>
        public String[] InvisibleColumns
        {
            // Checked only while refreshGrid rebuilds columns. A listed field gets no grid column
            // at all, so settings and lookups by that name find nothing.
            get => invisibleColumns;
            set => invisibleColumns = value;
        }
        String[] invisibleColumns;

        public void SetHeaderTooltip(String columnName, String newText)
        {
            // The tooltip is stored first so that it survives a column rebuild, and then applied
            // to the existing column if one exists. SingleOrDefault throws if two columns share
            // the field name.
            if (tooltipHeader.ContainsKey(columnName))
                tooltipHeader[columnName] = newText;
            else
                tooltipHeader.Add(columnName, newText);

            GridColumn column = grid.Columns.SingleOrDefault(p => p.FieldName == columnName);
            if (column != null)
                column.HeaderToolTip = newText;
        }

        public String[] LongDateTimeColumns
        {
            get => longDateTimeColumns;
            set => longDateTimeColumns = value;
        }
        String[] longDateTimeColumns;

        /// <summary>
        /// Nastavuje zda se DataGrid bude moct grupovat, bude se hodit na seznamy aplikace
        /// </summary>
        public bool GroupingEnabled
        {
            get { return tableView.AllowGrouping; }
            set { tableView.AllowGrouping = value; }
        }

        public bool SortEnabled
        {
            get { return tableView.AllowSorting; }
            set { tableView.AllowSorting = value; }
        }

        /// <summary>
        /// Nastavuje/vrací viditelnost automatického panelu na seskupování
        /// </summary>
        public bool GroupPanelShow
        {
            get { return tableView.ShowGroupPanel; }
            set { tableView.ShowGroupPanel = value; }
        }

        /// <summary>
        /// Zruší střídání barev řádků
        /// </summary>
        public void ZrusZebru()
        {
            // An alternation count of 0 turns off the alternating row colours of the table view.
            tableView.AlternationCount = 0;
        }

        public void StopniTimerOdeberEvent()
        {
            stopniTimerProSynchronizaci();
        }

        /// <summary>
        /// Aktualizuje sumy ve skupinách gridu, např. po změně výběru více řádků.
        /// </summary>
        public void DruhyRefreshKvuliSumamPodruhe()
        {
            // Recalculates the group summaries of the grid.
            grid.UpdateGroupSummary();
        }

        /// <summary>
        /// Vlastnost pro nastavení/zjištení zda se grid má zobrazit multiselect nebo ne.
        /// 
        /// Fungují zde metody:
        /// GetSelectedRowsNumbers()
        /// SelectRow(Int32 indexRadku)
        /// </summary>
        public bool IsMultiSelect { get => isMultiSelect; set => isMultiSelect = value; }
        bool isMultiSelect;

        /// <summary>
        /// Zobrazí výběr na řádek ve vrchní části gridu, aby byl vidět.
        /// </summary>
        public void ShowSelectedRow()
        {
            // Scrolls so that the first selected row handle becomes the top visible row. It does
            // nothing when no row is selected.
            int[] rows = grid.GetSelectedRowHandles();
            if (rows.Length > 0)
                tableView.TopRowIndex = rows[0];
        }

        /// <summary>
        /// Znovu vybere vybrané záznamy gridu
        /// </summary>
        public void ShowSelectedRows()
        {
            // Reads the selected handles, clears the selection and selects the same handles again
            // through SelectRows.
            SelectRows(this.GetSelectedRowsNumbers());
        }

        public int GetRowIndexByID(string uid)
        {
            // Returns the row handle of the first row whose ID column equals uid. Callers in this
            // class treat a negative result as not found.
            return grid.FindRowByValue(IDColumnName, uid);
        }

        // Zde v parametru přijímáme filter ve formátu RowFilter.
        public void FiltrujSe(string filter)
        {
            // The filter uses DataView.RowFilter syntax, for example "id = 5", and it replaces any
            // earlier filter. After filtering, the first row is selected only when nothing is
            // selected and at least one row is visible. The selection step runs even when no data
            // is bound.
            if (grid.ItemsSource != null)
                ((DataTable)grid.ItemsSource).DefaultView.RowFilter = filter;

            this.SelectFirstRow(true);
        }

        public string[,] GetColumnMapping()
        {
            return visibleColumnDefinition;
        }

        //Využíváno v module AvK jako součásst ochranného filtru
        public DataTable GetFilteredRows()
        {
            // Returns null when nothing is bound or the table has no rows. Otherwise it copies the
            // rows of the DataView that row 0 belongs to, using the table's DefaultView when no
            // row 0 exists. The copy reflects the filter that view applies.
            DataTable rows = null;
            if (grid.ItemsSource != null && ((DataTable)grid.ItemsSource).Rows.Count > 0)
                rows = grid.GetRow(0) != null ? ((DataRowView)grid.GetRow(0)).DataView.ToTable() : dataView.ToTable();
            return rows;
        }

        /// <summary>
        /// Načte uživatelské nastavení
        /// </summary>
        public void ReadUserSettings()
        {
            // Uses the key from GuidForXML; an empty key means nothing is read.
            ReadUserSettings(GuidForXML);
        }

        /// <summary>
        /// Načte uživatelské nastavení
        /// </summary>
        /// <param name="uid">Klíč v uživatelském nastavení</param>
        public void ReadUserSettings(String uid)
        {
            if (!String.IsNullOrEmpty(uid))
            {
                try
                {
                    String USER_SETTINGS_MAIN_NODE_WITH_UID = USER_SETTINGS_MAIN_NODE + uid;
                    // Each setting is read with a null default. parseUserSettings turns a missing
                    // or empty value into an empty dictionary, so that step is skipped.
                    String strColVisIndex = AvClientUserConfigSingl.GetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\ColumnsVisibleIndex", null);
                    String strColHidden = AvClientUserConfigSingl.GetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\ColumnsHidden", null);
                    String strColWidth = AvClientUserConfigSingl.GetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\ColumnsWidth", null);
                    String strColFixed = AvClientUserConfigSingl.GetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\FixedColumns", null);

                    String strColSortVisible = AvClientUserConfigSingl.GetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\ColumnsSortIndex", null);
                    String strColGroupVisible = AvClientUserConfigSingl.GetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\ColumnsGroupIndex", null);
                    String strFooterSummarySet = AvClientUserConfigSingl.GetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\SummaryItems", null);

                    Dictionary<string, string> colVisIndexСhange = parseUserSettings(strColVisIndex);
                    foreach (KeyValuePair<string, string> kvp in colVisIndexСhange)
                    {
                        int col;
                        // Entries for unknown columns or with a value that is not a number are
                        // skipped one by one, so a stale setting does not block the others.
                        if (grid.Columns[kvp.Key] != null && int.TryParse(kvp.Value, out col))
                            grid.Columns[kvp.Key].VisibleIndex = col;
                    }

                    Dictionary<string, string> grupIndexСhange = parseUserSettings(strColGroupVisible);
                    foreach (KeyValuePair<string, string> kvp in grupIndexСhange)
                    {
                        int col;
                        // Group levels are applied after the visible order and before widths. A
                        // value of "-1", as never written by SaveUserSettings, would simply
                        // ungroup.
                        if (grid.Columns[kvp.Key] != null && int.TryParse(kvp.Value, out col))
                            grid.Columns[kvp.Key].GroupIndex = col;
                    }

                    Dictionary<string, string> colWidthСhange = parseUserSettings(strColWidth);
                    foreach (KeyValuePair<string, string> kvp in colWidthСhange)
                    {
                        double colVal = Double.NaN;
                        // Widths are parsed with the current culture, the same culture
                        // String.Format used when saving, so the round trip holds when the culture
                        // is unchanged.
                        if (grid.Columns[kvp.Key] != null && double.TryParse(kvp.Value, out colVal))
                            grid.Columns[kvp.Key].Width = colVal;
                    }

                    Dictionary<string, string> colFixed = parseUserSettings(strColFixed);
                    foreach (KeyValuePair<string, string> kvp in colFixed)
                    {
                        FixedStyle fixType = FixedStyle.None;
                        // Parses the same enum names that SaveUserSettings writes with
                        // Fixed.ToString(), for example "Left".
                        if (grid.Columns[kvp.Key] != null && Enum.TryParse<FixedStyle>(kvp.Value, out fixType))
                            grid.Columns[kvp.Key].Fixed = fixType;
                    }
                    // The hidden list holds plain names separated by "|", with no "=" part, so it
                    // is split directly instead of going through parseUserSettings.
                    if (!String.IsNullOrEmpty(strColHidden))
                    {
                        IEnumerable<String> ieStrColHidden = strColHidden.Split("|"[0]);
                        foreach (String sColName in ieStrColHidden)
                        {
                            if (grid.Columns[sColName] != null)
                                grid.Columns[sColName].Visible = false;
                        }
                    }
                    // Each value has the form direction,index. For example, "nazev=1,0" sorts
                    // nazev descending as the first sort level; any direction other than "1" means
                    // ascending. A value without a comma makes paramValue[1] throw, and the catch
                    // below reports the error and skips the remaining settings.
                    Dictionary<string, string> colSortSetting = parseUserSettings(strColSortVisible);
                    char[] oddelovac = { ',' };
                    // Existing sorting is cleared only when at least one sort entry was stored, so
                    // a grid with no saved sort keeps its default order.
                    if (colSortSetting.Any())
                    {
                        grid.SortInfo.Clear();
                        foreach (KeyValuePair<string, string> kvp in colSortSetting)
                        {
                            string[] paramValue = kvp.Value.Split(oddelovac);
                            int sortIndex = 0;
                            if (grid.Columns[kvp.Key] != null && int.TryParse(paramValue[1], out sortIndex))
                                addSortOrder(kvp.Key, paramValue[0] == "1" ? ListSortDirection.Descending : ListSortDirection.Ascending, sortIndex);
                        }
                    }
                    Dictionary<string, string> summarySetting = parseUserSettings(strFooterSummarySet);
                    if (summarySetting.Any())
                    {
                        // Both summary collections are replaced together, and each saved entry is
                        // added to both, so totals and group sums always show the same functions.
                        grid.TotalSummary.Clear();
                        grid.GroupSummary.Clear();

                        foreach (KeyValuePair<string, string> kvp in summarySetting)
                        {
                            SummaryItemType sit = SummaryItemType.None;
                            if (grid.Columns[kvp.Key] != null && Enum.TryParse<SummaryItemType>(kvp.Value, out sit))
                            {
                                grid.TotalSummary.Add(sit, kvp.Key);
                                grid.GroupSummary.Add(sit, kvp.Key);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while applying settings is reported with the session identity
                    // and not rethrown, so a damaged setting does not prevent the grid from
                    // opening.
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                }
            }
        }

        /// <summary>
        /// Splits on "|" and then on "=". For example, "a=1|b=2|a=3|c|x=1=2" gives {a:1, b:2}: the
        /// first occurrence of a key wins, and parts without exactly one "=" are dropped. A null or
        /// empty input gives an empty dictionary.
        /// </summary>
        private Dictionary<String, String> parseUserSettings(String option)
        {
            Dictionary<String, String> dic = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(option))
            {
                char[] oddelovac = { "|"[0] };
                char[] oddelovac2 = { '=' };
                String[] settings = option.Split(oddelovac);
                foreach (String setting in settings)
                {
                    String[] values = setting.Split(oddelovac2);
                    if (values.Length == 2 && !dic.ContainsKey(values[0]))
                        dic.Add(values[0], values[1]);
                }
            }
            return dic;
        }


        /// <summary>
        /// Uloží uživatelské nastavení
        /// </summary>
        public void SaveUserSettings()
        {
            // Uses the key from GuidForXML; an empty key means nothing is saved.
            SaveUserSettings(GuidForXML);
        }

        /// <summary>
        /// Uloží uživatelské nastavení
        /// </summary>
        /// <param name="uid">Klíč v uživatelském nastavení</param>
        public void SaveUserSettings(String uid)
        {
            if (!String.IsNullOrEmpty(uid))
            {
                String USER_SETTINGS_MAIN_NODE_WITH_UID = USER_SETTINGS_MAIN_NODE + uid;

                // A deferred query over the visible columns. It is enumerated three times below,
                // each time against the grid's current columns. Width is taken from ActualWidth,
                // the width actually shown.
                var pomPropertyzKolekce = grid.Columns.Where(p => p.Visible).Select(p => new { p.FieldName, p.VisibleIndex, Width = p.ActualWidth, p.Fixed, p.Visible });
                // Ordered by visible index, for example "kod=0|nazev=1", so restoring assigns
                // indexes in display order.
                String colVisIndex = String.Join("|", pomPropertyzKolekce.OrderBy(p => p.VisibleIndex).Select(p => String.Format("{0}={1}", p.FieldName, p.VisibleIndex)));
                String colWidth = String.Join("|", pomPropertyzKolekce.Select(p => String.Format("{0}={1}", p.FieldName, p.Width)));
                String colFixed = String.Join("|", pomPropertyzKolekce.Select(p => String.Format("{0}={1}", p.FieldName, p.Fixed.ToString())));

                List<String> pomStringy;
                // A GroupIndex of -1 marks a column that is not grouped, so only grouped columns
                // are saved.
                pomStringy = grid.Columns.Where(p => p.GroupIndex != -1).Select(p => String.Format("{0}={1}", p.FieldName, p.GroupIndex)).ToList();
                String colGroupIndex = String.Join("|", pomStringy);

                pomStringy = grid.Columns.Where(p => p.Visible == false).Select(p => String.Format("{0}", p.FieldName)).ToList();
                String colHidden = String.Join("|", pomStringy);

                // Writes "0" for ascending and "1" for descending, because
                // ListSortDirection.Ascending is 0. This matches ReadUserSettings, which treats
                // "1" as descending. Example: "nazev=1,0".
                pomStringy = grid.SortInfo.Select(p => String.Format("{0}={1},{2}", p.FieldName, (int)p.SortOrder == 0 ? "0" : "1", p.SortIndex)).ToList();
                String sortColumnOrder = String.Join("|", pomStringy);

                // The list is reused for the summaries; its sort entries were already joined into
                // sortColumnOrder.
                pomStringy.Clear();
                foreach (GridSummaryItem gsi in grid.TotalSummary)
                    pomStringy.Add(String.Format("{0}={1}", gsi.FieldName, gsi.SummaryType.ToString()));

                String footerSummarySet = String.Join("|", pomStringy);

                // Collects all seven key/value pairs so they are written in a single SetProperty
                // call. Empty strings are saved too, so a cleared setting overwrites its old
                // value.
                PoleProSetProperty pole = new PoleProSetProperty();
                pole.PridejDoPoleProSetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\ColumnsVisibleIndex", colVisIndex);
                pole.PridejDoPoleProSetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\ColumnsHidden", colHidden);
                pole.PridejDoPoleProSetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\ColumnsGroupIndex", colGroupIndex);
                pole.PridejDoPoleProSetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\ColumnsSortIndex", sortColumnOrder);
                pole.PridejDoPoleProSetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\ColumnsWidth", colWidth);
                pole.PridejDoPoleProSetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\FixedColumns", colFixed);
                pole.PridejDoPoleProSetProperty(USER_SETTINGS_MAIN_NODE_WITH_UID + "\\SummaryItems", footerSummarySet);

                object[] parametry = pole.VratPoleProSetProperty();
                pole = null;

                // Element 0 of the returned array holds the keys and element 1 the values, in the
                // order they were added.
                AvClientUserConfigSingl.SetProperty((String[])parametry[0], (String[])parametry[1]);
            }
        }

        /// <summary>
        /// Smaže uživatelské nastavení a znovu načte grid
        /// </summary>
        public void DeleteUserSettings()
        {
            DeleteUserSettings(GuidForXML);
        }

        /// <summary>
        /// Smaže uživatelské nastavení a znovu načte grid
        /// </summary>
        /// <param name="uid">Klíč v uživatelském nastavení</param>
        public void DeleteUserSettings(String uid)
        {
            try
            {
                // A blank key returns at once, before anything is deleted.
                if (String.IsNullOrWhiteSpace(uid))
                    return;

                String USER_SETTINGS_MAIN_NODE_WITH_UID = USER_SETTINGS_MAIN_NODE + uid;
                // Deletes the whole settings node of this grid for the current user.
                AvClientUserConfigSingl.SmazKonkrNastavUzivatele(USER_SETTINGS_MAIN_NODE_WITH_UID, Session.Current.CUzivatel_id);

                // Settings are read again right after the delete, and then the data is reloaded in
                // the mode of the last requery.
                ReadUserSettings(uid);

                if (veVlakne)
                    RequeryVeVlakne();
                else
                    Requery();

            }
            catch (Exception ex)
            {
                // Errors are reported to the user and not rethrown.
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
        }

        #region DataTable

        /// <summary>
        /// Binds the table and lets refreshGrid recreate the columns when their count differs from
        /// the mapping.
        /// </summary>
        public void SetDataTable(DataTable sourceTable)
        {
            setDataTable(sourceTable, true);
        }

        public void SetDataTable(DataTable sourceTable, Boolean createColumns)
        {
            setDataTable(sourceTable, createColumns);
        }

        public void SetDataTable(DataView sourceView, Boolean createColumns)
        {
            // Binds the view's underlying table; refreshGrid then works from that table.
            setDataTable(sourceView.Table, createColumns);
        }

        #endregion DataTable

        /// <summary>
        /// Upraví sloupce, tak aby měly optiální šířku
        /// </summary>
        public void UpravSloupce()
        {
            // Sizes every column to fit its content.
            tableView.BestFitColumns();
        }

        /// <summary>
        /// Zmena formatu cisla
        /// </summary>
        /// <param name="nazevSloupce"></param>
        /// <param name="pocetDesetin"></param>
        public void SetColumnNumericFormat(String nazevSloupce, Int32 pocetDesetin)
        {
            SetColumnsNumericFormat(new String[] { nazevSloupce }, pocetDesetin);
        }

        public void SetColumnsNumericFormat(String[] nazvySloupcu, Int32 pocetDesetin)
        {
            IEnumerable<DevExpress.Xpf.Grid.GridColumn> sloupceProFormatovani = grid.Columns.Where(p => nazvySloupcu.Contains(p.FieldName));

            foreach (GridColumn gc in sloupceProFormatovani)
            {
                // "n" followed by the number of decimals is the standard numeric format with group
                // separators. For example, 2 gives "n2", so 1234.5 shows with two decimals and a
                // thousands separator of the current culture. Only columns that exist now are
                // changed; columns recreated later get the default format again.
                gc.ActualEditSettings.DisplayFormat = String.Format("n{0}", pocetDesetin);
            }
        }

        /// <summary>
        /// Zisk informace o řazení sloupců gridu
        /// </summary>
        /// <returns></returns>
        public String GetSort()
        {
            // Lists every column, sorted or not, with " Desc" for descending and " Asc" otherwise,
            // for example "kod Asc,nazev Desc". It returns an empty string when nothing is bound.
            String sortString = "";
            if (grid.ItemsSource != null)
            {
                IEnumerable<String> ie = grid.Columns.Select(p => p.FieldName + ((p.SortOrder == DevExpress.Data.ColumnSortOrder.Descending) ? " Desc" : " Asc"));
                sortString = String.Join(",", ie);
            }
            return sortString;
        }

        public String[] GetSummaryItem()
        {
            // Only total summaries of type Sum are returned; other summary types are skipped.
            var columnNames = new List<String>();
            foreach (GridSummaryItem column in grid.TotalSummary)
                if (column.SummaryType == SummaryItemType.Sum)
                    columnNames.Add(column.FieldName);

            return columnNames.ToArray();
        }

        /// <summary>
        /// Zisk informace o tom co se filtruje z gridu a použije se jako filtr
        /// </summary>
        /// <returns></returns>
        public String GetFilter()
        {
            // Returns the DefaultView RowFilter set by FiltrujSe, or an empty string when nothing
            // is bound.
            String filter = "";
            if (grid.ItemsSource != null)
                filter = ((DataTable)grid.ItemsSource).DefaultView.RowFilter;
            return filter;
        }

        public void BeginUpdate()
        {
            // Must be paired with EndUpdate. Both BeginUpdate overloads call BeginDataUpdate.
            grid.BeginDataUpdate();
        }

        public void BeginUpdate(bool odeberZdroj)
        {
            grid.BeginDataUpdate();
        }

        public void EndUpdate()
        {
            grid.EndDataUpdate();
        }

        public DataRow[] GetSelectedRowsSpojeneSGridem()
        {
            // Returns the bound DataRow instances themselves, so changes to them show in the grid.
            // GetSelectedRows returns detached copies instead.
            return grid.SelectedItems.Cast<DataRowView>().Select(p => p.Row).ToArray();
        }

        public void Refresh()
        {
            // Wraps the refresh in a begin/end pair so the grid updates once.
            grid.BeginDataUpdate();
            grid.RefreshData();
            grid.EndDataUpdate();
        }

        public void UnselectRow(Int32 rowHandle)
        {
            grid.UnselectItem(rowHandle);
        }

        public Int32 SelectRows(String sColumn, String sValue)
        {
            // Adds the found row to the current selection without clearing it. It returns 1 when a
            // row was found and 0 otherwise.
            int rowHandle = grid.FindRowByValue(sColumn, sValue);
            if (rowHandle >= 0)
                this.SelectRow(rowHandle);

            return rowHandle >= 0 ? 1 : 0;
        }

        public void SelectRows(String sColumn, String[] sValues)
        {
            // Values that match no row are skipped. The current selection is replaced only when at
            // least one value matched; otherwise it stays as it was.
            List<int> indices = new List<int>(sValues.Length);
            foreach (String sValue in sValues)
            {
                int rowHandle = grid.FindRowByValue(sColumn, sValue);
                if (rowHandle >= 0)
                    indices.Add(rowHandle);
            }
            if (indices.Any())
                this.SelectRows(indices.ToArray());
        }

        public void SelectRows(Int32[] radky)
        {
            // Clears the selection first, so the result is exactly the given row handles.
            this.grid.UnselectAll();
            foreach (Int32 rH in radky)
                grid.SelectItem(rH);
        }

        public void SelectRow(Int32 indexRadku)
        {
            // Adds to the existing selection rather than replacing it.
            grid.SelectItem(indexRadku);
        }

        /// <summary>
        /// Nastaveni/zjisteni aktualniho řádky
        /// </summary>
        public int FocusedRowHandle
        {
            // Same handle as CurrentRowNumber.
            get { return this.tableView.FocusedRowHandle; }
            set { this.tableView.FocusedRowHandle = value; }
        }

        public void UnselectAll()
        {
            grid.UnselectAll();
        }

        public void SelectFirstRow(Boolean selectOnlyIfNotSelected = false)
        {
            // With selectOnlyIfNotSelected, row 0 is selected only when nothing is selected and at
            // least one row is visible. Without it, row 0 is always added to the selection.
            if (selectOnlyIfNotSelected)
            {
                if (grid.SelectedItems.Count == 0 && this.VisibleRowCount > 0)
                    SelectRow(0);
            }
            else
                SelectRow(0);
        }

        /// <summary>
        /// Zisk informace jaký se vybraly řádky
        /// </summary>
        /// <returns></returns>
        public Int32[] GetSelectedRowsNumbers()
        {
            return grid.GetSelectedRowHandles();
        }

        public void SetAggregateColumns(String[] names, SummaryType[] functions)
        {
            SetAggregateColumns(names, functions, null, null);
        }

        public void SetAggregateColumns(String[] names, SummaryType[] functions, String[] inColumns, String[] texts)
        {
            // Replaces all summaries. Each named column gets the same function in both the total
            // and the group summary.
            if (names.Length != functions.Length)
                throw new Exception("Počet sloupců musí být stejný jako počet definovaných agregačních funkcí");

            grid.TotalSummary.Clear();
            grid.GroupSummary.Clear();

            for (int i = 0; i < names.Length; i++)
            {
                grid.TotalSummary.Add(getDevExpressSummaryType(functions[i]), names[i]);
                grid.GroupSummary.Add(getDevExpressSummaryType(functions[i]), names[i]);
            }
        }

        SummaryItemType getDevExpressSummaryType(CYVETO.WinControls.Custom.SummaryType avisType)
        {
            // Translates each value of the application's own summary enum into DevExpress's
            // SummaryItemType. Any value not listed falls back to Sum.
            switch (avisType)
            {
                case WinControls.Custom.SummaryType.Sum:
                    return DevExpress.Data.SummaryItemType.Sum;
                case WinControls.Custom.SummaryType.None:
                    return DevExpress.Data.SummaryItemType.None;
                case WinControls.Custom.SummaryType.Min:
                    return DevExpress.Data.SummaryItemType.Min;
                case WinControls.Custom.SummaryType.Max:
                    return DevExpress.Data.SummaryItemType.Max;
                case WinControls.Custom.SummaryType.Custom:
                    return DevExpress.Data.SummaryItemType.Custom;
                case WinControls.Custom.SummaryType.Count:
                    return DevExpress.Data.SummaryItemType.Count;
                case WinControls.Custom.SummaryType.Average:
                    return DevExpress.Data.SummaryItemType.Average;
                default:
                    return DevExpress.Data.SummaryItemType.Sum;
            }
        }

        /// <summary>
        /// Událost při změně výběru v gridu.
        /// </summary>
        public event EventHandlerAA SelectionChange;

        /// <summary>
        /// A change to no item is ignored. SelectionChange fires only for the first change since
        /// the last tick, with the current selection count. Setting rowChanged then lets the timer
        /// synchronize once for a burst of changes.
        /// </summary>
        void grid_SelectedItemChanged(object sender, DevExpress.Xpf.Grid.SelectedItemChangedEventArgs e)
        {
            if (e.NewItem != null)
            {
                if (!rowChanged)
                {
                    if (SelectionChange != null)
                        SelectionChange(grid.SelectedItems.Count);
                }
                rowChanged = true;
            }
        }

        /// <summary>
        /// Nastavuje na kterých sloupcích se bude uplatňovat řazení.
        /// </summary>
        /// <param name="columns">Pole názvu sloupců v daném orderu.</param>
        /// <param name="order">Pole orderů pro posloupecky.</param>
        public void SetSortOrder(String[] columns, CYVETO.WinControls.Custom.ColumnSortOrder[] order)
        {
            // Does nothing when sorting is turned off. Array position becomes the sort level:
            // columns {"a","b"} with {Descending, Ascending} sort by a descending and then by b
            // ascending. The order array must be at least as long as columns.
            if (SortEnabled)
            {
                grid.SortInfo.Clear();
                for (int i = 0; i < columns.Length; i++)
                    addSortOrder(columns[i], order[i] == CYVETO.WinControls.Custom.ColumnSortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending, i);
            }
        }

        void addSortOrder(string fieldName, ListSortDirection sortOrder, int sortIndex)
        {
            // Each call adds a sort level; callers clear SortInfo first when the result must be a
            // fresh sort.
            grid.SortInfo.Add(new GridSortInfo() { FieldName = fieldName, SortOrder = sortOrder, SortIndex = sortIndex });
        }

        public void ShowColumnChooser()
        {
            tableView.ShowColumnChooser();
        }

        public void SetOnMouseClick(Action<Object, System.Windows.Forms.MouseEventArgs> delegateClick)
        {
            // Replaces any earlier callback; null stops the click notification.
            this.mouseClickDelegate = delegateClick;
        }

        public Object LocateObject(System.Drawing.Point point)
        {
            // Builds the hit info only from FocusedColumnName.
            return new CYVETO.WinControls.Custom.CYVETOGridHitInfo(true, FocusedColumnName);
        }

        /// <summary>
        /// Vrací nebo nastavuje jméno sloupce který má focus (aktuální sloupec v gridu)
        /// </summary>
        public String FocusedColumnName
        {
            // Returns null when no column is current. The setter changes the current column only
            // when one is already current and the named column exists.
            get { return grid.CurrentColumn != null ? grid.CurrentColumn.FieldName : null; }
            set
            {
                if (grid.CurrentColumn != null && grid.Columns[value] != null)
                    grid.CurrentColumn = grid.Columns[value];
            }
        }

        public bool PodporujeProbihaNacitaniDatEvent
        {
            get {
                // Always true: this grid raises ProbihaNacitaniDatEvent.
                return true; }
        }

        /// <summary>
        /// Vrací a nastavuej číslo aktualních řádku
        /// </summary>
        public int CurrentRowNumber
        {
            // Same handle as FocusedRowHandle.
            get { return tableView.FocusedRowHandle; }
            set { tableView.FocusedRowHandle = value; }
        }

        public int VisibleRowCount
        {
            get {
                return grid.VisibleRowCount;
            }
        }

        /// <summary>
        /// Zjišťuje aktuální dataRow
        /// </summary>
        public DataRow CurrentDataRow
        {
            get
            {
                DataRow row = null;
                // The grid's items are DataRowViews of the bound table, so the current item
                // unwraps to its DataRow, or to null when there is no current item.
                if (this.grid.CurrentItem != null)
                    row = ((DataRowView)this.grid.CurrentItem).Row;
                return row;
            }
        }

        /// <summary>
        /// Zisk informace o tom co je vybráno na gridu.
        /// </summary>
        /// <returns></returns>
        public DataTable GetSelectedRows()
        {
            DataTable dtTemp = null;
            // Returns null when nothing is selected. Otherwise it returns a new table with the
            // schema of the first selected row's table and copies of the selected rows, detached
            // from the grid.
            if (grid.SelectedItems.Count > 0)
            {
                DataRow[] rows = GetSelectedRowsSpojeneSGridem();
                dtTemp = rows[0].Table.Clone();
                foreach (DataRow row in rows)
                    dtTemp.ImportRow(row);
            }
            return dtTemp;
        }

        /// <summary>
        /// Runs on the calling thread and raises both loading events there directly. The row update
        /// below changes the bound table, so call this on the UI thread.
        /// </summary>
        public void RefreshRow(String uid, bool vzdyBezVlakna = false)
        {
            DataTable data = null;

            probihaNacitaniDat = true;
            if (ProbihaNacitaniDatEvent != null)
                ProbihaNacitaniDatEvent(GuidForXML, true, null);

            if (AfterProbihaNacitaniDatEvent != null)
                AfterProbihaNacitaniDatEvent(GuidForXML, true, null);

            try
            {
                if (ObjektProLoad != null) {
                    // LoadTable(uid) is expected to return at most one row for the key. When it
                    // returns more, a message with the count is shown only when
                    // Enviroment.JsemNaProseku() is true; the first row is used in every case.
                    data = ObjektProLoad.LoadTable(uid);
                    if (data != null && data.Rows.Count > 0)
                    {
                        if (data.Rows.Count > 1 && Enviroment.JsemNaProseku()) CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(String.Format("Pouze na Proseku: procedura pro RefreshRow vrací více záznamů, což není přípustné: počet záznamů: {0}, objekt: {1}",data.Rows.Count,ObjektProLoad.SQLObjectName));
                        // An empty or null result passes null, which removes the row from the
                        // grid.
                        refreshRow(uid, data.Rows[0]);
                    }
                    else
                        refreshRow(uid, null);
                }
            }
            finally
            {
                // The flag is cleared and the end events raised even when loading throws.
                probihaNacitaniDat = false;
                if (ProbihaNacitaniDatEvent != null)
                    ProbihaNacitaniDatEvent(GuidForXML, false, null);
                if (AfterProbihaNacitaniDatEvent != null)
                    AfterProbihaNacitaniDatEvent(GuidForXML, false, null);
            }

        }
        /// <summary>
        /// Handles three cases by comparing the loaded row with the row shown under uid: no loaded
        /// row removes the shown one; a row not yet shown is imported, focused and selected; a row
        /// already shown is overwritten in place.
        /// </summary>
        private void refreshRow(String uid, DataRow newRow)
        {
            int oldSelectedRow = GetRowIndexByID(uid);
            object existingRow = grid.GetRow(oldSelectedRow);

            if (newRow == null && existingRow != null)
                dataView.Table.Rows.Remove(((DataRowView)existingRow).Row);

            if(newRow != null && existingRow == null)
            {
                dataView.Table.ImportRow(newRow);
                // The handle is looked up again after the import because the row's position
                // depends on the grid's sorting and grouping.
                int newSelectedRow = GetRowIndexByID(uid);
                
                UnselectAll();
                this.FocusedRowHandle = newSelectedRow;
                SelectRow(newSelectedRow);
            }

            // Values are copied by column position, so the loaded table must list its columns in
            // the same order as the bound table. Only this in-place update notifies
            // ObjektProSynchronizaci.
            if(newRow != null && existingRow != null)
            {
                // copy new values into the existing row
                for (int i = 0; i < newRow.Table.Columns.Count; i++)
                {
                    ((DataRowView)existingRow)[i] = newRow[i];
                }
                if(this.ObjektProSynchronizaci != null)
                    this.ObjektProSynchronizaci.Synchronize(uid, newRow);
            }
        }

        /// <summary>
        /// Vrátí nebo nastavuje klíč pro uživatelské nastavení gridu, plně zkonstruován prefix_Jmeno_seznamu
        /// </summary>
        public string GuidForXML
        {
            // An explicit non-blank value is returned as it is. Otherwise the key is built as
            // prefix, underscore and SQL object name: prefix "P" and object "S" give "P_S", and no
            // prefix gives just "S". With neither set, the result is empty and the user-settings
            // methods do nothing.
            get {
                string retString = string.Empty;
                if (string.IsNullOrWhiteSpace(guidForXML))
                {
                    if (!string.IsNullOrEmpty(PrefixForGuidForXML))
                        retString += PrefixForGuidForXML + '_';
                    if (this.ObjektProLoad != null)
                        retString += ObjektProLoad.SQLObjectName;
                }
                else
                    retString += guidForXML;

                
                return retString;
            }
            set
            {
                // A blank value makes the getter fall back to the generated key.
                guidForXML = value;
            }
        }
        String guidForXML = "";



        /// <summary>
        /// Used only when GuidForXML has no explicit value.
        /// </summary>
        public string PrefixForGuidForXML
        {
            get => prefixForGuidForXML;
            set => prefixForGuidForXML = value;
        }
        string prefixForGuidForXML;

        /// <summary>
        /// Jméno sloupce jehož hodnotu má vybírat metoda GetIDSelectedRow() pro vyhledání.
        /// </summary>
        public string IDIdentifier
        {
            get => idIdentifier;
            set => idIdentifier = value;
        }
        string idIdentifier;

        /// <summary>
        /// Nevolat synchro události v případě, že to může uškodit akci volané explicitně - uložení dat.
        /// </summary>
        public bool NevyvolavejSynchroEventy
        {
            // Blocks only the timer's synchronization. rowChanged stays pending, so the
            // synchronization runs once this is cleared. RefreshRow still notifies
            // ObjektProSynchronizaci directly.
            get => nevyvolavejSynchroEventy;
            set => nevyvolavejSynchroEventy = value;
        }
        bool nevyvolavejSynchroEventy;

        /// <summary>
        /// Příznak, zda právě probíhá načítání dat.
        /// </summary>
        bool probihaNacitaniDat = false;
        /// <summary>
        /// True while refreshDataset or RefreshRow is loading. For asynchronous loads it is written
        /// from the worker thread.
        /// </summary>
        public bool ProbihaNacitaniDat
        {
            get { return probihaNacitaniDat; }
        }

        /// <summary>
        /// Vlasnost pro nastavení synchornizace s jiným datagridem 
        /// </summary>
        AvISynchronize objektProSynchronizaci = null;
        /// <summary>
        /// Notified by the timer tick after row changes and by refreshRow after an in-place update.
        /// </summary>
        public AvISynchronize ObjektProSynchronizaci
        {
            get { return objektProSynchronizaci; }
            set { objektProSynchronizaci = value; }
        }



    }
}
