/*
 * Shows a DataTable from an IDataSource in a C1FlexGrid through a WPF collection view, and keeps
 * the user's column order, widths, sorting, grouping, frozen columns and footer aggregates across
 * reloads. Loading runs requery, then an optional filter dialog, then refreshDataset, which
 * snapshots the layout into NastaveniProRefresh, swaps the source through setDataTable and
 * restores the snapshot; when run on a task, each UI step goes through the Dispatcher. Selection
 * changes only stamp a time, and a 100 ms DispatcherTimer synchronizes linked objects once a
 * second has passed with no further change. Header menu actions turn the clicked header text into
 * a source column name through the map filled by ColumnMapping. Layout is saved per GuidForXML in
 * user configuration as pipe-separated name=value strings.
 */
using C1.WPF.FlexGrid;
using CYVETO.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.XAMLControls.Custom;
using static CYVETO.XAMLControls.Custom.SSWC1RWGrid;
using CYVETO.XAMLControls.Filtr;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;
using MessageBox = CYVETO.Prizpusobeni.CYVETOAplication.MessageBox;
using CYVETOErrors = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors;
using SelectionMode = C1.WPF.FlexGrid.SelectionMode;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Třída pro zobrazní tabulky v rámci Avisu.
    /// </summary>
    [Obsolete("Nepoužívá se, nahrazena AbsDataGridC1Base", true)]
    public class AbsDataGridC1 : C1FlexGrid, ISeznamSCudlySeVsemaVlastnostma, ISeznamSCudly, ISeznamProMenu, IDataGridProAgendu, IOptionToXML, ISSWRWGrid, IDisposable
    {
        #region IDisposable Members
        /// <summary>
        /// Releases the two DispatcherTimers and the cached filter form. The row-change timer is
        /// unhooked before it is dropped, so a pending tick cannot raise synchronization on a
        /// disposed grid. Calling it twice is harmless because each step checks for null first.
        /// </summary>
        public void Dispose()
        {
            if (timerProVyvolaniRowChange != null)
            {
                timerProVyvolaniRowChange.Stop();
                timerProVyvolaniRowChange.Tick -= onTimerProVyvolaniRowChange;
                timerProVyvolaniRowChange = null;
            }
            // A zero interval takes the branch of SetRefreshInterval that stops the periodic
            // refresh timer, unhooks it and drops it.
            SetRefreshInterval(0);
            if (frmFilter != null)
            {
                frmFilter.Dispose();
                frmFilter = null;
            }
        }
        #endregion

        /// <summary>
        /// Pohled na zdrojová data gridu.
        /// </summary>
        internal ICollectionView sourceView;

        /// <summary>
        /// Obsahuje definici o sloupcích do grodu pro possíbilnost práce s daty v grodu.
        /// </summary>
        List<SSWC1RWGridColumnDefinition> rwGridColumns = new List<SSWC1RWGridColumnDefinition>();
        /// <summary>
        /// Kontejner pro sloupec, na který byl kliknut pravým tlačítkem a byl otevřen kontextové menu.
        /// </summary>
        string sloupecContextMenu = string.Empty;
        /// <summary>
        /// Slovník pro namapování českých názvů na názvy ve zdroji.
        /// </summary>
        internal Dictionary<string, string> ceskyNazev_dataSetNazev = new Dictionary<string, string>();
        /// <summary>
        /// Backing field of NacitatImplicitniFiltr; it starts as true.
        /// </summary>
        bool nacitatImplicitniFiltr = true;
        public bool NacitatImplicitniFiltr
        {
            get
            {
                return nacitatImplicitniFiltr;
            }

            set
            {
                nacitatImplicitniFiltr = value;
            }
        }


        /// <summary>
        /// Slovník pro namapování názvů ve zdroji na české názvy.
        /// </summary>
        internal Dictionary<string, string> dataSetNazev_ceskyNazev = new Dictionary<string, string>();

        /// <summary>
        /// Nastavení pro refresh dat v grodu, aby se nastavení, jako je například sloupec pro seskupení, vlastní šířka sloupců, atp., vrátily do stavu před refreshem.
        /// </summary>
        private NastaveniProRefresh nastaveniProRefresh = new NastaveniProRefresh();

        /// <summary>
        /// Informace o posledním kliknutí myší.
        /// </summary>
        private HitTestInfo lastHitTestInfo = null;

        /// <summary>
        /// Per-column filter types keyed by column name, filled through
        /// SetFilterTypeMapping(string, Type) and passed to the filter form as
        /// TypesForFilterTypeMapping.
        /// </summary>
        Dictionary<string, Type> typesForFilterTypeMapping = new Dictionary<string, Type>();
        /// <summary>
        /// Per-column filter objects keyed by column name, filled through
        /// SetFilterTypeMapping(string, object) and passed to the filter form as
        /// ObjectsForFilterTypeMapping.
        /// </summary>
        Dictionary<string, Object> objectsForFilterTypeMapping = new Dictionary<string, Object>();

        /// <summary>
        /// Runs parallel to the rows of filterTypeMapping: entry i holds the real type for row i,
        /// or null when no real types were given.
        /// </summary>
        private Type[] realFilterTypeMapping;
        /// <summary>
        /// An n×2 array; column 0 holds the column name and column 1 holds the filter type text.
        /// SetFilterTypeMapping(string[], string[], Type[]) replaces it as a whole.
        /// </summary>
        private string[,] filterTypeMapping;
        /// <summary>
        /// An n×2 array of source-name and filter-name pairs. The single-pair setter grows it by
        /// one row on each call, while the array setter replaces it.
        /// </summary>
        private string[,] filterColumnMapping;

        /// <summary>
        ///  Indikuje, zda na gridu probehl požadavek pro nastaveni requery obsahu
        /// </summary>
        private bool uzProbehlRequery = false;

        /// <summary>
        /// Klíč předávaný do LoadTable datového objektu
        /// </summary>
        private string loadKeyValue = null;

        /// <summary>
        /// Kolekce sloupců, na které bude po refreshi db dotazu aplikován nastavaná agregační funkce.
        /// </summary>
        Dictionary<string, SummaryType> aggregateColumnsStrings = new Dictionary<string, SummaryType>();
        /// <summary>
        /// Set by FirstSynchronize once the first row has been selected, so the initial selection
        /// runs only once for the life of the grid.
        /// </summary>
        Boolean probehloFirstSynchronize = false;

        /// <summary>
        /// Indikuje, zda se data načítají ve vlákně
        /// </summary>
        private bool veVlakne = false;
        /// <summary>
        /// Indikuje, zda se má filtr zobrazit při prvním načtení.
        /// </summary>
        private bool zobrazitFilterPriPrvnimNacteni = true;
        /// <summary>
        /// Indikuje, jestli se před filtrem zjistí počet záznamů
        /// </summary>
        private bool zjistitPocetZaznamuPriPrvnimNacteni = true;

        /// <summary>
        /// Defaultní nastavení pro filter
        /// </summary>
        private int maxRecordCount = 1000;

        /// <summary>
        /// Filter formulář
        /// </summary>
        private CYVETOFilterForm frmFilter = null;

        /// <summary>
        /// Slovník pro mapování sloupců na názvy pro SQL filtr.
        /// </summary>
        private Dictionary<string, string> sqlColumnMapping = new Dictionary<string, string>();

        /// <summary>
        /// Seznam definice sloupců, u kterých se změní počet desetinných míst
        /// </summary>
        Dictionary<string, int> sloupceSeZmenenymPoctemDesetinnychMist = new Dictionary<string, int>();

        /// <summary>
        /// Time of the last requested row change. DateTime.MinValue means nothing is pending; the
        /// timer tick only acts when the value differs from it.
        /// </summary>
        DateTime posledniPozadavekNaRowChange = DateTime.MinValue;
        /// <summary>
        /// Decides which header menu items are built and whether clicks are passed on to the click
        /// delegate. One of the protected nastav… methods sets it.
        /// </summary>
        AbsDataGridC1Enum typGridu;
        /// <summary>
        /// Column used to identify rows when selecting, refreshing one row and synchronizing;
        /// values are compared as strings.
        /// </summary>
        string idColumnName = "ID";
        /// <summary>
        /// Starts as a random GUID, so the first call to vyvolejRowChange always sees a different
        /// ID and raises CYVETOSelectedRowChange.
        /// </summary>
        string lastSelectedID = Guid.NewGuid().ToString();
        /// <summary>
        /// Last row index reported by SelectionChanged. Changes of column within the same row are
        /// ignored.
        /// </summary>
        int lastSelectedRowIndex;

        /// <summary>
        /// Ticks every 100 ms to check whether a requested row change has settled long enough to
        /// synchronize. It is created in the constructor and stopped by Dispose or
        /// StopniTimerOdeberEvent.
        /// </summary>
        DispatcherTimer timerProVyvolaniRowChange;

        /// <summary>
        /// Source column names whose grid columns UpdateLayoutI creates but hides.
        /// </summary>
        string[] invisibleColumns;

        /// <summary>
        /// Column index searched by typed-ahead text. Each mouse click resets it to the clicked
        /// column, or to 0 when the click missed every column.
        /// </summary>
        private int columnIndexProVyhledavani = 0;
        /// <summary>
        /// Lower-cased text typed so far for the incremental search. A click and every new data
        /// source clear it.
        /// </summary>
        private string vyhledavaciRetezec = String.Empty;

        /// <summary>
        /// Copy of the load object made on the first filter dialog and passed to the form next to
        /// the live object. Setting ObjektProLoad clears it.
        /// </summary>
        private IDataSource objektProLoad_originalKopieProFilter;
        /// <summary>
        /// Source of the data. LoadTable is called on it, and requery temporarily changes its Where
        /// clause.
        /// </summary>
        private IDataSource objektProLoad;
        /// <summary>
        /// True between the start and end events of refreshDataset and refreshRow, and exposed as
        /// ProbihaNacitaniDat.
        /// </summary>
        private bool probihaNacitaniDat;

        /// <summary>
        /// Only configures appearance and events here; the RO, RW, lookup or light mode comes from
        /// a derived class calling one of the protected nastav… methods.
        /// </summary>
        public AbsDataGridC1()
        {
            prizpusobVzhledGridu();
        }

        /// <summary>
        /// Provede nastavení grodu jako ReadOnly.
        /// </summary>
        protected void nastavGridJakoReadOnly()
        {
            // Read-only mode gets the full header menu, including grouping and aggregates.
            this.typGridu = AbsDataGridC1Enum.SSWC1ROGrid;
            this.IsReadOnly = true;
        }

        /// <summary>
        /// Provede nastavení grodu jako ReadWrite.
        /// </summary>
        protected void nastavGridJakoReadWrite()
        {
            // Sorting is turned off in read-write mode, so the header sort glyphs are hidden too.
            this.AllowSorting = false;
            this.typGridu = AbsDataGridC1Enum.SSWC1RWGrid;
            this.ShowSort = false;
            this.IsReadOnly = false;
        }

        /// <summary>
        /// Provede nastavení grodu jako grodu pro číselník.
        /// </summary>
        protected void nastavGridProCiselnik()
        {
            // In this mode AbsDataGridC1_Click passes left clicks on to the delegate set by
            // SetOnMouseClick.
            this.typGridu = AbsDataGridC1Enum.SSWC1CiselnikROGrid;
            IsReadOnly = true;
        }

        /// <summary>
        /// Columns are never generated automatically: UpdateLayoutI builds them from ColumnMapping
        /// or AddMetaDataInfo definitions. Groups are shown above the data, and cell-range
        /// selection is the single-select default that IsMultiSelect switches against.
        /// </summary>
        private void prizpusobVzhledGridu()
        {
            this.AllowSorting = true;
            this.ShowSort = true;
            this.AutoGenerateColumns = false;
            this.GroupRowPosition = GroupRowPosition.AboveData;
            this.GroupHeaderConverter = new AbsDataGridC1GroupHeaderConverter();
            this.AreRowGroupHeadersFrozen = false;
            this.SelectionMode = SelectionMode.CellRange;

            this.MouseDown += AbsDataGridC1_MouseDown;

            // The synchronization timer starts as soon as the grid is constructed, before any data
            // exists.
            ZapniTimerProSynchronizaci();

            this.SelectionChanged += AbsDataGridC1_SelectionChanged;

            this.CellEditEnded += AbsDataGridC1_CellEditEnded;

            // kontextove menu - nezobrazovat kdyz se klikne na prazdne misto v hlavicce sloupcu
            ColumnHeaders.ContextMenuOpening += new ContextMenuEventHandler(ColumnHeaders_ContextMenuOpening);

            PreviewTextInput += AbsDataGridC1_PreviewTextInput;

            // Enter does nothing inside the grid; together with the PreviewKeyDown handler this
            // keeps the current row from moving on Enter.
            KeyActionEnter = KeyAction.None;
            this.PreviewKeyDown += AbsDataGridC1_PreviewKeyDown;

            this.Click += AbsDataGridC1_Click;

            // Keeps the current cell scrolled into view when the data or selection changes.
            KeepCurrentVisible = true;
            this.HeadersVisibility = HeadersVisibility.Column;
        }

        /// <summary>
        /// Passes WPF key presses on to a WinForms-style handler registered through OnKeyDown. It
        /// is invoked through reflection on the stored MethodInfo and target, and only when both
        /// are set.
        /// </summary>
        private void AbsDataGridC1_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (this.methodKeyDownDelegate != null && methodKeyDownTarget != null)
            {
                // The WPF Key is turned into a Win32 virtual-key code, and that code is cast to
                // System.Windows.Forms.Keys. Modifier state is not carried over.
                System.Windows.Forms.KeyEventArgs argswf = new System.Windows.Forms.KeyEventArgs((System.Windows.Forms.Keys)System.Windows.Input.KeyInterop.VirtualKeyFromKey(e.Key));
                methodKeyDownDelegate.Invoke(methodKeyDownTarget, new object[] { this, argswf });
            }

            // Return is marked handled after the delegate runs, so the delegate still sees Enter
            // but the grid does not.
            if (e.Key == Key.Return)
                e.Handled = true;
        }

        /// <summary>
        /// Records the hit position for the incremental search on every click. It forwards the
        /// click only in SSWC1CiselnikROGrid mode.
        /// </summary>
        private void AbsDataGridC1_Click(object sender, MouseButtonEventArgs e)
        {
            nastavPosledniKlikMysi(e);

            if (typGridu == AbsDataGridC1Enum.SSWC1CiselnikROGrid)
            {
                // Forwarding happens only when the left button is already up at the time of the
                // Click event.
                if (e.LeftButton == MouseButtonState.Released)
                {
                    if (this.methodClickDelegate != null && methodClickTarget != null)
                    {
                        Point p = e.GetPosition(this);
                        // WPF device-independent coordinates are rounded to integers for the
                        // WinForms args. For example, (12.6, 40.4) becomes (13, 40), with the
                        // grid's click count and a wheel delta of 0.
                        System.Windows.Forms.MouseEventArgs args = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, e.ClickCount, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0);
                        methodClickDelegate.Invoke(methodClickTarget, new object[] { this, args });
                    }
                }
            }
        }

        /// <summary>
        /// Remembers the header text under the mouse when the header menu opens;
        /// vytahniNazevSloupce later turns that text into a source column name.
        /// </summary>
        private void ColumnHeaders_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            TextBlock tb = null;
            // The hit element is either the header cell Border, whose child is the TextBlock, or
            // the TextBlock itself. Any other element fails the cast.
            if (e.OriginalSource is Border)
                tb = (TextBlock)((Border)e.OriginalSource).Child;
            else
                tb = (TextBlock)e.OriginalSource;
            sloupecContextMenu = tb.Text;
        }

        /// <summary>
        /// Turns a finished cell edit into a ColumnValueChanged event carrying the edited DataRow,
        /// the selected lookup row and the new value of the bound source column.
        /// </summary>
        private void AbsDataGridC1_CellEditEnded(object sender, CellEditEventArgs e)
        {
            //diky ControlTemplate pro kontejner pro editor, je editor v sobe zabalen elementem border
            Border border = (Border)e.Editor;
            object obj = border.Child;

            // The sender is cast back to this class, so the handler only works when attached to an
            // AbsDataGridC1.
            AbsDataGridC1 grid = (AbsDataGridC1)sender;
            Row row = grid.Rows[e.Row];
            Column col = grid.Columns[e.Column];
            DataRow drRow = ((DataRowView)row.DataItem).Row;
            DataRow drCiselnik = null;

            // The RW column definition is found by matching its ColumnName to the column header;
            // First throws if no definition matches.
            SSWC1RWGridColumnDefinition colDef = rwGridColumns.First(d => d.ColumnName == col.Header);

            // Only a CYVETOCiselnik editor supplies a second row, its CurrentDataRow; other
            // editors pass null.
            if (obj is CYVETOCiselnik)
                drCiselnik = ((CYVETOCiselnik)obj).CurrentDataRow;

            // The value is read from the DataRow, not from the editor, so the event carries what
            // the binding wrote back.
            VyvolejColumnValueChangedEvent(obj, new AvCellValueChangedEventArgs2(drRow, drCiselnik, colDef.DataPropertyName, drRow[colDef.DataPropertyName]));
        }

        private void AbsDataGridC1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            nastavPosledniKlikMysi(e);
        }

        /// <summary>
        /// SelectionChanged also fires when only the column changes. Comparing row indexes limits
        /// synchronization requests to real row changes.
        /// </summary>
        private void AbsDataGridC1_SelectionChanged(object sender, CellRangeEventArgs e)
        {
            // With lastSelectedRowIndex starting at 0, a first selection of row 0 does not stamp a
            // change.
            if (e.Row != lastSelectedRowIndex)
            {
                lastSelectedRowIndex = e.Row;
                inGrid_SelectedRowChanged(null, null);
            }
        }

        #region Obsazeni AvISynchronize

        /// <summary>
        /// Creates a new timer on every call. Calling it again without StopniTimerOdeberEvent
        /// leaves the earlier timer running with its handler still attached.
        /// </summary>
        public void ZapniTimerProSynchronizaci()
        {
            this.timerProVyvolaniRowChange = new DispatcherTimer();
            // 100 ms between checks. Together with the one-second quiet period in
            // vyvolejSynchronizaciDetailuApod, synchronization follows the last row change after
            // 1.0–1.1 s.
            this.timerProVyvolaniRowChange.Interval = new TimeSpan(0, 0, 0, 0, 100);
            this.timerProVyvolaniRowChange.Tick += onTimerProVyvolaniRowChange;

            this.timerProVyvolaniRowChange.Start();
        }

        #endregion

        #region Members of ISeznamSCudlySeVsemaVlastnostma
        public void SetHeaderTooltip(string columnName, string newText)
        {
        }
        #endregion

        #region IDataGridProAgendu

        public Dictionary<string, Type> TypesForFilterTypeMapping
        {
            get
            {
                return typesForFilterTypeMapping;
            }
        }

        public Dictionary<string, Object> ObjectsForFilterTypeMapping
        {
            get
            {
                return objectsForFilterTypeMapping;
            }
        }

        /// <summary>
        /// Sets or replaces the filter type for one column; a later call with the same name wins.
        /// </summary>
        public void SetFilterTypeMapping(string _nazevSloupecku, Type _typ)
        {
            // Recreates the dictionary only if it has become null; the field initializer normally
            // makes this branch dead.
            if (typesForFilterTypeMapping == null)
                typesForFilterTypeMapping = new Dictionary<string, Type>();

            typesForFilterTypeMapping[_nazevSloupecku] = _typ;
        }

        /// <summary>
        /// Stores a filter object rather than a type. It is kept in a separate dictionary from the
        /// type mapping, so one column can appear in both.
        /// </summary>
        public void SetFilterTypeMapping(string _nazevSloupecku, Object _object)
        {
            if (objectsForFilterTypeMapping == null)
                objectsForFilterTypeMapping = new Dictionary<string, Object>();

            objectsForFilterTypeMapping[_nazevSloupecku] = _object;
        }

        /// <summary>
        /// Sloupce s dlouhým formátem data a času; v tomto gridu se neuchovávají.
        /// </summary>
        public string[] LongDateTimeColumns
        {
            get
            {
                // Always null, so vytvorSloupecPodleZdroje never finds a column in it and DateTime
                // columns are shown with the short date pattern only.
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Indexové pole sloupců, které se mají v gridu zobrazovat jako checkboxy
        /// </summary>
        public string[] CheckBoxColumns { get; set; }

        /// <summary>
        /// Indikuje, jestli se má zobrazit panel s filtry
        /// </summary>
        public bool FilterEnabled { get; set; }

        /// <summary>
        /// Indikuje, zda je povoleno seskupování
        /// </summary>
        public bool GroupingEnabled { get; set; }

        /// <summary>
        /// Indikuje, zda se má defaultně zobrazit záložka s filtrem
        /// </summary>
        public bool FilterTabPageVisible { get; set; }

        /// <summary>
        /// Pole se jmény sloupců, které jsou na detailu neviditelné
        /// </summary>
        public string[] InvisibleColumns
        {
            get
            {
                return invisibleColumns;
            }
            set
            {
                invisibleColumns = value;
            }
        }

        /// <summary>
        /// Indikuje, zda na gridu probehl požadavek pro nastaveni requery obsahu
        /// </summary>
        public bool UzProbehlRequery
        {
            get
            {
                return uzProbehlRequery;
            }
        }

        /// <summary>
        /// Klíč předávaný do LoadTable datového objektu
        /// </summary>
        public string LoadKeyValue
        {
            get
            {
                return loadKeyValue;
            }
            set
            {
                loadKeyValue = value;
            }
        }

        #endregion

        #region Members of IDataGrid

        public string IdSqlColumnMaping { get; set; }

        public bool GroupPanelShow { get; set; }

        private CYVETOFramework.AvSeznamMenu.Item itemForDoubleClick;
        public CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick
        {
            get { return itemForDoubleClick; }
            set { itemForDoubleClick = value; }
        }

        string guidForXML;

        public string GuidForXML
        {
            get
            {
                // An unset or whitespace GUID falls back to the load object's SQLObjectName.
                // Settings saved before and after ObjektProLoad is assigned can therefore end up
                // under different keys unless a GUID is set explicitly.
                if (String.IsNullOrWhiteSpace(guidForXML) && ObjektProLoad != null)
                    return ObjektProLoad.SQLObjectName;
                else return guidForXML;
            }
            set { guidForXML = value; }
        }

        /// <summary>
        /// Metoda provede filtraci dat v gridu.
        /// </summary>
        /// <param name="filter"></param>
        public void FiltrujSe(string filter)
        {
            // The cast assumes ItemsSource is a BindingListCollectionView, which is what
            // setDataTable assigns for a DataTable source; the filter text goes to its
            // CustomFilter.
            if (ItemsSource != null)
            {
                ((BindingListCollectionView)ItemsSource).CustomFilter = filter;
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so callers changing it change the mapping.
        /// </summary>
        public Type[] GetRealFilterTypeMapping()
        {
            return realFilterTypeMapping;
        }

        public string[,] GetFilterTypeMapping()
        {
            return filterTypeMapping;
        }

        /// <summary>
        /// Flattens sqlColumnMapping into an n×2 array in dictionary enumeration order. An empty
        /// mapping yields a 0×2 array, not null.
        /// </summary>
        public String[,] GetSQLColumnMapping()
        {
            string[,] retVal = new string[sqlColumnMapping.Count, 2];

            int i = 0;
            foreach (KeyValuePair<string, string> pair in sqlColumnMapping)
            {
                retVal[i, 0] = pair.Key;
                retVal[i, 1] = pair.Value;
                i++;
            }

            return retVal;
        }

        public string[,] GetFilterColumnMapping()
        {
            return filterColumnMapping;
        }

        /// <summary>
        /// Builds a fresh dictionary from filterColumnMapping on each read, so changes to the
        /// result do not reach the grid. It is empty when no mapping is set.
        /// </summary>
        public Dictionary<string, string> FilterColumnMapping
        {
            get
            {
                Dictionary<string, string> retVal = new Dictionary<string, string>();
                if (filterColumnMapping != null)
                {
                    for (int i = 0; i < filterColumnMapping.GetLength(0); i++)
                    {
                        // Dictionary.Add throws ArgumentException when the same source name occurs
                        // in two rows, which the single-pair SetFilterColumnMapping allows.
                        retVal.Add(filterColumnMapping[i, 0], filterColumnMapping[i, 1]);
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Returns the n×3 definition built by naplnCeskeNazvy (source name, public name, right
        /// GUID), or null before ColumnMapping is called.
        /// </summary>
        public string[,] GetColumnMapping()
        {
            return visibleColumnDefinition;
        }
        #endregion

        /// <summary>
        /// Turns a C1 column aggregate into the SummaryType used in saved settings. It is the
        /// inverse of getAggregationFromSummaryType, so Sum maps to Sum and back, and any unlisted
        /// value becomes NoSummary.
        /// </summary>
        private SummaryType getSummaryTypeFromAggregation(Aggregate aggregation)
        {
            SummaryType retVal = SummaryType.NoSummary;
            switch (aggregation)
            {
                case Aggregate.Average:
                    retVal = SummaryType.Average;
                    break;
                case Aggregate.Count:
                    retVal = SummaryType.Count;
                    break;
                case Aggregate.Maximum:
                    retVal = SummaryType.Max;
                    break;
                case Aggregate.Minimum:
                    retVal = SummaryType.Min;
                    break;
                case Aggregate.Sum:
                    retVal = SummaryType.Sum;
                    break;
                default:
                    retVal = SummaryType.NoSummary;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Turns a saved SummaryType back into a C1 Aggregate when settings are read. Values
        /// without a counterpart give Aggregate.None, which leaves the column without a footer
        /// aggregate.
        /// </summary>
        private Aggregate getAggregationFromSummaryType(SummaryType summaryType)
        {
            Aggregate retVal = Aggregate.None;
            switch (summaryType)
            {
                case SummaryType.Count:
                    retVal = Aggregate.Count;
                    break;
                case SummaryType.Max:
                    retVal = Aggregate.Maximum;
                    break;
                case SummaryType.Min:
                    retVal = Aggregate.Minimum;
                    break;
                case SummaryType.Sum:
                    retVal = Aggregate.Sum;
                    break;
                case SummaryType.Average:
                    retVal = Aggregate.Average;
                    break;
                default:
                    retVal = Aggregate.None;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Reads the settings under the current GuidForXML, which may come from the load object's
        /// SQL name.
        /// </summary>
        public void ReadOptionFromXML()
        {
            ReadOptionFromXML(GuidForXML);
        }

        /// <summary>
        /// Applies saved column order, visibility, widths, grouping, sorting, frozen count and
        /// aggregates, in that order. An empty uid leaves the grid unchanged. Malformed entries (a
        /// missing '=' or a non-numeric number) throw from Split indexing or Parse.
        /// </summary>
        public void ReadOptionFromXML(string uid)
        {
            if (string.IsNullOrEmpty(uid))
                return;

            // Setting GuidForXML here pins the key, so later saves go to the same place even if
            // ObjektProLoad changes.
            GuidForXML = uid;

            // Every setting lives under AbsDataGridTempSettings\<uid>\<name>. SaveOptionToXML and
            // SmazNastaveniZXml use the same prefix.
            string keyPrefix = "AbsDataGridTempSettings\\" + uid;
            string columnsVisibleIndex = AvClientUserConfigSingl.GetProperty(keyPrefix + "\\ColumnsVisibleIndex");
            string columnsGroupIndex = AvClientUserConfigSingl.GetProperty(keyPrefix + "\\ColumnsGroupIndex");
            string columnsSortIndex = AvClientUserConfigSingl.GetProperty(keyPrefix + "\\ColumnsSortIndex");
            string columnsWidth = AvClientUserConfigSingl.GetProperty(keyPrefix + "\\ColumnsWidth");
            string groupOpen = AvClientUserConfigSingl.GetProperty(keyPrefix + "\\GroupOpen");
            string fixedColumns = AvClientUserConfigSingl.GetProperty(keyPrefix + "\\FixedColumns");
            string summaryItems = AvClientUserConfigSingl.GetProperty(keyPrefix + "\\SummaryItems");

            // Only saved visible columns are stored, so all columns are hidden first. The width
            // step then shows exactly the saved columns with a positive width.
            if (!string.IsNullOrEmpty(columnsVisibleIndex) && !string.IsNullOrEmpty(columnsWidth))
            {
                foreach (Column col in Columns)
                    col.Visible = false;
            }

            // Format: name=index pairs joined by '|', for example "Nazev=0|Cena=1". Layout order
            // follows the order of the pairs in the string; the stored index itself is not used
            // for positioning.
            if (!string.IsNullOrEmpty(columnsVisibleIndex))
            {
                string columnLayout = "<Columns>";
                string[] strcolumnsVisibleIndex = columnsVisibleIndex.Split('|');
                for (int i = 0; i < strcolumnsVisibleIndex.Length; i++)
                {
                    var xml = new
                    {
                        nazev = strcolumnsVisibleIndex[i].Split('=')[0],
                        poradi = int.Parse(strcolumnsVisibleIndex[i].Split('=')[1]),
                    };

                    // Names that no longer match exactly one grid column are left out of the
                    // layout, so renamed or removed columns are skipped quietly.
                    int pocetCol = Columns.Count(dgc => dgc.ColumnName == xml.nazev);

                    if (pocetCol == 1)
                        columnLayout += string.Format("<Column ColumnName=\"{0}\" />", xml.nazev);
                }
                columnLayout += "</Columns>";
                // Passes a Columns XML with only ColumnName attributes to C1's LoadColumnLayout.
                LoadColumnLayout(XmlReader.Create(new System.IO.StringReader(columnLayout)));
            }

            // Grouping and sorting need the collection view, so they are skipped when no data has
            // been set yet.
            if (sourceView != null)
            {
                if (!string.IsNullOrEmpty(columnsGroupIndex))
                {
                    // Format: name=order pairs, for example "Stav=0|Typ=1". Each order value is
                    // used as an array index, so values must run 0..n-1 as SaveOptionToXML writes
                    // them; a larger value throws.
                    string[] strColumnsGroupIndex = columnsGroupIndex.Split('|');
                    string[] skupinyPodlePoradi = new string[strColumnsGroupIndex.Length];

                    for (int i = 0; i < strColumnsGroupIndex.Length; i++)
                    {
                        string[] schrankaSplit = strColumnsGroupIndex[i].Split('=');
                        int poradi = int.Parse(schrankaSplit[1]);
                        skupinyPodlePoradi[poradi] = schrankaSplit[0];
                    }

                    // Groups are added in saved order, and only when not already present, so
                    // reading twice does not duplicate groups.
                    foreach (var groupDesc in skupinyPodlePoradi)
                    {
                        if (sourceView.GroupDescriptions.Count(g => ((PropertyGroupDescription)g).PropertyName == groupDesc) == 0)
                            sourceView.GroupDescriptions.Add(new PropertyGroupDescription(groupDesc));
                    }
                }



                if (!string.IsNullOrEmpty(columnsSortIndex))
                {
                    // Format: name=direction,order, for example "Cena=-1,0|Datum=0,1". As with
                    // groups, the order value indexes the array.
                    string[] strColumnsSortIndex = columnsSortIndex.Split('|');
                    KeyValuePair<string, ListSortDirection>[] razeniPodlePoradi = new KeyValuePair<string, ListSortDirection>[strColumnsSortIndex.Length];

                    for (int i = 0; i < strColumnsSortIndex.Length; i++)
                    {
                        string[] schranka = strColumnsSortIndex[i].Split('=');
                        string columnName = schranka[0];
                        string[] schrankaSplit = schranka[1].Split(',');
                        // "-1" means ascending and any other text means descending, matching how
                        // SaveOptionToXML writes directions.
                        ListSortDirection direction = schrankaSplit[0] == "-1" ? ListSortDirection.Ascending : ListSortDirection.Descending;
                        int poradi = int.Parse(schrankaSplit[1]);
                        razeniPodlePoradi[poradi] = new KeyValuePair<string, ListSortDirection>(columnName, direction);
                    }

                    foreach (var razeni in razeniPodlePoradi)
                    {
                        // Sorts already on the view are kept; only properties not yet sorted are
                        // added, after the existing ones.
                        if (sourceView.SortDescriptions.Count(s => s.PropertyName == razeni.Key) == 0)
                            sourceView.SortDescriptions.Add(new SortDescription(razeni.Key, razeni.Value));
                    }
                }
            }

            // Format: name=width in device-independent pixels, for example "Nazev=120.5". Parsing
            // uses the current culture, the same culture ToString used when saving.
            if (!string.IsNullOrEmpty(columnsWidth))
            {
                string[] strColumnsWidth = columnsWidth.Split('|');
                foreach (string s in strColumnsWidth)
                {
                    var xml = new
                    {
                        nazev = s.Split('=')[0],
                        sirka = double.Parse(s.Split('=')[1]),
                    };

                    int pocetCol = Columns.Count(dgc => dgc.ColumnName == xml.nazev);

                    if (pocetCol == 1)
                    {
                        Column c = Columns.First(dgc => dgc.ColumnName == xml.nazev);
                        // A stored width of 0 leaves the column hidden from the first step. A
                        // positive width both shows the column and fixes its width in pixels.
                        if (xml.sirka > 0)
                        {
                            c.Visible = true;
                            c.Width = new GridLength(xml.sirka);
                        }
                    }
                }
            }

            // The number of leftmost frozen columns, stored as a plain integer.
            if (!string.IsNullOrEmpty(fixedColumns))
            {
                int i = int.Parse(fixedColumns);
                Columns.Frozen = i;
            }

            // Format: name=SummaryType name, for example "Cena=Sum". Enum.Parse throws on an
            // unknown name.
            if (!string.IsNullOrEmpty(summaryItems))
            {
                string[] polozky = summaryItems.Split('|');

                foreach (string s in polozky)
                {
                    var agregace = new
                    {
                        nazevSloupce = s.Split('=')[0],
                        groupAggregate = (SummaryType)System.Enum.Parse(typeof(SummaryType), s.Split('=')[1] )
                    };

                    int pocetCol = Columns.Count(dgc => dgc.ColumnName == agregace.nazevSloupce);

                    if (pocetCol == 1)
                    {
                        Column c = Columns.First(dgc => dgc.ColumnName == agregace.nazevSloupce);
                        // Sets only the column aggregate. The footer row that displays it is added
                        // elsewhere, for example by zobrazAgregaceProCelyGrid.
                        c.GroupAggregate = getAggregationFromSummaryType(agregace.groupAggregate);
                    }
                }
            }

            // Takes the layout just applied as the refresh snapshot, so the next refreshDataset
            // restores these settings instead of the earlier ones.
            ulozNastaveniPredRefresh();
        }

        /// <summary>
        /// Saves under the current GuidForXML; nothing is saved when it resolves to empty.
        /// </summary>
        public void SaveOptionToXML()
        {
            SaveOptionToXML(GuidForXML);
        }

        /// <summary>
        /// Uloží nastavení gridu do uživatelské konfigurace.
        /// </summary>
        public void SaveOptionToXML(string uid)
        {
            // Without a key the settings could not be found again, so the call does nothing.
            if (string.IsNullOrEmpty(uid))
                return;

            GuidForXML = uid;

            string keyPrefix = "AbsDataGridTempSettings\\" + uid;
            String columnsVisibleIndex = "";
            String columnsWidth = "";
            String columnsSortIndex = "";
            String columnsGroupIndex = "";
            String groupOpen = "";
            String fixedColumns = "";
            string summaryItems = "";
            // Only visible columns are written. A column hidden now is absent from the saved
            // string and will be hidden after ReadOptionFromXML.
            foreach (Column col in Columns)
            {
                if (col.Visible)
                {
                    string name = col.ColumnName;
                    string separator = !string.IsNullOrEmpty(columnsVisibleIndex) ? "|" : "";
                    columnsVisibleIndex += string.Format("{0}{1}={2}", separator, name, col.Index);
                    // ActualWidth is the rendered width, so an Auto column is saved as its current
                    // pixel width. The visible and width strings share the separator, so their
                    // pairs line up.
                    columnsWidth += string.Format("{0}{1}={2}", separator, name, col.ActualWidth);
                    separator = !string.IsNullOrEmpty(summaryItems) ? "|" : "";
                    // The separator for summaryItems is computed from its own string, because only
                    // columns with an aggregate add an entry.
                    if (col.GroupAggregate != Aggregate.None)
                        summaryItems += separator + name + "="+getSummaryTypeFromAggregation(col.GroupAggregate).ToString();

                }
            }

            // Stored as an integer string and parsed back by ReadOptionFromXML.
            fixedColumns = Columns.Frozen.ToString();

            if (sourceView != null)
            {
                // A group's position in GroupDescriptions becomes its order value, giving 0..n-1
                // as the reader expects.
                for (int i = 0; i < sourceView.GroupDescriptions.Count; i++)
                {
                    PropertyGroupDescription g = (PropertyGroupDescription)sourceView.GroupDescriptions[i];
                    string separator = !string.IsNullOrEmpty(columnsGroupIndex) ? "|" : "";
                    columnsGroupIndex += string.Format("{0}{1}={2}", separator, g.PropertyName, i);
                }
                for (int i = 0; i < sourceView.SortDescriptions.Count; i++)
                {
                    SortDescription s = sourceView.SortDescriptions[i];
                    string separator = !string.IsNullOrEmpty(columnsSortIndex) ? "|" : "";
                    // Ascending is written as "-1" and descending as "0", followed by the sort
                    // priority; for example, Datum descending as the second sort gives
                    // "Datum=0,1".
                    columnsSortIndex += string.Format("{0}{1}={2},{3}", separator, s.PropertyName, s.Direction == ListSortDirection.Ascending ? "-1" : "0", i);
                }
            }

            // Keys and values are collected first and written in one SetProperty call with
            // parallel arrays. GroupOpen is always written as an empty string.
            var setter = new PoleProSetProperty();
            setter.PridejDoPoleProSetProperty(keyPrefix + "\\ColumnsVisibleIndex", columnsVisibleIndex);
            setter.PridejDoPoleProSetProperty(keyPrefix + "\\ColumnsGroupIndex", columnsGroupIndex);
            setter.PridejDoPoleProSetProperty(keyPrefix + "\\ColumnsSortIndex", columnsSortIndex);
            setter.PridejDoPoleProSetProperty(keyPrefix + "\\ColumnsWidth", columnsWidth);
            setter.PridejDoPoleProSetProperty(keyPrefix + "\\GroupOpen", groupOpen);
            setter.PridejDoPoleProSetProperty(keyPrefix + "\\FixedColumns", fixedColumns);
            setter.PridejDoPoleProSetProperty(keyPrefix + "\\SummaryItems", summaryItems);

            Object[] retVal = setter.VratPoleProSetProperty();
            AvClientUserConfigSingl.SetProperty((string[])retVal[0], (string[])retVal[1]);

            // Once saved, the refresh snapshot is cleared, so the next refresh starts from a new
            // snapshot of the current grid.
            vymazNastaveniProRefresh();
        }

        /// <summary>
        /// Creates grid columns by default; the two-argument overloads allow keeping the existing
        /// columns.
        /// </summary>
        public void SetDataTable(System.Data.DataTable sourceTable)
        {
            setDataTable(sourceTable, true);
        }

        public void SetDataTable(System.Data.DataTable sourceTable, bool createColumns)
        {
            setDataTable(sourceTable, createColumns);
        }

        /// <summary>
        /// Only the view's Table is used, so the passed DataView's own row filter and sort do not
        /// reach the grid.
        /// </summary>
        public void SetDataTable(System.Data.DataView sourceView, bool createColumns)
        {
            setDataTable(sourceView.Table, createColumns);
        }

        /// <summary>
        /// Nastaví automatickou šířku všech sloupců.
        /// </summary>
        public void UpravSloupce()
        {
            // Auto width sizes each column to its content, replacing widths set by the user or by
            // saved settings.
            foreach (Column gc in Columns)
            {
                gc.Width = new GridLength(0, GridUnitType.Auto);
            }
        }

        /// <summary>
        /// Without rights GUIDs; the third column of visibleColumnDefinition stays null.
        /// </summary>
        public void ColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            columnMapping(dataSetNames, publicNames, null);
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            columnMapping(dataSetNames, publicNames, guidsProPravo);
        }

        /// <summary>
        /// Always empty: the sort state lives in sourceView.SortDescriptions, not in a sort string.
        /// </summary>
        public string GetSort()
        {
            return String.Empty;
        }

        /// <summary>
        /// Vrati pole oznacenych radku
        /// </summary>
        /// <returns></returns>
        public System.Data.DataRow[] GetSelectedRowsSpojeneSGridem()
        {
            // Returns the live DataRows behind the selection, not copies, so changes to them
            // affect the grid data. It returns an empty array, never null, when nothing is
            // selected.
            System.Data.DataRow[] retVal = new System.Data.DataRow[0];
            IList rows = SelectedItems;
            // A selection is only reported while a current row exists (SelectedIndex above -1).
            if ((CurrentRowNumber > -1) && (rows != null) && (rows.Count > 0))
            {
                retVal = new System.Data.DataRow[rows.Count];
                for (int i = 0; i < rows.Count; i++)
                {
                    DataRowView drv = (DataRowView)rows[i];
                    retVal[i] = drv.Row;
                }
            }
            return retVal;
        }

        public void SetEnableOnMenuItem(string UID, bool enable)
        {
        }

        /// <summary>
        /// Row selection by value is not supported here; it always reports 0 selected rows.
        /// </summary>
        public int SelectRows(string sColumn, string sValue)
        {
            return 0;
        }

        public void SelectRows(string sColumn, string[] sValues)
        {
        }

        public void SelectRows(int[] radky)
        {
        }

        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ)
        {
            SetFilterTypeMapping(nazevSloupecku, typ, null);
        }

        /// <summary>
        /// Replaces both mapping arrays. Names and types must have equal length; real types are
        /// optional, and when absent every entry of realFilterTypeMapping stays null.
        /// </summary>
        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, Type[] realTypy)
        {
            if (nazevSloupecku.Length != typ.Length)
                throw new Exception("Pole předaná do metody SetFilterTypeMapping musí mít shodnou délku.");

            filterTypeMapping = new string[typ.Length, 2];
            realFilterTypeMapping = new Type[typ.Length];
            for (int i = 0; i < typ.Length; i++)
            {
                filterTypeMapping[i, 0] = nazevSloupecku[i];
                filterTypeMapping[i, 1] = typ[i];
                if (realTypy != null)
                    realFilterTypeMapping[i] = realTypy[i];
            }
        }

        /// <summary>
        /// Maps one grid column to the name used in generated SQL. An existing entry is
        /// overwritten. Empty or null arguments throw before anything is stored.
        /// </summary>
        public void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL)
        {
            if ((string.IsNullOrEmpty(nazevSloupecku)) || ((string.IsNullOrEmpty(nazevProSQL))))
                throw new Exception("Parametr nemůže být prázdný.");

            if (sqlColumnMapping == null)
                sqlColumnMapping = new Dictionary<string, string>();

            sqlColumnMapping[nazevSloupecku] = nazevProSQL;
        }

        /// <summary>
        /// Adds or overwrites the pairs in order, so a duplicate name keeps the last SQL name.
        /// Unlike the single-pair overload, empty strings are accepted.
        /// </summary>
        public void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL)
        {
            if (nazevSloupecku.Length != nazevProSQL.Length)
                throw new Exception("Pole předaná do metody SetSQLColumnMapping musí mít shodnou délku.");

            if (sqlColumnMapping == null)
                sqlColumnMapping = new Dictionary<string, string>();

            for (int i = 0; i < nazevProSQL.Length; i++)
                sqlColumnMapping[nazevSloupecku[i]] = nazevProSQL[i];
        }
        /// <summary>
        /// Appends one pair by copying the array into one that is one row longer. For example, 2
        /// rows become 3, and the new pair lands at index 2, where the copy loop leaves i.
        /// Duplicate names are not checked.
        /// </summary>
        public void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter)
        {
            if ((string.IsNullOrEmpty(nazevSloupecku)) || ((string.IsNullOrEmpty(nazevProFilter))))
                throw new Exception("Parametr nemůže být prázdný.");

            int i = 0;
            if (filterColumnMapping == null)
                filterColumnMapping = new string[1, 2];
            else
            {
                string[,] t = filterColumnMapping;
                filterColumnMapping = new string[t.GetLength(0) + 1, 2];
                for (i = 0; i < t.GetLength(0); i++)
                {
                    filterColumnMapping[i, 0] = t[i, 0];
                    filterColumnMapping[i, 1] = t[i, 1];
                }
            }
            filterColumnMapping[i, 0] = nazevSloupecku;
            filterColumnMapping[i, 1] = nazevProFilter;
        }

        /// <summary>
        /// Replaces the whole mapping with the given pairs; equal array lengths are required.
        /// </summary>
        public void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter)
        {
            if (nazevSloupecku.Length != nazevProFilter.Length)
                throw new Exception("Pole předaná do metody SetFilterColumnMapping musí mít shodnou délku.");

            filterColumnMapping = new string[nazevProFilter.Length, 2];
            for (int i = 0; i < nazevProFilter.Length; i++)
            {
                filterColumnMapping[i, 0] = nazevSloupecku[i];
                filterColumnMapping[i, 1] = nazevProFilter[i];
            }

        }

        public void SetAdditionalFilterConditions(string[] uids, string[] publicNames, Type[] types)
        {
        }

        public Dictionary<String[], Type> GetAdditionalFilterConditions()
        {
            return null;
        }

        /// <summary>
        /// maxCount becomes the record limit passed to the count check and the filter form before
        /// loading synchronously.
        /// </summary>
        public void Requery(int maxCount)
        {
            maxRecordCount = maxCount;
            requery(false);
        }
        /// <summary>
        /// Starts a threaded requery.
        /// </summary>
        public void RequeryVeVlakne(int maxCount)
        {
            requery(true);
        }
        public void RequeryVeVlakneBezCount()
        {
            requery(true);
        }
        /// <summary>
        /// Sets the aggregate columns with no target columns or texts.
        /// </summary>
        public void SetAggregateColumns(string[] names, SummaryType[] functions)
        {
            SetAggregateColumns(names, functions, null, null);
        }
        public void SetAggregateColumns(string[] names, SummaryType[] functions, string[] inColumns, string[] texts)
        {
            // The old set is cleared before the length check, so a call with mismatched arrays
            // throws and leaves the set empty.
            aggregateColumnsStrings.Clear();
            if (names.Length != functions.Length)
                throw new Exception("Počet sloupců musí být stejný jako počet definovaných agregačních funkcí");

            for (int i = 0; i < names.Length; i++)
            {
                // A name given twice keeps its last function.
                if (aggregateColumnsStrings.ContainsKey(names[i]))
                {
                    aggregateColumnsStrings[names[i]] = functions[i];
                }
                else
                {
                    aggregateColumnsStrings.Add(names[i], functions[i]);
                }
            }
        }

#region events

        #region Implementation of ISelect

        public event EventHandlerAA SelectionChange;

        #endregion

        #region implementace IEventsForProbihaNacitaniDat

        /// <summary>
        /// Tells callers that ProbihaNacitaniDatEvent and AfterProbihaNacitaniDatEvent are raised
        /// around every full and single-row reload.
        /// </summary>
        public bool PodporujeProbihaNacitaniDatEvent => true;

        public event ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent;


        public event ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent;

        #endregion

        #region ISeznamSCudlySeVsemaVlastnostma

        public AvisGridStyle[] ColorStyles { get; set; }

        public void SetSeznamyProVyber(object[] definitions)
        {
        }

        /// <summary>
        /// Opens the same column-visibility window as the "Skryté sloupečky" header menu item.
        /// </summary>
        public void ColumnsCustomization()
        {
            itemSkryteSloupce_Click(null, null);

        }

        /// <summary>
        /// The click handler is kept as a MethodInfo plus target and called through reflection.
        /// Both must be non-null for AbsDataGridC1_Click to call it, so a delegate over a static
        /// method is stored but never invoked.
        /// </summary>
        private MethodInfo methodClickDelegate = null;
        private object methodClickTarget;
        /// <summary>
        /// Replaces any earlier click handler; only one is kept.
        /// </summary>
        public void SetOnMouseClick(Action< object, System.Windows.Forms.MouseEventArgs > delegateClick)
        {
            methodClickDelegate = delegateClick.Method;
            methodClickTarget = delegateClick.Target;
        }

        private MethodInfo methodKeyDownDelegate = null;
        private object methodKeyDownTarget;
        /// <summary>
        /// Keeps the key handler the same way as the click handler; it is called from
        /// AbsDataGridC1_PreviewKeyDown for every key.
        /// </summary>
        public void OnKeyDown(Action<object, System.Windows.Forms.KeyEventArgs> keyDownDelegate)
        {
            methodKeyDownDelegate = keyDownDelegate.Method;
            methodKeyDownTarget = keyDownDelegate.Target;
        }

        /// <summary>
        /// Hit-tests a WinForms point in grid coordinates and reports whether it falls on a data
        /// row and which column header lies under it; the header is empty outside columns.
        /// </summary>
        public object LocateObject(System.Drawing.Point point)
        {
            Point p = new Point(point.X, point.Y);
            var retVal = HitTest(p);
            // Row and Column are -1 when the point misses, which gives false and an empty header.
            return new CYVETOGridHitInfo(retVal.Row > -1, retVal.Column > -1 ? Columns[retVal.Column].Header : string.Empty);
        }

        /// <summary>
        /// Název sloupce, o který se má zaostřit pro cíle zadávání importu apod.
        /// </summary>
        public string FocusedColumnName { get; set; }

        /// <summary>
        /// Objekt, který se používá v Load()
        /// </summary>
        public IDataSource ObjektProLoad
        {
            get { return objektProLoad; }
            set
            {
                // A new source invalidates the copy used by the filter form and the form itself.
                // Both are recreated on the next zobrazFilter.
                objektProLoad_originalKopieProFilter = null;
                if (frmFilter != null)
                {
                    frmFilter.Dispose();
                    frmFilter = null;
                }
                objektProLoad = value;
            }

        }

        /// <summary>
        /// Returns the table behind the view. SetDataTable or a load must have run first, because
        /// sourceView is dereferenced directly.
        /// </summary>
        public DataTable GetDataTable()
        {
            return ((DataView)sourceView.SourceCollection).Table;
        }

        /// <summary>
        /// Vrací pořadové číslo aktuálne zobrazeného řádku gridu.
        /// </summary>
        public int CurrentRowNumber
        {
            // Maps straight to SelectedIndex, so -1 means no current row.
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        /// <summary>
        /// Vrací datovou ('DataTable') souřadnici pro aktuálně oznámený řádek v gridu, typ výsledku je Datarow
        /// </summary>
        /// <returns></returns>
        public DataRow CurrentDataRow
        {
            // The selected item is expected to be a DataRowView. Unlike GetCurrentDataRow, this
            // does not filter out deleted or detached rows.
            get { return SelectedItem == null ? null : ((DataRowView)SelectedItem).Row; }
        }

        /// <summary>
        /// Follows the threading mode of the last requery.
        /// </summary>
        public void RefreshDataset()
        {
            RefreshDataset(false);
        }

        /// <summary>
        /// Runs on a background task only when the last requery was asynchronous and the caller
        /// does not force the current thread; refreshDataset marshals its UI work through the
        /// Dispatcher either way.
        /// </summary>
        public void RefreshDataset(bool vzdyBezVlakna)
        {
            if (veVlakne && !vzdyBezVlakna)
            {
                // refreshDataset() passes createColumns = false, so a threaded refresh keeps the
                // columns already built.
                var task = new System.Threading.Tasks.Task(refreshDataset);
                // Errors on the task are not thrown to the caller. The continuation runs only on
                // failure and shows the innermost exception through CYVETOErrors on the UI thread.
                task.ContinueWith(t => Dispatcher.Invoke(new Action(() => CYVETOErrors.UserErrors(t.Exception.GetBaseException()))), System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
                task.Start();
            }
            else
            {
                refreshDataset();
            }
        }

        /// <summary>
        /// Zobrazí filtr a po jeho potvrzení obnoví data
        /// </summary>
        public void FilterData()
        {
            FilterData(false);
        }

        /// <summary>
        /// Reloads only when the filter dialog ends with OK. In service processes zobrazFilter
        /// never shows the dialog and returns false, so nothing reloads.
        /// </summary>
        public void FilterData(bool vzdyBezVlakna)
        {
            if (zobrazFilter())
                this.RefreshDataset(vzdyBezVlakna);
        }

        /// <summary>
        /// Vrátí tabulku s označenými řádky gridu.
        /// </summary>
        /// <returns></returns>
        public DataTable GetSelectedRows()
        {
            // Returns null, not an empty table, when nothing is selected.
            DataTable dtRetVal = null;

            IList rows = this.SelectedItems;
            if ((rows != null) && (rows.Count > 0))
            {
                DataRowView drv = (DataRowView)rows[0];
                // Clone copies only the schema; ImportRow then adds copies of the selected rows,
                // so changes to the result do not touch the grid data.
                dtRetVal = drv.DataView.Table.Clone();
                foreach (DataRowView riadok in rows)
                {
                    dtRetVal.ImportRow(riadok.Row);
                }
            }
            return dtRetVal;
        }




        /// <summary>
        /// Multi-select means whole-row range selection; turning it off goes back to the cell-range
        /// default set in prizpusobVzhledGridu.
        /// </summary>
        public bool IsMultiSelect
        {
            get
            {
                return SelectionMode == SelectionMode.RowRange;
            }
            set
            {
                SelectionMode = value ? SelectionMode.RowRange : SelectionMode.CellRange;
            }
        }

        /// <summary>
        /// Loads synchronously with the current maxRecordCount.
        /// </summary>
        public void Requery()
        {
            requery(false);
        }

        /// <summary>
        /// Metoda pro aktualizaci jednoho záznamu v grodu
        /// </summary>
        /// <param name="uid"></param>
        public void RefreshRow(string uid, bool vzdyBezVlakna = false)
        {
            // Always reloads the row on the current thread.
            refreshRow(uid);
        }
        #endregion

        #region Implementation of ISynchronize

        private String idIdentifier;
        public string IDIdentifier { get => idIdentifier; set => idIdentifier = value; }

        private bool nevyvolavejSynchroEventy;
        public bool NevyvolavejSynchroEventy { get => nevyvolavejSynchroEventy; set => nevyvolavejSynchroEventy = value; }

        /// <summary>
        /// Selects the first row and raises CYVETOSelectedRowChange once. If the current row is
        /// detached, nothing happens and the flag stays false, so a later call tries again.
        /// </summary>
        public void FirstSynchronize()
        {
            if (!probehloFirstSynchronize)
            {
                // Also runs when there is no current row, so selection of row 0 is attempted on an
                // empty or freshly loaded grid.
                if (CurrentDataRow == null || CurrentDataRow.RowState != DataRowState.Detached)
                {
                    NevyvolavejSynchroEventy = false;

                    // Row 0 with a null ID makes OznacNejblizsiRadek use the index fallback,
                    // clamped to the available rows, and forces the event.
                    oznacRadek(0, null, true);

                    probehloFirstSynchronize = true;
                }
            }
        }

        /// <summary>
        /// True only while refreshDataset or refreshRow is loading.
        /// </summary>
        public bool ProbihaNacitaniDat => probihaNacitaniDat;

        #endregion

        /// <summary>
        /// Zavolá metodu Requery() ve vlákně, vhodné pro dlouhé dotazy, co neblokují práci
        /// </summary>
        public void RequeryVeVlakne()
        {
            // Turns off the filter dialog for this and every later requery, then loads on a task.
            zobrazitFilterPriPrvnimNacteni = false;
            requery(true);
        }

        #region Implementation of ISesynchronize

        public event SynchronizeDelegate SynchronizeEvent;

        AvISynchronize objektProSynchronizaci;
        public AvISynchronize ObjektProSynchronizaci
        {
            get { return objektProSynchronizaci; }
            // Assigning a new target stamps a row-change request, so the timer synchronizes the
            // new object with the current row about a second later.
            set { objektProSynchronizaci = value; inGrid_SelectedRowChanged(null, null); }
        }
        #endregion

        #endregion

        #region privátni metody pro IDataGridProAgendu

        /// <summary>
        /// Puts a DataTable into the grid through its default collection view. The rest of the
        /// class relies on sourceView.SourceCollection being a DataView.
        /// </summary>
        private void setDataTable(DataTable sourceTable, bool createColumns)
        {
            // A new data source ends any incremental search in progress.
            vyhledavaciRetezec = String.Empty;
            // GetDefaultView returns the view shared for this table; grouping and sorting are then
            // set on sourceView and later copied into the refresh snapshot.
            sourceView = CollectionViewSource.GetDefaultView(sourceTable);
            ItemsSource = sourceView;

            // Columns are rebuilt only on request; a refresh with false keeps the columns and
            // their layout.
            if (createColumns)
            {
                this.UpdateLayoutI();
            }
        }

        /// <summary>
        /// Loads with LoadKeyValue when it is set, otherwise without a key. ObjektProLoad must not
        /// be null.
        /// </summary>
        public DataTable getDataTable()
        {
            DataTable dtRetVal = null;
            if (LoadKeyValue != null)
                dtRetVal = ObjektProLoad.LoadTable(LoadKeyValue);
            else
                dtRetVal = ObjektProLoad.LoadTable();
            return dtRetVal;
        }

        /// <summary>
        /// Sets the source names, public names and optional rights GUIDs that read-only columns are
        /// built from. Both name arrays must be equal in length, and the GUID array too when given.
        /// </summary>
        private void columnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            int dataSetNamesLength = dataSetNames.Length;
            if (dataSetNamesLength != publicNames.Length)
                throw new Exception("Počet definovaných sloupců v datasetu musí být stejný jako počet jejich popisků");
            if ((guidsProPravo != null) && (dataSetNamesLength != guidsProPravo.Length))
                throw new Exception("Každý sloupec v datasetu musí mít definovaná práva");

            // Both name dictionaries are emptied first, so a new mapping replaces the old one
            // instead of merging with it.
            ceskyNazev_dataSetNazev.Clear();
            dataSetNazev_ceskyNazev.Clear();

            ColumnMappingDataSetNames = dataSetNames;
            ColumnMappingPublicNames = publicNames;
            cm_guidsProPravo = guidsProPravo;
            naplnCeskeNazvy(dataSetNames, publicNames, guidsProPravo);
        }

        /// <summary>
        /// Fills visibleColumnDefinition and the two name dictionaries in one pass. A repeated
        /// source or public name throws ArgumentException from Dictionary.Add.
        /// </summary>
        private void naplnCeskeNazvy(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            visibleColumnDefinition = new string[dataSetNames.Length, 3];
            for (int i = 0; i < dataSetNames.Length; i++)
            {
                visibleColumnDefinition[i, 0] = dataSetNames[i];
                visibleColumnDefinition[i, 1] = publicNames[i];
                if (guidsProPravo != null)
                    visibleColumnDefinition[i, 2] = guidsProPravo[i];
                // Header menu actions look up the header text in this dictionary, which is why
                // public names must be unique.
                ceskyNazev_dataSetNazev.Add(publicNames[i], dataSetNames[i]);
                dataSetNazev_ceskyNazev.Add(dataSetNames[i], publicNames[i]);
            }
        }

        /// <summary>
        /// Definice sloupcu ve zdroji - neni nutne definovat vsechny sloupce, ale pouze pokud to chci pouzit v agendach
        /// </summary>
        public string[] ColumnMappingDataSetNames
        {
            // Setting this directly bypasses columnMapping, so the name dictionaries are only
            // filled later when UpdateLayoutI finds them empty.
            get { return cm_dataSetNames; }
            set { cm_dataSetNames = value; }
        }

        /// <summary>
        /// Definice sloupcu pro uzivatel - neni nutne definovat vsechny sloupce, ale pouze pokud to chci pouzit v agendach
        /// </summary>
        public string[] ColumnMappingPublicNames
        {
            get { return cm_publicNames; }
            set { cm_publicNames = value; }
        }

        /// <summary>
        /// Kept so that UpdateLayoutI can refill the name dictionaries and build columns on each
        /// data source change.
        /// </summary>
        private string[] cm_dataSetNames = null;
        private string[] cm_publicNames = null;
        private string[] cm_guidsProPravo = null;

        /// <summary>
        /// Definice viditelnych sloupcu: nazev ve zdroji, popisek a pravo
        /// </summary>
        private string[,] visibleColumnDefinition = null;

        /// <summary>
        /// Marks the grid as requeried and decides between direct loading and the filter dialog.
        /// The chosen mode is kept in veVlakne for later refreshes and for SmazNastaveniZXml.
        /// </summary>
        private void requery(bool asynchronous)
        {
            // Recorded before anything else, so RefreshDataset and SmazNastaveniZXml repeat this
            // mode even if the load fails.
            veVlakne = asynchronous;
            try
            {
                if (ObjektProLoad != null)
                {
                    if (asynchronous)
                    {
                        // pred nactenim ve vlakne se nacte prazdna tabulka, aby grid mel sloupce
                        ulozNastaveniPredRefresh();
                        // The user's Where must be saved before it is overwritten and is put back
                        // also when the load throws. Otherwise the later real load would also
                        // return nothing.
                        string puvodniWhere = ObjektProLoad.Where;
                        // A condition that no row satisfies, so the load returns just the schema
                        // and the grid can build its columns before the real data arrives on the
                        // task.
                        ObjektProLoad.Where = " 1=2 ";
                        try
                        {
                            DataTable prazdnaTabulka = getDataTable();
                            setDataTable(prazdnaTabulka, true);
                        }
                        finally
                        {
                            ObjektProLoad.Where = puvodniWhere;
                        }
                    }

                    // Without the first-load dialog the data loads directly; otherwise
                    // zkontrolujPocetZazAZobrazFilter decides, and a cancelled dialog means
                    // nothing is loaded.
                    bool nacist = !zobrazitFilterPriPrvnimNacteni || zkontrolujPocetZazAZobrazFilter();
                    if (nacist)
                    {
                        // The threaded path already has columns from the empty table, so it keeps
                        // them; the synchronous path rebuilds columns together with the data.
                        if (asynchronous)
                            RefreshDataset(false);
                        else
                            refreshDataset(true);
                    }
                }
            }
            finally
            {
                // Set in finally, so UzProbehlRequery becomes true even when loading throws or the
                // dialog is cancelled.
                uzProbehlRequery = true;
            }
        }

        private void refreshDataset()
        {
            refreshDataset(false);
        }

        /// <summary>
        /// Reloads the whole table while keeping the user's layout. It can run on a worker thread;
        /// every UI step is wrapped in Dispatcher.Invoke. Data loading itself runs on the calling
        /// thread.
        /// </summary>
        private void refreshDataset(bool createColumns)
        {
            // The snapshot is taken from the old data before the source is dropped; the grid stays
            // disabled until the finally block.
            Dispatcher.Invoke(new Action(() =>
            {
                ulozNastaveniPredRefresh();
                // ItemsSource is cleared, but sourceView keeps the old view until setDataTable
                // replaces it.
                ItemsSource = null;
                IsEnabled = false;
            }));

            probihaNacitaniDat = true;
            // ProbihaNacitaniDatEvent runs on the calling thread, which can be the worker, while
            // AfterProbihaNacitaniDatEvent is always marshalled to the UI thread.
            if (ProbihaNacitaniDatEvent != null)
                ProbihaNacitaniDatEvent(GuidForXML, true, null);
            if (AfterProbihaNacitaniDatEvent != null)
                Dispatcher.Invoke(new Action(() => AfterProbihaNacitaniDatEvent(GuidForXML, true, null)));
            try
            {
                // The database work runs here, outside the Dispatcher, so a threaded refresh does
                // not block the UI.
                DataTable data = getDataTable();
                // The table is set on the UI thread; setDataTable rebuilds columns only when
                // createColumns is true.
                Dispatcher.Invoke(new Action(() => setDataTable(data, createColumns)));
            }
            finally
            {
                // The end events and the restore run even when loading fails, so the grid is
                // re-enabled and listeners always get a matching false.
                probihaNacitaniDat = false;
                if (ProbihaNacitaniDatEvent != null)
                    ProbihaNacitaniDatEvent(GuidForXML, false, null);
                if (AfterProbihaNacitaniDatEvent != null)
                    Dispatcher.Invoke(new Action(() => AfterProbihaNacitaniDatEvent(GuidForXML, false, null)));
                // The snapshot is reapplied after the new source is in place; on a failed load it
                // is applied to the old view still held in sourceView.
                Dispatcher.Invoke(new Action(() =>
                {
                    nahrajNastaveniPoRefresh();
                    IsEnabled = true;
                }));
            }
        }

        public bool ZobrazitFilterPriPrvnimNacteni
        {
            get { return zobrazitFilterPriPrvnimNacteni; }
            set { zobrazitFilterPriPrvnimNacteni = value; }
        }

        /// <summary>
        /// Nastavi implicitni filtr, pripadne podle poctu zaznamu zobrazi filtr. Vraci, zda se maji data nacist.
        /// </summary>
        private bool zkontrolujPocetZazAZobrazFilter()
        {
            bool retVal = true;
            try
            {
                // When a stored default filter was written into the load object, the data loads
                // without a dialog.
                if (!CYVETOFilterPanel.FillDefaultFilterInto(GuidForXML, ObjektProLoad))
                {
                    // The dialog opens when the first-load dialog is on and either the count check
                    // is off or CYVETOFilterPanel.PouzitFilter returns true for the load object
                    // and maxRecordCount.
                    if (zobrazitFilterPriPrvnimNacteni && (!zjistitPocetZaznamuPriPrvnimNacteni || CYVETOFilterPanel.PouzitFilter(ObjektProLoad, maxRecordCount)))
                        retVal = zobrazFilter();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user, and the method then returns true, so loading goes
                // ahead.
                CYVETOErrors.UserErrors(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Zobrazi formular s filtrem, vraci true, pokud byl filtr potvrzen.
        /// </summary>
        private bool zobrazFilter()
        {
            // The form is built once and reused. DisposeAfterCloseWindow = false keeps it alive
            // after closing, so the next dialog keeps the previous filter state until
            // ObjektProLoad or Dispose discards it.
            if (frmFilter == null)
            {
                // The copy is made once, before the form first opens, and is passed next to the
                // live load object.
                if (objektProLoad_originalKopieProFilter == null && ObjektProLoad != null)
                    objektProLoad_originalKopieProFilter = CYVETOFilterPanel.VytvorKopiiObjektuProLoad(ObjektProLoad);
                frmFilter = new CYVETOFilterForm();
                frmFilter.DisposeAfterCloseWindow = false;
                frmFilter.Init(CYVETOFilterPanel.FilterTypeEnum.SQL, GuidForXML, ColumnMappingDataSetNames, ColumnMappingPublicNames, ColumnMappingTypes, ObjectsForFilterTypeMapping, TypesForFilterTypeMapping, SQLColumnMapping, ObjektProLoad, objektProLoad_originalKopieProFilter, maxRecordCount, null);
            }

            bool retVal = false;
            // In web and Windows service processes no dialog is shown and the result is false, so
            // callers skip loading.
            if (AvTrace.UserType != AvTrace.UserTypeEnum.WebService && AvTrace.UserType != AvTrace.UserTypeEnum.WindowsService)
                retVal = frmFilter.ShowAsDialog() == System.Windows.Forms.DialogResult.OK;
            return retVal;
        }

        /// <summary>
        /// Datove typy sloupcu z ColumnMappingDataSetNames
        /// </summary>
        public Type[] ColumnMappingTypes
        {
            get
            {
                // Null until both a column mapping and a data source exist.
                if (ColumnMappingDataSetNames == null || ItemsSource == null)
                    return null;

                List<Type> retVal = new List<Type>();
                // Each mapped source name must exist in the table; a missing column gives a null
                // DataColumn and throws on DataType.
                DataTable zdroj = ((DataView)sourceView.SourceCollection).Table;
                foreach (string nazev in ColumnMappingDataSetNames)
                    retVal.Add(zdroj.Columns[nazev].DataType);
                return retVal.ToArray();
            }
        }

        public Dictionary<string, string> SQLColumnMapping
        {
            get { return sqlColumnMapping; }
            set { sqlColumnMapping = value; }
        }

        /// <summary>
        /// Vytvori sloupce gridu podle definice a nastavi kontextove menu hlavicky.
        /// </summary>
        public void UpdateLayoutI()
        {
            // Rebuilds every column from the current data source. It needs sourceView, and its
            // outcome depends on IsReadOnly: read-only grids use ColumnMapping, writable grids use
            // the AddMetaDataInfo definitions.
            Columns.Clear();
            DataTable zdroj = ((DataView)sourceView.SourceCollection).Table;

            // AutoGenerateColumns is false from prizpusobVzhledGridu, so this branch runs unless a
            // caller turns generation on.
            if (!AutoGenerateColumns)
            {
                // Read-only grids without a ColumnMapping end up with no columns at all.
                if (IsReadOnly && cm_dataSetNames != null && cm_publicNames != null)
                {
                    // Refills the name dictionaries when ColumnMappingDataSetNames and
                    // ColumnMappingPublicNames were set directly without columnMapping.
                    if (ceskyNazev_dataSetNazev == null || ceskyNazev_dataSetNazev.Count == 0)
                        naplnCeskeNazvy(cm_dataSetNames, cm_publicNames, cm_guidsProPravo);

                    for (int i = 0; i < cm_dataSetNames.Length; i++)
                    {
                        // A mapped column missing from the source produces a message box for each
                        // such column and is left out; the remaining columns are still built.
                        if (!zdroj.Columns.Contains(cm_dataSetNames[i]))
                        {
                            MessageBox.Show(string.Format("Neexistuje sloupec {0} v datovém zdroji gridu.", cm_dataSetNames[i]));
                            continue;
                        }

                        Column col = vytvorSloupecPodleZdroje(cm_dataSetNames[i], cm_publicNames[i], zdroj);
                        // Hidden columns still exist, so users can show them again from the
                        // column-visibility window.
                        if (invisibleColumns != null && invisibleColumns.Contains(cm_dataSetNames[i]))
                            col.Visible = false;
                        Columns.Add(col);
                    }
                }
                else if (!IsReadOnly && rwGridColumns.Count > 0)
                {
                    foreach (SSWC1RWGridColumnDefinition definice in rwGridColumns)
                    {
                        if (!zdroj.Columns.Contains(definice.DataPropertyName))
                        {
                            MessageBox.Show(string.Format("Neexistuje sloupec {0} v datovém zdroji gridu.", definice.DataPropertyName));
                            continue;
                        }

                        Column col = vytvorTemplateColumnPodleDefinice(definice, zdroj);
                        if (invisibleColumns != null && invisibleColumns.Contains(definice.DataPropertyName))
                            col.Visible = false;
                        Columns.Add(col);
                    }
                }
            }

            // The header menu is rebuilt on every layout update; its items depend on typGridu at
            // that moment.
            ColumnHeaders.ContextMenu = getContextMenuForHeader();
        }

        /// <summary>
        /// Sorting items are always present. Hide, freeze and width items are left out only in the
        /// light read-only mode. Grouping and aggregate items appear only in SSWC1ROGrid mode.
        /// </summary>
        private ContextMenu getContextMenuForHeader()
        {
            CYVETOContextMenu menu = new CYVETOContextMenu();

            CYVETOMenuItem itemSortAsc = new CYVETOMenuItem("Řadit vzestupně");
            itemSortAsc.Click += itemSortAsc_Click;
            menu.Items.Add(itemSortAsc);

            CYVETOMenuItem itemSortDesc = new CYVETOMenuItem("Řadit sestupně");
            itemSortDesc.Click += itemSortDesc_Click;
            menu.Items.Add(itemSortDesc);

            CYVETOMenuItem itemUnSort = new CYVETOMenuItem("Zrušit řazení");
            itemUnSort.Click += itemUnSort_Click;
            menu.Items.Add(itemUnSort);

            // SSWC1ROGridLight gets only the three sorting items.
            if (typGridu != AbsDataGridC1Enum.SSWC1ROGridLight)
            {
                menu.Items.Add(new CYVETOSeparator());

                CYVETOMenuItem itemSkrytSloupec = new CYVETOMenuItem("Skrýt sloupec");
                itemSkrytSloupec.Click += itemSkrytSloupec_Click;
                menu.Items.Add(itemSkrytSloupec);

                CYVETOMenuItem itemSkryteSloupce = new CYVETOMenuItem("Skryté sloupečky");
                itemSkryteSloupce.Click += itemSkryteSloupce_Click;
                menu.Items.Add(itemSkryteSloupce);

                menu.Items.Add(new CYVETOSeparator());

                CYVETOMenuItem itemUkotvit = new CYVETOMenuItem("Ukotvit sloupec");
                itemUkotvit.Click += itemUkotvit_Click;
                menu.Items.Add(itemUkotvit);

                menu.Items.Add(new CYVETOSeparator());

                CYVETOMenuItem itemColumnWidth = new CYVETOMenuItem("Upravit šířku sloupce");
                itemColumnWidth.Click += itemColumnWidth_Click;
                menu.Items.Add(itemColumnWidth);

                CYVETOMenuItem itemColumnsWidth = new CYVETOMenuItem("Upravit šířky všech sloupečků");
                itemColumnsWidth.Click += itemColumnsWidth_Click;
                menu.Items.Add(itemColumnsWidth);
            }

            // Lookup, light and read-write grids get no grouping or aggregates.
            if (typGridu == AbsDataGridC1Enum.SSWC1ROGrid)
            {
                menu.Items.Add(new CYVETOSeparator());

                CYVETOMenuItem itemGroup = new CYVETOMenuItem("Seskupit podle tohoto políčka");
                itemGroup.Click += itemGroup_Click;
                menu.Items.Add(itemGroup);

                CYVETOMenuItem itemUnGroup = new CYVETOMenuItem("Zrušit seskupení podle tohoto políčka");
                itemUnGroup.Click += itemUnGroup_Click;
                menu.Items.Add(itemUnGroup);

                menu.Items.Add(new CYVETOSeparator());

                CYVETOMenuItem itemMinimum = new CYVETOMenuItem("Minimum");
                itemMinimum.Click += itemMinmum_Click;
                menu.Items.Add(itemMinimum);

                CYVETOMenuItem itemMaximum = new CYVETOMenuItem("Maximum");
                itemMaximum.Click += itemMaximum_Click;
                menu.Items.Add(itemMaximum);

                CYVETOMenuItem itemPrumer = new CYVETOMenuItem("Průměr");
                itemPrumer.Click += itemPrumer_Click;
                menu.Items.Add(itemPrumer);

                CYVETOMenuItem itemSuma = new CYVETOMenuItem("Suma");
                itemSuma.Click += itemSuma_Click;
                menu.Items.Add(itemSuma);

                CYVETOMenuItem itemPocet = new CYVETOMenuItem("Počet");
                itemPocet.Click += itemPocet_Click;
                menu.Items.Add(itemPocet);

                CYVETOMenuItem itemZrusAgregaci = new CYVETOMenuItem("Odstranit agregační funkci");
                itemZrusAgregaci.Click += itemZrusAgregaci_Click;
                menu.Items.Add(itemZrusAgregaci);
            }

            return menu;
        }

        /// <summary>
        /// Zobrazi okno se seznamem sloupcu, kde lze nastavit jejich viditelnost.
        /// </summary>
        private void itemSkryteSloupce_Click(object sender, EventArgs e)
        {
            // Borderless modal window with one check box per grid column, ticked for visible
            // columns, and an OK button; closeForm_Click applies the choices.
            Window okno = new Window();
            okno.WindowStyle = WindowStyle.None;
            okno.Title = "Skryté sloupečky";
            okno.Width = 300;
            okno.Height = 200;
            okno.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            Grid mrizka = new Grid();
            mrizka.ColumnDefinitions.Add(new ColumnDefinition());

            // Each check box's Tag holds its column index, so the handler can reach the column
            // without looking up names.
            for (int i = 0; i < Columns.Count; i++)
            {
                mrizka.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(0, GridUnitType.Auto) });

                CheckBox chbSloupec = new CheckBox();
                chbSloupec.Tag = i;
                chbSloupec.IsChecked = Columns[i].Visible;
                chbSloupec.Content = Columns[i].Header;
                Grid.SetRow(chbSloupec, i);
                mrizka.Children.Add(chbSloupec);
            }

            Button btnOk = new Button();
            // The OK button carries the layout Grid in its Tag, so closeForm_Click can read the
            // check boxes and close the parent window.
            btnOk.Tag = mrizka;
            btnOk.Content = "OK";
            btnOk.Width = 150;
            btnOk.VerticalAlignment = VerticalAlignment.Bottom;
            btnOk.Click += closeForm_Click;

            mrizka.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            // The button goes in the last row, which takes the remaining height, below one Auto
            // row per column.
            Grid.SetRow(btnOk, Columns.Count);
            mrizka.Children.Add(btnOk);

            okno.Content = mrizka;
            okno.Topmost = true;
            // Blocks until the window closes; there is no cancel button, so changes are applied
            // only through OK.
            okno.ShowDialog();
        }

        private void closeForm_Click(object sender, RoutedEventArgs e)
        {
            // Visits every check box; other children such as the button are skipped.
            Grid mrizka = (Grid)((Button)sender).Tag;

            foreach (UIElement element in mrizka.Children)
            {
                CheckBox chbSloupec = element as CheckBox;
                if (chbSloupec == null)
                    continue;

                // Indexes stored when the window opened are used directly.
                int index = (int)chbSloupec.Tag;
                // Ticking only makes a column visible. Unticking goes through zneviditelniSloupec,
                // which also moves the column to the end and removes its sort, group, aggregate
                // and freeze.
                if (chbSloupec.IsChecked.Value)
                    Columns[index].Visible = true;
                else
                    zneviditelniSloupec(ceskyNazev_dataSetNazev[Columns[index].Header]);
            }

            ((Window)mrizka.Parent).Close();
        }

        /// <summary>
        /// Hides the column whose header opened the menu.
        /// </summary>
        private void itemSkrytSloupec_Click(object sender, EventArgs e)
        {
            zneviditelniSloupec(vytahniNazevSloupce());
        }

        /// <summary>
        /// Hides a column completely: it moves to the last position, loses its sort, grouping and
        /// aggregate, and leaves the frozen area. The name is a source column name, which the
        /// column collection is indexed by.
        /// </summary>
        private void zneviditelniSloupec(string nazevSloupce)
        {
            Column sloupec = Columns[nazevSloupce];
            // The freeze state is read before the move, because the move changes the column's
            // index.
            bool bylUkotven = sloupec.Index < Columns.Frozen;

            // Passing Columns.Count moves the column to the end; for example, B in A,B,C,D becomes
            // A,C,D,B.
            presunSloupecNaPozici(sloupec.Index, Columns.Count);
            zrusRazeniPodleSloupce(nazevSloupce);
            zrusGrupovaniPodleSloupce(nazevSloupce);
            zrusAgregaciProSloupec(nazevSloupce);

            // One fewer frozen column keeps the rest of the frozen block unchanged after the
            // hidden column left it.
            if (bylUkotven)
                Columns.Frozen = Columns.Frozen - 1;
            sloupec.Visible = false;
        }

        /// <summary>
        /// Ukotvi sloupec, pripadne zrusi jeho ukotveni, pokud uz ukotven je.
        /// </summary>
        private void itemUkotvit_Click(object sender, EventArgs e)
        {
            // Freezes the clicked column, or unfreezes it if it is already frozen, by moving it to
            // the edge of the frozen block and moving that edge by one.
            int index = Columns[vytahniNazevSloupce()].Index;
            // Columns with an index below Frozen are frozen.
            bool jeUkotven = Columns.Frozen > index;

            // Freezing: with A frozen (Frozen = 1), D moves to position 1, giving A,D,B,C, and
            // Frozen becomes 2. Unfreezing A with Frozen = 2 gives B,A,C,D and Frozen becomes 1,
            // so A sits just outside the block.
            presunSloupecNaPozici(index, Columns.Frozen);
            if (jeUkotven)
                Columns.Frozen = Columns.Frozen - 1;
            else
                Columns.Frozen = Columns.Frozen + 1;
        }

        /// <summary>
        /// Moves one column by writing a full Columns XML and loading it with LoadColumnLayout.
        /// Columns before novaPozice, except the moving one, come first, then the moving column,
        /// then the rest. Moving right therefore lands at novaPozice - 1: for B in A,B,C,D with
        /// novaPozice 3, the result is A,C,B,D.
        /// </summary>
        private void presunSloupecNaPozici(int aktualniPozice, int novaPozice)
        {
            string columnLayout = "<Columns>";

            for (int i = 0; i < novaPozice; i++)
            {
                if (i != aktualniPozice)
                    columnLayout += string.Format("<Column ColumnName=\"{0}\" />", Columns[i].ColumnName);
            }

            // The moving column is written right after the first part; a novaPozice of 0 puts it
            // first.
            columnLayout += string.Format("<Column ColumnName=\"{0}\" />", Columns[aktualniPozice].ColumnName);

            for (int i = novaPozice; i < Columns.Count; i++)
            {
                if (i != aktualniPozice)
                    columnLayout += string.Format("<Column ColumnName=\"{0}\" />", Columns[i].ColumnName);
            }

            columnLayout += "</Columns>";
            LoadColumnLayout(XmlReader.Create(new System.IO.StringReader(columnLayout)));
        }

        private void itemColumnsWidth_Click(object sender, EventArgs e)
        {
            UpravSloupce();
        }

        /// <summary>
        /// Auto-sizes only the column whose header opened the menu.
        /// </summary>
        private void itemColumnWidth_Click(object sender, EventArgs e)
        {
            Columns[vytahniNazevSloupce()].Width = new GridLength(0, GridUnitType.Auto);
        }

        /// <summary>
        /// Zobrazi, pripadne skryje radek s agregacemi v zapati gridu.
        /// </summary>
        private void zobrazAgregaceProCelyGrid(bool zobrazit = true)
        {
            // The grid footer holds at most this one aggregate row, which is always removed first
            // and then added again as needed.
            if (ColumnFooters.Rows.Count == 1)
                ColumnFooters.Rows.RemoveAt(0);

            if (zobrazit)
                ColumnFooters.Rows.Add(new GroupRow());

            // After removing the row, it is put back if any column still has an aggregate, so the
            // footer only disappears once the last aggregate is gone.
            if (!zobrazit && Columns.Any(c => c.GroupAggregate != Aggregate.None))
                zobrazAgregaceProCelyGrid(true);
        }

        private void itemPocet_Click(object sender, EventArgs e)
        {
            // The footer row is shown before the aggregate is set; the other aggregate items
            // follow the same order.
            zobrazAgregaceProCelyGrid(true);
            Columns[vytahniNazevSloupce()].GroupAggregate = Aggregate.Count;
        }

        private void itemSuma_Click(object sender, EventArgs e)
        {
            zobrazAgregaceProCelyGrid(true);
            Columns[vytahniNazevSloupce()].GroupAggregate = Aggregate.Sum;
        }

        private void itemPrumer_Click(object sender, EventArgs e)
        {
            zobrazAgregaceProCelyGrid(true);
            Columns[vytahniNazevSloupce()].GroupAggregate = Aggregate.Average;
        }

        private void itemMaximum_Click(object sender, EventArgs e)
        {
            zobrazAgregaceProCelyGrid(true);
            Columns[vytahniNazevSloupce()].GroupAggregate = Aggregate.Maximum;
        }

        private void itemMinmum_Click(object sender, EventArgs e)
        {
            zobrazAgregaceProCelyGrid(true);
            Columns[vytahniNazevSloupce()].GroupAggregate = Aggregate.Minimum;
        }

        private void itemZrusAgregaci_Click(object sender, EventArgs e)
        {
            zrusAgregaciProSloupec(vytahniNazevSloupce());
        }

        /// <summary>
        /// The aggregate is cleared before the footer check, so the check sees the column as having
        /// none.
        /// </summary>
        private void zrusAgregaciProSloupec(string nazevSloupce)
        {
            Columns[nazevSloupce].GroupAggregate = Aggregate.None;
            zobrazAgregaceProCelyGrid(false);
        }

        private void itemUnSort_Click(object sender, EventArgs e)
        {
            odstranRazeni();
        }

        /// <summary>
        /// Drops the clicked column's sort and returns its source name; the sort items then add the
        /// new direction.
        /// </summary>
        private string odstranRazeni()
        {
            return zrusRazeniPodleSloupce(vytahniNazevSloupce());
        }

        private string zrusRazeniPodleSloupce(string nazevSloupce)
        {
            // Only a sort that appears exactly once is removed; DeferRefresh makes the view
            // re-sort once when disposed.
            if (sourceView.SortDescriptions.Count(s => s.PropertyName == nazevSloupce) == 1)
            {
                SortDescription razeni = sourceView.SortDescriptions.First(s => s.PropertyName == nazevSloupce);
                // Requires sourceView; header menu actions before any data is set throw.
                using (sourceView.DeferRefresh())
                {
                    sourceView.SortDescriptions.Remove(razeni);
                }
            }
            return nazevSloupce;
        }

        private void itemSortAsc_Click(object sender, EventArgs e)
        {
            // The old sort on this column is removed first and the new one is added last, so
            // re-sorting a column makes it the lowest-priority sort key.
            string nazevSloupce = odstranRazeni();
            using (sourceView.DeferRefresh())
            {
                sourceView.SortDescriptions.Add(new SortDescription(nazevSloupce, ListSortDirection.Ascending));
            }
        }

        private void itemSortDesc_Click(object sender, EventArgs e)
        {
            string nazevSloupce = odstranRazeni();
            using (sourceView.DeferRefresh())
            {
                sourceView.SortDescriptions.Add(new SortDescription(nazevSloupce, ListSortDirection.Descending));
            }
        }

        private void itemGroup_Click(object sender, EventArgs e)
        {
            string nazevSloupce = vytahniNazevSloupce();
            // A column already grouped is not added twice.
            if (sourceView.GroupDescriptions.Count(g => ((PropertyGroupDescription)g).PropertyName == nazevSloupce) == 0)
            {
                using (sourceView.DeferRefresh())
                {
                    sourceView.GroupDescriptions.Add(new PropertyGroupDescription(nazevSloupce));
                }
            }
        }

        private void itemUnGroup_Click(object sender, EventArgs e)
        {
            zrusGrupovaniPodleSloupce(vytahniNazevSloupce());
        }

        private void zrusGrupovaniPodleSloupce(string nazevSloupce)
        {
            // Like the sort removal, only a group appearing exactly once is removed.
            if (sourceView.GroupDescriptions.Count(g => ((PropertyGroupDescription)g).PropertyName == nazevSloupce) == 1)
            {
                GroupDescription seskupeni = sourceView.GroupDescriptions.First(g => ((PropertyGroupDescription)g).PropertyName == nazevSloupce);
                using (sourceView.DeferRefresh())
                {
                    sourceView.GroupDescriptions.Remove(seskupeni);
                }
            }
        }

        /// <summary>
        /// Vrati nazev ve zdroji pro sloupec, nad kterym bylo otevreno kontextove menu.
        /// </summary>
        private string vytahniNazevSloupce()
        {
            // Turns the header text captured in ColumnHeaders_ContextMenuOpening into a source
            // name through ceskyNazev_dataSetNazev; a header missing from that dictionary throws
            // KeyNotFoundException.
            string retVal = ceskyNazev_dataSetNazev[sloupecContextMenu];
            // The captured header is cleared after one use, so each menu opening serves exactly
            // one action.
            sloupecContextMenu = string.Empty;
            return retVal;
        }

        /// <summary>
        /// Builds a bound text column for one source column: the header shows the public name,
        /// ColumnName holds the source name for lookups and saved settings, and the format depends
        /// on the data type.
        /// </summary>
        private Column vytvorSloupecPodleZdroje(string dataSetName, string columnName, DataTable zdroj)
        {
            Column col = new Column();
            string format = "";
            Type typSloupce = zdroj.Columns[dataSetName].DataType;

            if (typSloupce == typeof(DateTime))
            {
                string formatData = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                string formatCasu = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
                // Long format is date plus time in the current culture's short patterns; otherwise
                // only the short date is shown.
                if (existInArray(LongDateTimeColumns, dataSetName))
                    format = "{0:" + formatData + "} {0:" + formatCasu + "}";
                else
                    format = "{0:" + formatData + "}";
            }

            // Decimals show two places unless SetColumnNumericFormat changed it; for example, a
            // stored 4 gives "{0:F4}", so 3.14159 shows as 3.1416.
            if (typSloupce == typeof(decimal))
            {
                format = "{0:F2}";
                if (sloupceSeZmenenymPoctemDesetinnychMist.ContainsKey(dataSetName))
                    format = "{0:F" + sloupceSeZmenenymPoctemDesetinnychMist[dataSetName].ToString() + "}";
            }

            col.Header = columnName;
            // Binds by source column name; with LostFocus, edited values are written back when the
            // editor loses focus rather than on each keystroke.
            Binding binding = new Binding(dataSetName);
            binding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            col.Binding = binding;
            if (!string.IsNullOrEmpty(format))
                col.Binding.StringFormat = format;
            // Set to the source name, which zneviditelniSloupec, LoadColumnLayout and the saved
            // settings all look up by.
            col.ColumnName = dataSetName;
            return col;
        }

        private Column vytvorTemplateColumnPodleDefinice(SSWC1RWGridColumnDefinition columnDefinition, DataTable zdroj)
        {
            // The factory gets the first chance to build a specialised column; when it returns
            // null, a plain bound column with the definition's limits is built instead.
            Column col = C1DataGridTemplateColumnFactory.CreateColumn(columnDefinition, zdroj);
            if (col == null)
            {
                col = vytvorSloupecPodleZdroje(columnDefinition.DataPropertyName, columnDefinition.ColumnName, zdroj);
                col.Header = columnDefinition.ColumnName;
                col.IsReadOnly = columnDefinition.ReadOnly;
                // -1 means no limit for both maximum and minimum width.
                if (columnDefinition.MaxAllowedColumnSize > -1)
                    col.MaxWidth = columnDefinition.MaxAllowedColumnSize;
                if (columnDefinition.MinAllowedColumnSize > -1)
                    col.MinWidth = columnDefinition.MinAllowedColumnSize;
            }
            return col;
        }

        /// <summary>
        /// Adds one writable column definition; UpdateLayoutI builds read-write columns in the
        /// order of these calls.
        /// </summary>
        private void addMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly = true, Type ColumnTypeForCell = null, Hashtable AdditionalParameters = null, int MaxAllowedColumnSize = -1, int MinAllowedColumnSize = -1, object columnDefaultEmptyValue = null, string ObjectName = null, string Polozka = null)
        {
            rwGridColumns.Add(new SSWC1RWGridColumnDefinition()
            {
                AdditionalParameters = AdditionalParameters,
                ColumnDefaultEmptyValue = columnDefaultEmptyValue,
                ColumnName = ColumnName,
                ColumnTypeForCell = ColumnTypeForCell,
                DataPropertyName = DataPropertyName,
                MaxAllowedColumnSize = MaxAllowedColumnSize,
                MinAllowedColumnSize = MinAllowedColumnSize,
                ReadOnly = ReadOnly,
                ObjectName = ObjectName,
                Polozka = Polozka
            });
        }

        /// <summary>
        /// False for a null array, so unset lists such as LongDateTimeColumns mean "not contained".
        /// </summary>
        private bool existInArray(string[] pole, string co)
        {
            return pole != null && pole.Contains(co);
        }

        /// <summary>
        /// Runs on the UI thread every 100 ms.
        /// </summary>
        private void onTimerProVyvolaniRowChange(object sender, EventArgs e)
        {
            vyvolejRowChangeEventKdyzCas();
        }

        private void inGrid_SelectedRowChanged(object sender, EventArgs e)
        {
            // Only the time is stored; the actual synchronization waits until
            // vyvolejSynchronizaciDetailuApod sees a quiet second. Rapid arrow-key moves therefore
            // lead to one synchronization.
            posledniPozadavekNaRowChange = DateTime.Now;
        }

        private void vyvolejRowChangeEventKdyzCas()
        {
            // Nothing happens while NevyvolavejSynchroEventy is set or when no change is pending.
            // A change made while suppressed stays pending and runs once the flag is cleared.
            if (!NevyvolavejSynchroEventy && posledniPozadavekNaRowChange != DateTime.MinValue)
                vyvolejSynchronizaciDetailuApod();
        }

        /// <summary>
        /// Pokud od posledni zmeny radku ubehla vice nez sekunda, synchronizuje navazane objekty s vybranym radkem.
        /// </summary>
        private void vyvolejSynchronizaciDetailuApod()
        {
            // Debounce: changes at 0 ms and 500 ms lead to one synchronization at the first tick
            // after 1500 ms.
            if ((DateTime.Now - posledniPozadavekNaRowChange).TotalMilliseconds > 1000)
            {
                // Cleared before synchronizing, so a slow handler does not cause the next tick to
                // fire again.
                posledniPozadavekNaRowChange = DateTime.MinValue;
                // Locks on the grid instance while the current row is read and handed to the
                // linked objects.
                lock (this)
                {
                    DataRow dr = GetCurrentDataRow();
                    string id = null;
                    if (dr != null)
                        id = dr[IDColumnName].ToString();

                    OnSynchronize(id, dr);
                }
            }
        }

        /// <summary>
        /// Vyvolava se pri zmene vybraneho radku.
        /// </summary>
        public event System.EventHandler CYVETOSelectedRowChange;

        /// <summary>
        /// Metoda pro nacteni selektovaneho datoveho zaznamu, vrati null pokud neni zadny zaznam selektovan
        /// </summary>
        /// <returns></returns>
        public DataRow GetCurrentDataRow()
        {
            // Returns the selected DataRow unless it is deleted or detached; a selected item that
            // is not a DataRowView also gives null.
            DataRow dr = null;
            object row;

            row = base.SelectedItem;

            if (row is System.Data.DataRowView)
            {
                DataRowView drv = (DataRowView)row;
                if ((drv.Row.RowState != DataRowState.Deleted) && (drv.Row.RowState != DataRowState.Detached))
                    dr = drv.Row;
            }
            return dr;
        }

        /// <summary>
        /// Reloads one record by uid, merges it into the table and reselects it. If the record no
        /// longer exists, it selects the row nearest the old position, always raising the
        /// row-change event.
        /// </summary>
        private void refreshRow(string uid)
        {
            probihaNacitaniDat = true;
            if (ProbihaNacitaniDatEvent != null)
                ProbihaNacitaniDatEvent(GuidForXML, true, null);
            if (AfterProbihaNacitaniDatEvent != null)
                AfterProbihaNacitaniDatEvent(GuidForXML, true, null);

            // The position is taken before the merge, so a removed row can be replaced by its
            // neighbour.
            int cisloOznaceneho = CurrentRowNumber;
            DataTable data = null;
            try
            {
                if (ObjektProLoad != null)
                {
                    data = ObjektProLoad.LoadTable(uid);
                    if ((data != null) && (data.Rows.Count > 0))
                    {
                        // The extra-row message appears only when Enviroment.JsemNaProseku() is
                        // true; in every case the first row is used.
                        if (data.Rows.Count > 1 && Enviroment.JsemNaProseku())
                            MessageBox.Show("Pouze na Proseku: procedura pro RefreshRow vrací více záznamů, což není přípustné: počet záznamů: " + data.Rows.Count.ToString() + ", objekt: " + ObjektProLoad.SQLObjectName);
                        // An empty or null result removes the row from the table.
                        this.RefreshRow(uid, data.Rows[0]);
                    }
                    else
                        this.RefreshRow(uid, null);
                }

                // Also runs when ObjektProLoad is null, which then only reselects the row.
                this.OznacNejblizsiRadek(cisloOznaceneho, uid, true);
            }
            finally
            {
                probihaNacitaniDat = false;
                if (ProbihaNacitaniDatEvent != null)
                    ProbihaNacitaniDatEvent(GuidForXML, false, null);
                if (AfterProbihaNacitaniDatEvent != null)
                    AfterProbihaNacitaniDatEvent(GuidForXML, false, null);
            }
        }

        /// <summary>
        /// Merges one row into the grid table by matching IDColumnName as strings: null data
        /// removes the match, an unmatched row is imported, and a match gets each value copied over
        /// by column position.
        /// </summary>
        public void RefreshRow(string uid, DataRow _newDr)
        {
            DataRow drV = null;
            DataView dtV = (DataView)sourceView.SourceCollection;

            if (dtV != null)
            {
                // A linear scan over every table row, including rows hidden by the view's filter.
                foreach (DataRow dr in dtV.Table.Rows)
                {
                    if (dr[IDColumnName].ToString() == uid)
                    {
                        drV = dr;
                        break;
                    }
                }

                // Removal goes through Rows.Remove, so the row is detached at once rather than
                // marked deleted.
                if (_newDr == null && drV != null)
                    dtV.Table.Rows.Remove(drV);
                // ImportRow copies values and row state from the other table; the columns must be
                // compatible by name.
                if (_newDr != null && drV == null)
                    dtV.Table.ImportRow(_newDr);
                // Values are copied by position, so the loaded table must have its columns in the
                // same order as the grid table and no more of them.
                if (_newDr != null && drV != null)
                    for (int i = 0; i < _newDr.Table.Columns.Count; i++) drV[i] = _newDr[i];
            }
        }

        /// <summary>
        /// Oznaci v gridu radek podle ID, pripadne nejblizsi radek podle poradi.
        /// _idRadku - ID radku, ktery se ma oznacit, hleda se pouze ve sloupci IDColumnName
        /// </summary>
        public void OznacNejblizsiRadek(int _cisloradku, string _idRadku, bool _vyvolejRowChange)
        {
            // Selects the row with the given ID, or failing that the row at the given position
            // clamped to the valid range, and then raises the row-change event when needed.
            DataView dtV = (DataView)sourceView.SourceCollection;
            bool oznacen = false;

            if (dtV != null && dtV.Count > 0)
            {
                // Positions here are DataView positions, which follow the DataView's order, not
                // the grid's sort.
                if (!string.IsNullOrEmpty(_idRadku))
                {
                    for (int i = 0; i < dtV.Count; i++)
                    {
                        if (_idRadku == dtV[i][IDColumnName].ToString())
                        {
                            oznacen = true;
                            // In multi-select mode the row is added to the selection;
                            // SelectedItem, and so the current row, moves only when the event is
                            // forced.
                            if (IsMultiSelect)
                            {
                                if (_vyvolejRowChange)
                                {
                                    SelectedItems.Add(dtV[i]);
                                    SelectedItem = dtV[i];
                                    break;
                                }
                                else
                                {
                                    SelectedItems.Add(dtV[i]);
                                    break;
                                }
                            }
                            SelectedItem = dtV[i];
                            break;
                        }
                    }
                }

                if (!oznacen)
                {
                    // Clamping: with 5 rows, 7 becomes 4 and -3 becomes 0, so some row is always
                    // chosen when rows exist.
                    _cisloradku = Math.Max(0, _cisloradku);
                    _cisloradku = Math.Min(dtV.Count - 1, _cisloradku);
                    if (IsMultiSelect)
                    {
                        if (_vyvolejRowChange)
                        {
                            SelectedItems.Add(dtV[_cisloradku]);
                            SelectedItem = dtV[_cisloradku];
                        }
                        else
                        {
                            SelectedItems.Add(dtV[_cisloradku]);
                        }
                    }
                    else
                    {
                        SelectedItem = dtV[_cisloradku];
                    }
                }

                // Runs even when no row was found by ID; with no rows at all, the whole block and
                // the event are skipped.
                vyvolejRowChange(_vyvolejRowChange);
            }
        }

        /// <summary>
        /// Raises CYVETOSelectedRowChange when forced or when the current row's ID differs from the
        /// last one raised.
        /// </summary>
        private void vyvolejRowChange(bool _vzdy)
        {
            DataRow dr = GetCurrentDataRow();
            // With no current row, a new GUID stands in for the ID, so that case always counts as
            // a change and raises the event.
            string sId = System.Guid.NewGuid().ToString();

            if (dr != null)
            {
                sId = dr[IDColumnName].ToString();
            }

            // For example, reselecting the same ID without forcing raises nothing, while forcing
            // raises again.
            if (_vzdy || lastSelectedID != sId)
            {
                lastSelectedID = sId;

                if (CYVETOSelectedRowChange != null)
                    CYVETOSelectedRowChange(null, null);
            }
        }

        /// <summary>
        /// Keeps the same arguments and behaviour as OznacNejblizsiRadek.
        /// </summary>
        private void oznacRadek(int cisloByvale, string _idRadku, bool _vyvolejRowChange)
        {
            OznacNejblizsiRadek(cisloByvale, _idRadku, _vyvolejRowChange);
        }

        #endregion

        #region IDataGridProAgendu
        /// <summary>
        /// Název sloupce s ID, defaultně "ID"
        /// </summary>
        public string IDColumnName
        {
            get { return idColumnName; }
            set { idColumnName = value; }
        }

        #region ColumnValueChanged
        public event ColumnChangedEventHandler ColumnValueChanged;

        /// <summary>
        /// Raised from AbsDataGridC1_CellEditEnded after each finished edit, with the editor as
        /// sender.
        /// </summary>
        internal void VyvolejColumnValueChangedEvent(object sender, AvCellValueChangedEventArgs2 args)
        {
            if (ColumnValueChanged != null)
            {
                ColumnValueChanged(sender, args);
            }
        }
        #endregion

        /// <summary>
        /// Adds a read-only text definition with no size limits; the other overloads add editor
        /// type, parameters, limits and a default empty value.
        /// </summary>
        public void AddMetaDataInfo(string DataPropertyName, string ColumnName)
        {
            addMetaDataInfo(DataPropertyName, ColumnName, true, null, null, -1, -1, null, null, null);
        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell)
        {
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, null, -1, -1, null, null, null);
        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, System.Collections.Hashtable AdditionalParameters)
        {
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, AdditionalParameters, -1, -1, null, null, null);
        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, int MaxAllowedColumnSize, int MinAllowedColumnSize)
        {
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, null, MaxAllowedColumnSize, MinAllowedColumnSize, null, null, null);
        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, System.Collections.Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize)
        {
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, AdditionalParameters, MaxAllowedColumnSize, MinAllowedColumnSize, null, null, null);
        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, System.Collections.Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize, object columnDefaultEmptyValue)
        {
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, AdditionalParameters, MaxAllowedColumnSize, MinAllowedColumnSize, columnDefaultEmptyValue, null, null);
        }

        /// <summary>
        /// This overload fixes the editor type to DDItemsComboBox and adds the object name and item
        /// that the column definition carries for it.
        /// </summary>
        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, int MaxAllowedColumnSize, int MinAllowedColumnSize, object columnDefaultEmptyValue, string objectName, string polozka)
        {
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, typeof(DDItemsComboBox), null, MaxAllowedColumnSize, MinAllowedColumnSize, columnDefaultEmptyValue, objectName, polozka);
        }
        #endregion

        /// <summary>
        /// Uloží nastavení, které by se při refreshi gridu mohlo rozbít - layout gridu, řazení, seskupení a agregace. Nastavení se pak dá po refreshi vrátit na grid.
        /// </summary>
        private void ulozNastaveniPredRefresh()
        {
            // Takes a new snapshot of the layout, frozen count, groups, sorts and aggregates. The
            // old snapshot is emptied first, so nothing from an earlier refresh carries over.
            nastaveniProRefresh.VynulujNastaveni();

            // C1's XML column layout covers order, visibility and widths; groups and sorts belong
            // to the view and are copied separately below.
            nastaveniProRefresh.ColumnLayout = this.ColumnLayout;

            nastaveniProRefresh.FrozenColumns = Columns.Frozen;

            if (sourceView != null)
            {
                // Groups and sorts are copied into new description objects, so clearing the view
                // later does not empty the snapshot.
                if (sourceView.GroupDescriptions.Count > 0)
                {
                    foreach (PropertyGroupDescription pgd in sourceView.GroupDescriptions)
                    {
                        nastaveniProRefresh.GroupDescriptions.Add(new PropertyGroupDescription(pgd.PropertyName));
                    }
                }
                if (sourceView.SortDescriptions.Count > 0)
                {
                    foreach (SortDescription sd in sourceView.SortDescriptions)
                    {
                        nastaveniProRefresh.SortDescriptions.Add(new SortDescription(sd.PropertyName, sd.Direction));
                    }

                }
            }

            // Aggregates are keyed by source name; Dictionary.Add throws if two columns share a
            // ColumnName.
            foreach (Column c in Columns)
            {
                if (c.GroupAggregate != Aggregate.None)
                {
                    nastaveniProRefresh.Aggregations.Add(c.ColumnName, c.GroupAggregate);
                }
            }
        }
        /// <summary>
        /// Za běží Avisu vrací chování grodu před refreshem
        /// </summary>
        private void nahrajNastaveniPoRefresh()
        {
            // Restores column order, visibility and widths from the snapshot; it needs a layout
            // string taken by ulozNastaveniPredRefresh.
            this.LoadColumnLayout(XmlReader.Create(new System.IO.StringReader(nastaveniProRefresh.ColumnLayout)));

            Columns.Frozen = nastaveniProRefresh.FrozenColumns;

            // Inside DeferRefresh the view regroups and re-sorts once at the end instead of after
            // each change.
            using (sourceView.DeferRefresh())
            {
                sourceView.GroupDescriptions.Clear();
                if (nastaveniProRefresh.GroupDescriptions.Count > 0)
                {
                    foreach (PropertyGroupDescription pgd in nastaveniProRefresh.GroupDescriptions)
                    {
                        sourceView.GroupDescriptions.Add(new PropertyGroupDescription(pgd.PropertyName));
                    }
                }

                sourceView.SortDescriptions.Clear();
                if (nastaveniProRefresh.SortDescriptions.Count > 0)
                {
                    foreach (SortDescription sd in nastaveniProRefresh.SortDescriptions)
                    {
                        sourceView.SortDescriptions.Add(new SortDescription(sd.PropertyName, sd.Direction));
                    }
                }

                // All aggregates are cleared first, so only the snapshot's aggregates remain and
                // aggregates set during the refresh are dropped.
                foreach (Column c in Columns)
                {
                    c.GroupAggregate = Aggregate.None;
                }

                if (nastaveniProRefresh.Aggregations.Count > 0)
                {
                    foreach (KeyValuePair<string, Aggregate> pair in nastaveniProRefresh.Aggregations)
                    {
                        // Aggregates are restored only for names matching exactly one column, so
                        // columns missing from new data are skipped.
                        if (Columns.Count(col => col.ColumnName == pair.Key) == 1)
                        {
                            Column sloupec = Columns.First(col => col.ColumnName == pair.Key);
                            sloupec.GroupAggregate = pair.Value;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Za běží Avisu smaže nastaveni grodu pred refreshem
        /// </summary>
        private void vymazNastaveniProRefresh()
        {
            // After clearing, the snapshot has an empty layout, no frozen columns and no groups,
            // sorts or aggregates.
            nastaveniProRefresh.VynulujNastaveni();
        }

        /// <summary>
        /// Nacte text ze sloupce, na ktery bylo kliknuto
        /// </summary>
        /// <param name="e"></param>
        private void nastavPosledniKlikMysi(MouseButtonEventArgs e)
        {
            // Uses C1's hit test for the clicked position; the column it finds becomes the column
            // for typed searches.
            lastHitTestInfo = HitTest(e);

            // Clicking outside every column searches the first column.
            columnIndexProVyhledavani = lastHitTestInfo.Column > -1 ? lastHitTestInfo.Column : 0;
            vyhledavaciRetezec = String.Empty;

            // Removes the red highlight from the previous search match, since a click starts a new
            // search.
            if (posledniTextBlock != null)
                posledniTextBlock.TextEffects.Clear();
        }

        /// <summary>
        /// TextBlock that currently shows the search highlight, kept so the next search or click
        /// can remove it.
        /// </summary>
        private TextBlock posledniTextBlock = null;

        /// <summary>
        /// Najde a vrati TextBlock, ktery se nachazi v bunce na zadanych souradnicich.
        /// </summary>
        private TextBlock najdiTextBlockPodleIndexu(int rowIndex, int columnIndex)
        {
            // Assumes the cell element is a Border with a TextBlock child, as the grid's cell
            // template provides; other templates fail the casts.
            Border border = (Border)this.Cells.GetCellElement(new CellRange(rowIndex, columnIndex));
            return (TextBlock)border.Child;
        }

        /// <summary>
        /// Ta metoda 'hackne' textBlock, prida do nej effect. Do effectu se preda, jak dlouhy text se ma obarvit.
        /// </summary>
        /// <param name="textBlock"></param>
        /// <param name="text"></param>
        private void zvyrazniVyhledavanyText(TextBlock textBlock, String text)
        {
            // Only one cell is highlighted at a time: the previous one is cleared before the new
            // one gets its effect.
            if (posledniTextBlock != null)
            {
                posledniTextBlock.TextEffects.Clear();
            }

            posledniTextBlock = textBlock;

            // Colors the first text.Length characters red. This matches the typed prefix because
            // matching uses StartsWith after lower-casing both sides.
            textBlock.TextEffects.Add(new TextEffect()
            {
                PositionStart = 0,
                PositionCount = text.Length,
                Foreground = Brushes.Red
            });
        }

        /// <summary>
        /// Incremental search: typed characters build a lower-case prefix, and the first grid row
        /// whose cell in the search column starts with it is selected and its match highlighted.
        /// </summary>
        private void AbsDataGridC1_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            if (e.Text.Length == 1 && e.Text != ((char)8).ToString()) // neni to backspace
                this.vyhledavaciRetezec += e.Text.ToLower();

            // Backspace arrives as character 8 and removes the last typed character.
            if (e.Text == ((char)8).ToString())
                if (this.vyhledavaciRetezec.Length > 0)
                    this.vyhledavaciRetezec = this.vyhledavaciRetezec.Substring(0, this.vyhledavaciRetezec.Length - 1);

            // Compares the ToString of each row's cell value, lower-cased, with the prefix; group
            // rows are included if their value matches.
            List<Row> rows = this.Rows.Where(r => r[columnIndexProVyhledavani].ToString().ToLower().StartsWith(vyhledavaciRetezec)).ToList();
            if (rows.Count > 0)
            {
                // The lowest matching index is chosen, so the top-most match in the grid wins.
                int indexRadkuOdFilteru = rows.Min(r => r.Index);
                this.Select(indexRadkuOdFilteru, 0, true);
                this.Invalidate(new CellRange(indexRadkuOdFilteru, columnIndexProVyhledavani)); // takhle se dotahne text od bunky
                this.UpdateLayout();

                // The text block is looked up after UpdateLayout, so the cell element exists and
                // already shows the selected row's text.
                zvyrazniVyhledavanyText(this.najdiTextBlockPodleIndexu(indexRadkuOdFilteru, columnIndexProVyhledavani), vyhledavaciRetezec);
            }
            else if (this.vyhledavaciRetezec.Length > 0)
            {
                // With no match the last character is dropped again, keeping the longest matching
                // prefix; for example, typing "prx" where only "pr…" rows exist leaves "pr"
                // selected.
                this.vyhledavaciRetezec = this.vyhledavaciRetezec.Remove(this.vyhledavaciRetezec.Length - 1);
            }
        }

        /// <summary>
        /// Empties the multi-row selection. Collections that do not support Clear and throw
        /// NotImplementedException are left unchanged without an error.
        /// </summary>
        public void ClearSelection()
        {
            if (SelectedItems != null && SelectedItems.Count > 0)
            {
                try
                {
                    SelectedItems.Clear();
                }
                catch (NotImplementedException)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Light read-only mode: the header menu offers only sorting.
        /// </summary>
        protected void nastavProSSWC1ROGridLight()
        {
            this.typGridu = AbsDataGridC1Enum.SSWC1ROGridLight;
            this.IsReadOnly = true;
        }

        #region Doplnene cleny ISeznamSCudlySeVsemaVlastnostma a IDataGridProAgendu

        public string UID { get; set; }

        /// <summary>
        /// Turning sorting on or off also shows or hides the header sort glyphs.
        /// </summary>
        public bool SortEnabled
        {
            get { return AllowSorting; }
            set
            {
                AllowSorting = value;
                ShowSort = value;
            }
        }

        public string NazevNadrizAgendy { get; private set; }

        public string[,] PolozkyProGridReport { get; set; }

        public string IdParentSQLColumnName { get; set; }

        public string PrefixForGuidForXML { get; set; }

        /// <summary>
        /// Text SQL panelu; samotny grid panel nema, text si jen drzi.
        /// </summary>
        public string SqlPanelText { get; set; }

        /// <summary>
        /// Filtr se sklada v SQL (CYVETOFilterForm), vyraz filtru grid nema.
        /// </summary>
        public string FilterExpression
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// The grid's own text filter, as set by FiltrujSe; null when ItemsSource is not a
        /// BindingListCollectionView.
        /// </summary>
        public string GetFilter()
        {
            BindingListCollectionView blcv = ItemsSource as BindingListCollectionView;
            return blcv == null ? null : blcv.CustomFilter;
        }

        public void BeginUpdate()
        {
        }

        public void BeginUpdate(bool odeberZdroj)
        {
        }

        public void EndUpdate()
        {
        }

        public void DruhyRefreshKvuliSumamPodruhe()
        {
        }

        /// <summary>
        /// Zastavi casovac pro vyvolani zmeny radku a odebere jeho obsluhu.
        /// </summary>
        public void StopniTimerOdeberEvent()
        {
            // After this, row changes are still stamped, but without ticks no synchronization
            // happens until ZapniTimerProSynchronizaci is called again.
            if (timerProVyvolaniRowChange != null)
            {
                timerProVyvolaniRowChange.Stop();
                timerProVyvolaniRowChange.Tick -= onTimerProVyvolaniRowChange;
                timerProVyvolaniRowChange = null;
            }
        }

        /// <summary>
        /// Grid nema informacni listu (ma ji az agenda nad nim).
        /// </summary>
        public void SetInfoBarText(int index, string newText)
        {
        }

        /// <summary>
        /// Removes alternating row colors by giving odd rows the normal background.
        /// </summary>
        public void ZrusZebru()
        {
            AlternatingRowBackground = Background;
        }

        /// <summary>
        /// Scrolls the current row into view in the first column; nothing happens without a current
        /// row.
        /// </summary>
        public void ShowSelectedRow()
        {
            if (SelectedIndex != -1)
                ScrollIntoView(SelectedIndex, 0);
        }

        public bool VratFilterProPodSeznam(string guidProFrmWorking)
        {
            return false;
        }

        /// <summary>
        /// Deletes the current user's saved settings for this grid, forgets the refresh snapshot
        /// and reloads in the last mode.
        /// </summary>
        public void SmazNastaveniZXml()
        {
            // Uses the same key prefix as SaveOptionToXML and ReadOptionFromXML, limited to the
            // current session's user.
            AvClientUserConfigSingl.SmazKonkrNastavUzivatele("AbsDataGridTempSettings\\" + GuidForXML, CYVETO.CYVETOFramework.Session.Current.CUzivatel_id);

            vymazNastaveniProRefresh();

            // Reloading also goes through the filter dialog logic, unless it has been turned off.
            requery(veVlakne);
        }

        /// <summary>
        /// Takes effect for decimal columns the next time their columns are built; a later call for
        /// the same column replaces the count.
        /// </summary>
        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        {
            sloupceSeZmenenymPoctemDesetinnychMist[nazevSloupce] = pocetDesetin;
        }

        /// <summary>
        /// Nastavi vychozi razeni dat gridu (public nazvy sloupcu a smer razeni).
        /// </summary>
        public void SetSortOrder(string[] columns, ColumnSortOrder[] order)
        {
            // Replaces all sorts, and only when the arrays match in length, sorting is enabled and
            // data is present; otherwise the call does nothing.
            if (columns != null && order != null && columns.Length == order.Length && SortEnabled && sourceView != null)
            {
                using (sourceView.DeferRefresh())
                {
                    sourceView.SortDescriptions.Clear();
                    for (int i = 0; i < columns.Length; i++)
                    {
                        // Names found in the public-name map become source names; any other name
                        // is used as given, so source names work as well.
                        string nazev = ceskyNazev_dataSetNazev.ContainsKey(columns[i]) ? ceskyNazev_dataSetNazev[columns[i]] : columns[i];
                        sourceView.SortDescriptions.Add(new SortDescription(nazev, order[i] == ColumnSortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending));
                    }
                }
            }
        }

        /// <summary>
        /// Unselects one row. A negative index clears every selection. In single-select mode any
        /// selected row clears the selection, while in multi-select mode the other rows stay
        /// selected and the nearest one becomes current.
        /// </summary>
        public void UnselectRow(int rowHandle)
        {
            if (rowHandle < 0)
                Select(-1, -1);
            else if (Rows.Count > rowHandle && Rows[rowHandle].Selected)
            {
                if (!IsMultiSelect)
                    Select(-1, -1);
                else
                {
                    // The remaining row indexes are collected before Select(-1, -1) clears the
                    // selection.
                    List<int> oznaceneRadky = Rows.Where(row => row.Selected).Select(row => row.Index).ToList();
                    oznaceneRadky.Remove(rowHandle);

                    Select(-1, -1);

                    // aktualnim se stane nejblizsi zbyvajici oznaceny radek
                    int nejblizsi = -1;
                    foreach (int i in oznaceneRadky)
                    {
                        // The smallest distance wins, and ties keep the row found first:
                        // unselecting 5 of rows 2, 5 and 9 makes 2 current, at distance 3 against
                        // 4.
                        if (nejblizsi == -1 || Math.Abs(rowHandle - i) < Math.Abs(rowHandle - nejblizsi))
                            nejblizsi = i;
                    }
                    SelectedIndex = nejblizsi;
                    ScrollIntoView(SelectedIndex, 0);

                    // The other rows are marked selected again after SelectedIndex has moved the
                    // current row.
                    Rows.Where(row => oznaceneRadky.Contains(row.Index)).ToList().ForEach(row => row.Selected = true);
                }
            }
        }

        /// <summary>
        /// Lists the source names of columns with a Sum aggregate; other aggregates are not
        /// included.
        /// </summary>
        public string[] GetSummaryItem()
        {
            List<string> summaryItems = new List<string>();
            foreach (Column c in Columns)
            {
                if (c.GroupAggregate == Aggregate.Sum)
                    summaryItems.Add(ceskyNazev_dataSetNazev.ContainsKey(c.Header) ? ceskyNazev_dataSetNazev[c.Header] : c.ColumnName);
            }
            return summaryItems.ToArray();
        }

        /// <summary>
        /// Radky vysledku: 0 nazev v datasetu, 1 hlavicka, 2 index v gridu (-1 skryty, -2 neni v gridu),
        /// 3 smer razeni nebo "None", 4 poradi seskupeni nebo -1, 5 "1" pro bool sloupce, 6 sirka (-1 neni v gridu).
        /// </summary>
        public string[,] GetGridColumns()
        {
            // Describes every source table column, including those not shown in the grid; it needs
            // data to be present.
            DataTable dataTable = GetDataTable();
            // The array is indexed [attribute, column], so each table column fills one vertical
            // slice across seven attribute rows.
            string[,] allColumns = new string[7, dataTable.Columns.Count];

            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                DataColumn tableColumn = dataTable.Columns[i];

                // A table column counts as "in the grid" when a grid column with the same source
                // name exists.
                if (Columns.Contains(tableColumn.ColumnName))
                {
                    Column dgColumn = Columns[tableColumn.ColumnName];
                    allColumns[0, i] = tableColumn.ColumnName;
                    allColumns[1, i] = dgColumn.Header;
                    // Hidden grid columns report -1, and table columns without a grid column
                    // report -2 below.
                    allColumns[2, i] = (dgColumn.Visible ? dgColumn.Index : -1).ToString();

                    allColumns[3, i] = "None";
                    // The direction is the enum name, "Ascending" or "Descending"; if a column
                    // were sorted twice, the last entry would win.
                    foreach (SortDescription sd in sourceView.SortDescriptions)
                    {
                        if (sd.PropertyName == tableColumn.ColumnName)
                            allColumns[3, i] = sd.Direction.ToString();
                    }

                    allColumns[4, i] = "-1";
                    // The group position is the index in GroupDescriptions, so 0 is the outermost
                    // group.
                    for (int j = 0; j < sourceView.GroupDescriptions.Count; j++)
                    {
                        if (((PropertyGroupDescription)sourceView.GroupDescriptions[j]).PropertyName == tableColumn.ColumnName)
                        {
                            allColumns[4, i] = j.ToString();
                            break;
                        }
                    }

                    // Columns of bool or DBBool type are marked "1" for callers that show them as
                    // check boxes.
                    allColumns[5, i] = (dgColumn.DataType == typeof(bool) || dgColumn.DataType == typeof(DBBool) ? "1" : "0");
                    allColumns[6, i] = dgColumn.ActualWidth.ToString();
                }
                else
                {
                    allColumns[0, i] = tableColumn.ColumnName;
                    allColumns[1, i] = tableColumn.ColumnName;
                    allColumns[2, i] = "-2";
                    allColumns[3, i] = "None";
                    allColumns[4, i] = "-1";
                    allColumns[5, i] = "0";
                    allColumns[6, i] = "-1";
                }
            }

            return allColumns;
        }

        #endregion

        #region Cleny pro SSWC1ROGridAgenda

        public bool NahoditWorkingOkno { get; set; }

        public string HlavickaIdParamertName { get; set; }

        public string GuidProText { get; set; }

        public string NazevProcProNaplneniTmpHist { get; set; }

        public string PrimaryTablePrefix { get; set; }

        public string PrimaryTableName { get; set; }

        /// <summary>
        /// Filtr menu nabizi agenda (CYVETOFilterForm), grid sam ne.
        /// </summary>
        public bool ShowFiltrMenu
        {
            get { return false; }
        }

        /// <summary>
        /// Vrati kopii radku, ktere prosly filtrem pohledu, v jeho poradi.
        /// </summary>
        public DataTable GetFilteredRows()
        {
            DataTable filteredRows = null;
            if (sourceView != null)
            {
                // The result has the table's schema; rows come from enumerating the view, so they
                // follow its filter, sort and grouping.
                filteredRows = GetDataTable().Clone();
                // ImportRow copies each row, so the result is independent of the grid data.
                foreach (DataRowView rowView in sourceView)
                    filteredRows.ImportRow(rowView.Row);
            }
            return filteredRows;
        }

        /// <summary>
        /// Applies one decimal count to every listed column; a null list does nothing.
        /// </summary>
        public void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin)
        {
            if (nazvySloupcu != null)
            {
                foreach (string nazevSloupce in nazvySloupcu)
                    SetColumnNumericFormat(nazevSloupce, pocetDesetin);
            }
        }

        /// <summary>
        /// Znovu vyhodnoti zobrazene radky (filtr, razeni, seskupeni).
        /// </summary>
        public void Refresh()
        {
            // Re-evaluates the view's filter, sort and groups over the current data without
            // reloading from the source.
            if (sourceView != null)
                sourceView.Refresh();
        }

        /// <summary>
        /// Grid row indexes of all selected rows, including group rows if selected, in grid order.
        /// </summary>
        public int[] GetSelectedRowsNumbers()
        {
            return Rows.Where(row => row.Selected).Select(row => row.Index).ToArray();
        }

        private DispatcherTimer timerProRefresh;

        /// <summary>
        /// Kladny pocet sekund zapne pravidelne obnovovani dat gridu, jinak ho vypne.
        /// </summary>
        public void SetRefreshInterval(int second)
        {
            // Periodic reload every `second` seconds; for example, 30 reloads every 30 s through
            // RefreshDataset, which follows the last requery's threading mode.
            if (second > 0)
            {
                // The timer is created and its handler attached only once, so changing the
                // interval never attaches a second handler.
                if (timerProRefresh == null)
                {
                    timerProRefresh = new DispatcherTimer();
                    timerProRefresh.Tick += onTimerProRefresh;
                }
                timerProRefresh.Interval = new TimeSpan(0, 0, second);
                timerProRefresh.Start();
            }
            else if (timerProRefresh != null)
            {
                // Zero or a negative value stops and drops the timer; without a timer, the call
                // does nothing.
                timerProRefresh.Stop();
                timerProRefresh.Tick -= onTimerProRefresh;
                timerProRefresh = null;
            }
        }

        private void onTimerProRefresh(object sender, EventArgs e)
        {
            // Load errors are shown instead of thrown, so the timer keeps ticking after a failure.
            try
            {
                RefreshDataset();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// Grid nema informacni listu (ma ji az agenda nad nim), texty nema kam dat; viz SetInfoBarText.
        /// </summary>
        public void InitializeInfoBar(string[] texty)
        {
        }

        /// <summary>
        /// Synchronizuje navazane objekty (ObjektProSynchronizaci, SynchronizeEvent) se zadanym radkem.
        /// </summary>
        public void OnSynchronize(string UID, DataRow dr)
        {
            // Both the assigned synchronization object and SynchronizeEvent subscribers receive
            // the same ID and row; a null row means nothing is selected.
            if (objektProSynchronizaci != null)
                objektProSynchronizaci.Synchronize(UID, dr);
            if (SynchronizeEvent != null)
                SynchronizeEvent(UID, dr);
        }

        #endregion

        #region class NastaveniProRefresh
        /// <summary>
        /// Uchovava si konfiguraci grodu pred refreshem, aby se po refreshi dal obnovit nasteveni
        /// </summary>
        internal class NastaveniProRefresh
        {
            /// <summary>
            /// Starts empty, so restoring before any snapshot applies no groups, sorts or
            /// aggregates.
            /// </summary>
            internal NastaveniProRefresh()
            {
                VynulujNastaveni();
            }

            /// <summary>
            /// Vraci XML layout na nejvyssi urovni nastaveni grodu
            /// </summary>
            internal String ColumnLayout { get; set; }
            /// <summary>
            /// Pocet zamrzlych sloupcu
            /// </summary>
            internal int FrozenColumns { get; set; }
            /// <summary>
            /// Seznam seskupeni
            /// </summary>
            internal List<PropertyGroupDescription> GroupDescriptions { get; set; }
            /// <summary>
            /// Seznam razeni
            /// </summary>
            internal List<SortDescription> SortDescriptions { get; set; }

            /// <summary>
            /// Seznam agregaci, key=název sloupce, value=agregační funkce.
            /// </summary>
            internal Dictionary<string, Aggregate> Aggregations { get; set; }

            /// <summary>
            /// Nastavuje nastaveni na defaultni nulove hodnoty, ktere se nevyuzivaji. Zasobnik je tim prazdnej
            /// </summary>
            internal void VynulujNastaveni()
            {
                ColumnLayout = string.Empty;
                FrozenColumns = 0;

                // The lists are created only once and then cleared, so the collections stay the
                // same objects for the snapshot's whole life.
                if (GroupDescriptions == null)
                    GroupDescriptions = new List<PropertyGroupDescription>();
                GroupDescriptions.Clear();

                if (SortDescriptions == null)
                    SortDescriptions = new List<SortDescription>();
                SortDescriptions.Clear();

                if (Aggregations == null)
                    Aggregations = new Dictionary<string, Aggregate>();
                Aggregations.Clear();
            }
        }
        #endregion

    }
}
