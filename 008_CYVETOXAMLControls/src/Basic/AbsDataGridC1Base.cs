/*
 * Shows a DataTable in a FlexGrid through a WPF collection view (sourceView) and adds loading,
 * filtering, sorting, grouping, footer aggregates, row colouring and type-to-search on top of it.
 * Data comes from ObjektProLoad through getDataTable, either synchronously or on a Task, and the
 * UI half of each step is marshalled with Dispatcher.Invoke. Around every reload,
 * ulozNastaveniPredRefresh copies the column layout, frozen count, grouping, sorting and selected
 * IDs into nastaveniProRefresh, and nahrajNastaveniPoRefresh applies them again to the new view.
 * Layout can also be stored in the user configuration under "AbsDataGridTempSettings\" plus
 * GuidForXML and read back from it. Selection changes only stamp a time, and a 100 ms
 * DispatcherTimer synchronizes ObjektProSynchronizaci and SynchronizeEvent once the selection has
 * been still for more than a second.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using C1.WPF.FlexGrid;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;
using CYVETO.WinControls.Custom;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Threading;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Utils;
using CYVETO.XAMLControls.Filtr;
using CYVETO.WinControls.Agendy;
using CYVETO.XAMLControls;
using CYVETO.WinControls.Prizpusobeni;
using System.Windows.Data;
using System.Xml;
using System.IO;
using System.Collections;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Interaction logic for AbsDataGridC1Base.xaml
    /// </summary>
    public partial class AbsDataGridC1Base : CYVETOUserControl, ISeznamSCudlySeVsemaVlastnostma, ISeznamSCudly, ISeznamProMenu,
        CYVETO.Prizpusobeni.IDataGridProAgendu, CYVETO.CYVETOFramework.IOptionToXML
    {
        /// <summary>
        ///  umožní zjistit vnitřní souvislosti mezi zobrazovanými sloupci v GridControlu a sloupci ve zdroji dat.
        /// </summary>
        internal ICollectionView sourceView;

        /// <summary>
        /// Compared in getContextMenuForHeader to decide which groups of header menu items are
        /// built, and in AbsDataGridC1_Click to decide whether a mouse click is forwarded to the
        /// delegate registered by SetOnMouseClick.
        /// </summary>
        protected AbsDataGridC1Enum typGridu;

        /// <summary>
        /// Parallel to the rows of filterTypeMapping: index i holds the real CLR type of the column
        /// named in filterTypeMapping[i, 0]. Entries stay null when SetFilterTypeMapping gets no
        /// type array.
        /// </summary>
        private Type[] realFilterTypeMapping;
        /// <summary>
        /// One row per column: [i, 0] is the column name and [i, 1] the type name given to
        /// SetFilterTypeMapping. Each array call replaces the whole table.
        /// </summary>
        private string[,] filterTypeMapping;
        /// <summary>
        /// Rows of [column name, name used by the filter]. The single-pair SetFilterColumnMapping
        /// grows it by one row, and the array overload replaces it.
        /// </summary>
        private string[,] filterColumnMapping;
        /// <summary>
        /// Built by naplnCeskeNazvy with one row per mapped column: [i, 0] dataset name, [i, 1]
        /// public header, [i, 2] the rights GUID or null. GetColumnMapping returns it.
        /// </summary>
        private string[,] visibleColumnDefinition;

        /// <summary>
        /// InitializeComponent has to run first, because prizpusobVzhledGridu uses inGrid,
        /// pnlSFiltry and the other XAML elements and also starts the synchronization timer.
        /// </summary>
        public AbsDataGridC1Base()
        {
            InitializeComponent();
            prizpusobVzhledGridu();
        }

        /// <summary>
        /// A running DispatcherTimer is kept alive by its Dispatcher, so the timer is stopped and
        /// its Tick handler removed before the reference is dropped. Otherwise it would keep
        /// calling into a disposed control. The filter form kept between dialogs is released here
        /// too.
        /// </summary>
        public override void CYVETODispose()
        {
            if (timerProVyvolaniRowChange != null)
            {
                timerProVyvolaniRowChange.Stop();
                timerProVyvolaniRowChange.Tick -= new EventHandler(timerProVyvolaniRowChange_Tick);
                timerProVyvolaniRowChange = null;
            }

            if (frmVyber != null)
            {
                frmVyber.Dispose();
                frmVyber = null;
            }

            base.CYVETODispose();
        }

        /// <summary>
        /// Sets up the grid once, from the constructor. It wires every mouse, key, selection,
        /// tooltip and row-loaded handler that the rest of the class depends on, and starts the
        /// synchronization timer.
        /// </summary>
        private void prizpusobVzhledGridu()
        {
            inGrid.AllowSorting = true;
            inGrid.ShowSort = true;

            // Columns are built only from the column mapping in UpdateLayoutI, which skips
            // building when this flag is true.
            inGrid.AutoGenerateColumns = false;

            inGrid.GroupRowPosition = GroupRowPosition.AboveData;
            inGrid.GroupHeaderConverter = new AbsDataGridC1GroupHeaderConverter();
            inGrid.AreRowGroupHeadersFrozen = false;

            // Single selection by cell range is the default. IsMultiSelect switches between this
            // mode and RowRange, and many selection methods branch on that.
            inGrid.SelectionMode = C1.WPF.FlexGrid.SelectionMode.CellRange;

            inGrid.MouseDown += new MouseButtonEventHandler(AbsDataGridC1_MouseDown);
            ZapniTimerProSynchronizaci();

            inGrid.SelectionChanged += new EventHandler<C1.WPF.FlexGrid.CellRangeEventArgs>(AbsDataGridC1_SelectionChanged);

            inGrid.ColumnHeaders.ContextMenuOpening += new ContextMenuEventHandler(ColumnHeaders_ContextMenuOpening);
            PreviewTextInput += new TextCompositionEventHandler(AbsDataGridC1_PreviewTextInput);

            // Enter does nothing in the grid. AbsDataGridC1_PreviewKeyDown also marks Return as
            // handled after passing the key to the registered key-down delegate.
            inGrid.KeyActionEnter = KeyAction.None;
            inGrid.PreviewKeyDown += new KeyEventHandler(AbsDataGridC1_PreviewKeyDown);

            inGrid.Click += new MouseButtonEventHandler(AbsDataGridC1_Click);
            inGrid.DoubleClick += new MouseButtonEventHandler(inGrid_DoubleClick);

            inGrid.KeepCurrentVisible = true;

            inGrid.HeadersVisibility = HeadersVisibility.Column;

            // Filter panel collapsed, grid read-only, grouping menu off. UpdateLayoutI builds
            // mapped columns only while IsReadOnly is true, and a read-only grid makes
            // nastavPosledniKlikMysi turn on type-to-search for the clicked column.
            FilterEnabled = false;
            inGrid.IsReadOnly = true;
            GroupingEnabled = false;

            inGrid.HeaderFontWeight = FontWeights.Bold;
            // WPF raises ToolTipOpening only for an element whose ToolTip is non-null. These
            // placeholder texts make the two ToolTipOpening handlers run, and the handlers put in
            // the real text or cancel the tooltip.
            inGrid.ColumnHeaders.ToolTip = "AAA";
            inGrid.ColumnHeaders.ToolTipOpening += new ToolTipEventHandler(ColumnHeaders_ToolTipOpening);
            inGrid.Cells.ToolTip = "AAAAAAAA";
            inGrid.Cells.ToolTipOpening += new ToolTipEventHandler(Cells_ToolTipOpening);

            // Keeps the timer from synchronizing until FirstSynchronize clears the flag. Selection
            // changes made during the first load therefore do not reach ObjektProSynchronizaci or
            // SynchronizeEvent.
            NevyvolavejSynchroEventy = true;
            // Every time the grid loads its rows, obarviRadky applies ColorStyles again to the new
            // row objects.
            inGrid.LoadedRows += new EventHandler(inGrid_LoadedRows);

        }

        /// <summary>
        /// Umožní zobrazovat spodní panel s filtry - bude se zobrazovat implicitní filtr nebo se rovnou začne načítat.
        /// </summary>
        public bool ZobrazitFilterPriPrvnimNacteni
        {
            get { return this.zobrazitFilterPriPrvnimNacteni; }
            set { this.zobrazitFilterPriPrvnimNacteni = value; }
        }

        /// <summary>
        /// Umožní na runtime změnit nápovědu v hlavičce u konkrétního sloupečku.
        /// </summary>
        public void SetHeaderTooltip(string columnName, string newText)
        {
            // The key has to be the dataset column name. ColumnHeaders_ToolTipOpening turns the
            // hovered header text into a dataset name through ceskyNazev_dataSetNazev before it
            // looks here. Setting the same key again replaces the text.
            columnTooltips[columnName] = newText;
        }

        /// <summary>
        /// Klíč Dictionary představuje public name sloupečku, value je typ.
        /// </summary>
        public Dictionary<string, Type> TypesForFilterTypeMapping { get { return typesForFilterTypeMapping; } }

        /// <summary>
        /// Klíč Dictionary představuje public name sloupečku, value je typ.
        /// </summary>
        public Dictionary<string, object> ObjectsForFilterTypeMapping { get { return objectsForFilterTypeMapping; } }

        public void SetFilterTypeMapping(string _nazevSloupecku, Type _typ)
        {
            // The dictionary is recreated if the public property was used to set it to null. The
            // indexer means the last call for a column name wins, with no duplicate-key error. The
            // result is passed to CYVETOFilterForm.Init when the filter dialog is first built.
            if (typesForFilterTypeMapping == null) typesForFilterTypeMapping = new Dictionary<string, Type>();
            typesForFilterTypeMapping[_nazevSloupecku] = _typ;
        }

        public void SetFilterTypeMapping(string _nazevSloupecku, object _object)
        {
            if (objectsForFilterTypeMapping == null) objectsForFilterTypeMapping = new Dictionary<string, object>();
            objectsForFilterTypeMapping[_nazevSloupecku] = _object;
        }

        /// <summary>
        /// Dataset column names. A DateTime column listed here gets CYVETODateTimeValueConverter in
        /// vytvorSloupecPodleZdroje, and any other DateTime column gets CYVETODateValueConverter.
        /// It is read only while columns are created, so it must be set before SetDataTable or
        /// UpdateLayoutI.
        /// </summary>
        private string[] longDateTimeColumns;

        /// <summary>
        /// Tyto sloupce budou zobrazeny i s časem.
        /// </summary>       
        public string[] LongDateTimeColumns
        {
            get { return longDateTimeColumns; }
            set { longDateTimeColumns = value; }
        }

        private string[] checkBoxColumns;

        public string[] CheckBoxColumns
        {
            get { return checkBoxColumns; }
            set { checkBoxColumns = value; }
        }


        /// <summary>
        /// Parallel arrays stored by columnMapping: index i pairs a dataset column name with its
        /// header text and its optional rights GUID. UpdateLayoutI walks them in this order to
        /// create grid columns, and ColumnMappingTypes and the filter dialog read them too.
        /// </summary>
        private string[] cm_dataSetNames;

        public string[] ColumnMappingDataSetNames
        {
            get { return cm_dataSetNames; }
            set { cm_dataSetNames = value; }
        }

        private string[] cm_publicNames;
        public string[] ColumnMappingPublicNames
        {
            get { return cm_publicNames; }
            set { cm_publicNames = value; }
        }

        private string[] cm_guidsProPravo;


        /// <summary>
        /// Column whose value identifies a row. Row refresh, selection restore, UnselectRow
        /// bookkeeping, row-change detection and synchronization all read the row ID from this
        /// column, so it must exist in every loaded table.
        /// </summary>
        private string idColumnName = "ID";
        public string IDColumnName
        {
            get { return idColumnName; }
            set { idColumnName = value; }
        }

        public string Text { get; set; }

        /// <summary>
        /// The click delegate is split into its MethodInfo and target and later called through
        /// MethodInfo.Invoke with the arguments (this, Forms MouseEventArgs).
        /// </summary>
        private MethodInfo methodClickDelegate;
        private object methodClickTarget;

        public event EventHandler CYVETOSelectedRowChange;

        private IDataSource objektProLoad = null;

        /// <summary>
        /// The view comes from CollectionViewSource.GetDefaultView on a DataTable, so its
        /// SourceCollection is the table's DataView. Returns null before the first setDataTable.
        /// </summary>
        private DataTable dataTable
        {
            get
            {
                DataTable _dataTable = null;
                if (sourceView != null)
                    _dataTable = ((DataView)sourceView.SourceCollection).Table;

                return _dataTable;
            }
        }

        /// <summary>
        /// Direct cast, valid only while sourceView is the BindingListCollectionView created for a
        /// DataTable. FiltrujSe uses it to set CustomFilter.
        /// </summary>
        internal BindingListCollectionView sourceViewBL
        {
            get { return (BindingListCollectionView)sourceView; }
        }
        internal DataView dataView
        {
            get { return sourceView != null ? (DataView)sourceView.SourceCollection : null; }
        }

        /// <summary>
        /// Two inverse dictionaries filled together by naplnCeskeNazvy. The first maps header text
        /// to dataset column name and is used everywhere the UI gives back a header: context menu,
        /// tooltips, hide dialog. Dictionary.Add throws if two columns share a header or a dataset
        /// name.
        /// </summary>
        protected Dictionary<string, string> ceskyNazev_dataSetNazev = new Dictionary<string, string>();
        internal Dictionary<string, string> dataSetNazev_ceskyNazev = new Dictionary<string, string>();

        /// <summary>
        /// Třída definuje objekt, do kterého se ukládá nastavení gridu.
        /// Používá se pro refresh v případě -> nevyvolání synchronizačních eventů, přidání záznamu, RefreshRow.
        /// </summary>
        internal class NastaveniProRefresh
        {
            /// <summary>
            /// Snapshot of the grid state taken before the items source is replaced and applied
            /// again afterwards. ColumnLayout is the FlexGrid layout XML. UIDs maps the row ID of
            /// every remembered selected row to true for the current row and false for the others.
            /// </summary>
            internal NastaveniProRefresh()
            {
                VynulujNastaveni();
            }

            internal string ColumnLayout { get; set; }
            internal int FrozenColumns { get; set; }
            internal List<PropertyGroupDescription> GroupDescriptions { get; set; }
            internal List<SortDescription> SortDescriptions { get; set; }
            internal Dictionary<string, bool> UIDs { get; set; }

            /// <summary>
            /// The collections are cleared instead of replaced, so the snapshot object and its
            /// lists keep their identity. The constructor calls this to create them.
            /// </summary>
            internal void VynulujNastaveni()
            {
                ColumnLayout = String.Empty;
                FrozenColumns = 0;

                if (this.GroupDescriptions == null) this.GroupDescriptions = new List<PropertyGroupDescription>();
                this.GroupDescriptions.Clear();

                if (this.SortDescriptions == null) this.SortDescriptions = new List<SortDescription>();
                this.SortDescriptions.Clear();

                if (this.UIDs == null) this.UIDs = new Dictionary<string, bool>();
                this.UIDs.Clear();
            }

        }

        /// <summary>
        /// The one snapshot shared by RefreshRow, refreshDataset, the asynchronous branch of
        /// requery, readOptionFromXML and saveOptionToXML. Each save overwrites it.
        /// </summary>
        private NastaveniProRefresh nastaveniProRefresh = new NastaveniProRefresh();

        /// <summary>
        /// Copy of ObjektProLoad made through CYVETOFilterPanel.VytvorKopiiObjektuProLoad just
        /// before the filter form is first built, and passed to the form next to the live object.
        /// </summary>
        private IDataSource objektProLoad_originalKopieProFilter = null;

        private HitTestInfo lastHitTestInfo = null;

        private Dictionary<string, Type> typesForFilterTypeMapping = new Dictionary<string, Type>();
        private Dictionary<string, object> objectsForFilterTypeMapping = new Dictionary<string, object>();

        /// <summary>
        /// Set in the finally block of requery, so it becomes true after the first requery attempt
        /// even if loading threw.
        /// </summary>
        private bool uzProbehlRequery = false;

        private string idIdentifier = "id";
        private string sloupecContextMenu = string.Empty;

        private TextBlock posledniTextBlock;

        private Dictionary<string, string> sqlColumnMapping = new Dictionary<string, string>();

        /// <summary>
        /// Dataset column name mapped to the decimal places used by CYVETODecimalValueConverter.
        /// Like LongDateTimeColumns, it affects only columns created after it is set.
        /// </summary>
        public Dictionary<string, int> SloupceSeZmenenymPoctemDesetinnychMist = new Dictionary<string, int>();

        /// <summary>
        /// Default aggregates from SetAggregateColumns. They are copied into
        /// Sloupec_AgregacniFunkce by nastavUzivatelskeAgregacniFunkce each time UpdateLayoutI
        /// rebuilds the columns.
        /// </summary>
        private Dictionary<String, SummaryType> aggregateColumnsStrings = new Dictionary<String, SummaryType>();

        /// <summary>
        /// Starts as a random Guid, so the first real row selection always raises
        /// CYVETOSelectedRowChange.
        /// </summary>
        private string lastSelectedID = Guid.NewGuid().ToString();
        /// <summary>
        /// True from the start of a data or row load until its finally block. It is written on
        /// whatever thread performs the load and is exposed through ProbihaNacitaniDat.
        /// </summary>
        private bool probihaNacitaniDat = false;
        private bool probehloFirstSynchronize = false;


        /// <summary>
        /// Time of the last selection change still waiting to be synchronized. DateTime.MinValue
        /// means nothing is pending, which lets the timer tick do nothing.
        /// </summary>
        private DateTime posledniPozadavekNaRowChange = DateTime.MinValue;
        private int lastSelectedRowIndex = -1;
        /// <summary>
        /// One-shot flag set by SmazNastaveniZXml. The next nahrajNastaveniPoRefresh clears it and
        /// skips restoring the snapshot, so the grid shows the layout built from the column
        /// mapping.
        /// </summary>
        private bool byloSmazanoNastaveni = false;

        /// <summary>
        /// Klíč dictionary: název sloupce, hodnota: text (tooltip) pro zobrazení v hlavičce.
        /// </summary>
        private Dictionary<string, string> columnTooltips = new Dictionary<string, string>();

        /// <summary>
        /// Text, který je zobrazen v SqlPanelu.
        /// </summary>
        private string sqlPanelText = "1 = 1";


        /// <summary>
        /// The value is copied into a local before an anonymous delegate uses it. The text box is
        /// written directly on the UI thread, and from any other thread through a synchronous
        /// Dispatcher.Invoke. The backing field is updated after the text box.
        /// </summary>
        public string SqlPanelText
        {
            get { return sqlPanelText; }
            set
            {
                string newValue = value;

                if (txtSqlPanelText.CheckAccess()) txtSqlPanelText.Text = newValue;
                else txtSqlPanelText.Dispatcher.Invoke(new Action(
                    delegate
                    {
                        txtSqlPanelText.Text = newValue;
                    }));

                sqlPanelText = newValue;
            }
        }

        /// <summary>
        /// Sort requested through SetSortOrder but not yet applied. setSortOrder applies it to the
        /// next view and then clears it, so it takes effect on one load only.
        /// </summary>
        private List<SortDescription> userSortOrder = new List<SortDescription>();

        /// <summary>
        /// Together these three flags decide in requery and zkontrolujPocetZazAZobrazFilter whether
        /// the filter dialog comes before the first load. RequeryVeVlakne() turns off the first
        /// flag for good.
        /// </summary>
        private bool zobrazitFilterPriPrvnimNacteni = true;
        private bool nacitatImplicitniFiltr = true;
        private bool zjistitPocetZaznamuPriPrvnimNacteni = true;


        protected CYVETOFilterForm frmVyber = null;

        /// <summary>
        /// Column searched by type-to-search, or -1 to turn it off. nastavPosledniKlikMysi picks it
        /// on every click and clears vyhledavaciRetezec, so each click starts a new search.
        /// </summary>
        int columnIndexProVyhledavani = 0;
        string vyhledavaciRetezec = String.Empty;

        /// <summary>
        /// Dataset column name mapped to the footer aggregate currently shown. prepoctiAgregace
        /// writes one footer cell per entry, and saveOptionToXML stores the entries of visible
        /// columns as SummaryItems.
        /// </summary>
        internal Dictionary<string, SummaryType> Sloupec_AgregacniFunkce = new Dictionary<string, SummaryType>();

        #region Vlastnosti, které jsou implementovány už v nadřízených abstraktních třídách

        public bool FilterEnabled
        {
            get { return this.FilterTabPageVisible; }
            set { this.FilterTabPageVisible = value; }
        }

        private bool groupingEnabled;
        public bool GroupingEnabled
        {
            get
            {
                return groupingEnabled;
            }
            set
            {
                groupingEnabled = value;
            }
        }

        /// <summary>
        /// Shown and collapsed map to true and false, and any other panel visibility reads as
        /// false. FilterEnabled is just another name for this property.
        /// </summary>
        public bool FilterTabPageVisible
        {
            get
            {
                return pnlSFiltry.Visibility == Visibility.Visible;
            }
            set
            {
                pnlSFiltry.Visibility = value ? Visibility.Visible : Visibility.Collapsed;

            }
        }

        private string[] invisibleColumns;
        public string[] InvisibleColumns
        {
            get { return invisibleColumns; }
            set { invisibleColumns = value; }
        }

        public bool UzProbehlRequery { get { return uzProbehlRequery; } }

        private string loadKeyValue;
        public string LoadKeyValue
        {
            get { return loadKeyValue; }
            set { loadKeyValue = value; }
        }

        /// <summary>
        /// Drives both AllowSorting and the sort glyphs. SetSortOrder is silently ignored while
        /// this is false, and getContextMenuForHeader leaves out the sort items.
        /// </summary>
        public bool SortEnabled
        {
            get
            {
                return inGrid.AllowSorting;
            }
            set
            {
                inGrid.AllowSorting = value;
                inGrid.ShowSort = value;
            }
        }

        private String nazevNadrizeneAgendy;

        public String NazevNadrizAgendy { get { return nazevNadrizeneAgendy; } }

        public string[,] PolozkyProGridReport { get; set; }

        public string IdParentSQLColumnName { get; set; }

        public bool NahoditWorkingOkno { get; set; }

        public string FilterExpression
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public string HlavickaIdParamertName { get; set; }

        public string IdSqlColumnMaping { get; set; }

        public bool GroupPanelShow
        {
            get
            {
                return this.GroupingEnabled;
            }
            set
            {
                this.GroupingEnabled = value;
            }
        }

        public CYVETO.CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick
        {
            get;
            set;
        }

        public void ZrusZebru()
        {
            inGrid.AlternatingRowBackground = this.inGrid.Background;
        }

        private string guidForXML;
        /// <summary>
        /// An explicit non-blank value wins and the prefix is ignored. Otherwise the key is prefix
        /// + '_' + SQLObjectName. For example, prefix "P" and object name "V" give "P_V", and with
        /// no prefix and no load object the result is an empty string, for which readOptionFromXML
        /// and saveOptionToXML return at once. Both of those methods store their uid here, so later
        /// calls keep using that key.
        /// </summary>
        public string GuidForXML
        {
            get
            {
                string guidProXML = String.Empty;

                if (String.IsNullOrWhiteSpace(this.guidForXML))
                {
                    if (!String.IsNullOrEmpty(this.PrefixForGuidForXML))
                        guidProXML += this.PrefixForGuidForXML + '_';

                    if (ObjektProLoad != null)
                        guidProXML += this.ObjektProLoad.SQLObjectName;
                }
                else
                    guidProXML += this.guidForXML;

                return guidProXML;
            }
            set { this.guidForXML = value; }
        }

        public String PrefixForGuidForXML { get; set; }

        public String GuidProText { get; set; }

        public String NazevProcProNaplneniTmpHist { get; set; }

        public String PrimaryTablePrefix { get; set; }

        public String PrimaryTableName { get; set; }

        public void StopniTimerOdeberEvent()
        {
        }

        public void DruhyRefreshKvuliSumamPodruhe()
        {
        }

        public void ShowSelectedRow()
        {
            if (inGrid.SelectedIndex != -1)
                inGrid.ScrollIntoView(inGrid.SelectedIndex, 0);
        }

        /// <summary>
        /// Sets CustomFilter on the BindingListCollectionView, which is a DataView RowFilter
        /// expression over dataset column names. Without an items source nothing happens.
        /// </summary>
        public void FiltrujSe(string filter)
        {
            if (this.inGrid.ItemsSource != null)
            {
                this.sourceViewBL.CustomFilter = filter;
            }
        }

        public bool VratFilterProPodSeznam(string guidProFrmWorking)
        {
            return false;
        }


        /// <summary>
        /// Vrací datové typy namapovaných sloupečků ve filtru.
        /// </summary>
        /// <returns>Vrací pole datových typů přířazených danému sloupečku</returns>
        public Type[] GetRealFilterTypeMapping()
        {
            return this.realFilterTypeMapping;
        }

        public string[,] GetFilterTypeMapping()
        {
            return this.filterTypeMapping;
        }

        /// <summary>
        /// Copies sqlColumnMapping into rows of [key, value] in the dictionary's enumeration order.
        /// </summary>
        public string[,] GetSQLColumnMapping()
        {
            string[,] SQLColumnMapping = new string[sqlColumnMapping.Count, 2];

            int i = 0;
            foreach (KeyValuePair<string, string> sql in sqlColumnMapping)
            {
                SQLColumnMapping[i, 0] = sql.Key;
                SQLColumnMapping[i, 1] = sql.Value;
                i++;
            }

            return SQLColumnMapping;
        }

        public string[,] GetFilterColumnMapping()
        {
            return this.filterColumnMapping;
        }

        public string[,] GetColumnMapping()
        {
            return this.visibleColumnDefinition;
        }

        /// <summary>
        /// Deletes the stored settings for the current key and empties the in-memory snapshot. It
        /// then sets byloSmazanoNastaveni so that the reload started here does not put the old
        /// layout back. The reload uses the threading mode of the previous requery.
        /// </summary>
        public void SmazNastaveniZXml()
        {
            string s_guid = "AbsDataGridTempSettings\\" + this.GuidForXML;

            CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SmazKonkrNastavUzivatele(s_guid, CYVETO.CYVETOFramework.Session.Current.CUzivatel_id);

            this.vymazNastaveniProRefresh();

            byloSmazanoNastaveni = true;

            this.requery(veVlakne);
        }

        /// <summary>
        /// Returns a copy built from the DataView that backs the first visible item, so the
        /// DataView row filter and sort are applied. It returns null when there is no source or no
        /// visible row, rather than an empty table.
        /// </summary>
        public DataTable GetFilteredRows()
        {
            DataTable dt = null;
            if (this.inGrid.ItemsSource != null)
            {
                BindingListCollectionView blcv = (BindingListCollectionView)this.inGrid.ItemsSource;

                if (blcv.Count > 0)
                {
                    dt = ((DataRowView)blcv.GetItemAt(0)).DataView.ToTable();
                }
            }

            return dt;
        }

        public void ReadOptionFromXML()
        {
            readOptionFromXML(this.GuidForXML);
        }

        public void ReadOptionFromXML(string uid)
        {
            readOptionFromXML(uid);
        }

        public void SaveOptionToXML()
        {
            saveOptionToXML(this.GuidForXML);
        }

        public void SaveOptionToXML(string uid)
        {
            saveOptionToXML(uid);
        }

        public void SetDataTable(DataTable sourceTable)
        {
            setDataTable(sourceTable, true);
        }

        public void SetDataTable(DataTable sourceTable, bool createColumns)
        {
            setDataTable(sourceTable, createColumns);
        }

        public void SetDataTable(DataView sourceView, bool createColumns)
        {
            setDataTable(sourceView.Table, createColumns);
        }

        public void UpravSloupce()
        {
            // Autosizes every column from the first to the last, hidden ones included.
            inGrid.AutoSizeColumns(0, inGrid.Columns.Count - 1);
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            columnMapping(dataSetNames, publicNames, null);
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            columnMapping(dataSetNames, publicNames, guidsProPravo);
        }

        /// <summary>
        /// Only columns created after this call use the new decimal count. SetColumnsNumericFormat
        /// applies the same count to each name and does nothing for a null or empty array.
        /// </summary>
        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        {
            if (SloupceSeZmenenymPoctemDesetinnychMist == null)
            {
                SloupceSeZmenenymPoctemDesetinnychMist = new Dictionary<string, int>();
            }

            if (this.SloupceSeZmenenymPoctemDesetinnychMist.ContainsKey(nazevSloupce))
            {
                this.SloupceSeZmenenymPoctemDesetinnychMist[nazevSloupce] = pocetDesetin;
            }
            else
            {
                this.SloupceSeZmenenymPoctemDesetinnychMist.Add(nazevSloupce, pocetDesetin);
            }
        }

        public void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin)
        {
            if (nazvySloupcu != null && nazvySloupcu.Length > 0)
            {
                foreach (string s in nazvySloupcu)
                {
                    this.SetColumnNumericFormat(s, pocetDesetin);
                }
            }
        }

        /// <summary>
        /// Joins the current sort descriptions with commas, in priority order. For example, Name
        /// ascending then Date descending gives "Name Asc,Date Desc". With no sort or no source it
        /// returns an empty string.
        /// </summary>
        public string GetSort()
        {
            string sort = string.Empty;
            if (this.inGrid.ItemsSource != null)
            {
                BindingListCollectionView blcv = (BindingListCollectionView)this.inGrid.ItemsSource;

                foreach (SortDescription sd in blcv.SortDescriptions)
                {
                    sort += string.IsNullOrEmpty(sort) ? "" : ",";
                    sort += sd.PropertyName;
                    sort += sd.Direction == ListSortDirection.Ascending ? " Asc" : " Desc";
                }
            }

            return sort;
        }


        /// <summary>
        /// Returns a 7 x N table with one column per DataTable column. The rows hold: dataset name,
        /// header, visible index (-1 hidden, -2 when the grid has no such column), sort direction
        /// or "None", group position or "-1", "1" for bool or DBBool, and width ("-1" when the grid
        /// has no such column).
        /// </summary>
        public string[,] GetGridColumns()
        {
            string[,] allColumns = new string[7, dataTable.Columns.Count];

            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                DataColumn tableColumn = dataTable.Columns[i];


                if (inGrid.Columns.Contains(tableColumn.ColumnName))
                {
                    Column dgColumn = inGrid.Columns[tableColumn.ColumnName];
                    allColumns[0, i] = ceskyNazev_dataSetNazev[dgColumn.Header.ToString()];
                    allColumns[1, i] = dgColumn.Header.ToString();
                    allColumns[2, i] = (dgColumn.Visible ? dgColumn.Index : -1).ToString();

                    allColumns[3, i] = "None";
                    if (this.sourceView != null && this.sourceView.SortDescriptions != null && this.sourceView.SortDescriptions.Count > 0)
                    {
                        // When no sort matches, FirstOrDefault gives the default SortDescription
                        // with a null PropertyName. The name check that follows therefore tells a
                        // real match from no match.
                        SortDescription sd = this.sourceView.SortDescriptions.FirstOrDefault<SortDescription>(s => s.PropertyName == tableColumn.ColumnName);
                        if (sd.PropertyName == tableColumn.ColumnName) allColumns[3, i] = sd.Direction.ToString();
                    }

                    allColumns[4, i] = "-1";
                    if (this.sourceView != null && this.sourceView.GroupDescriptions.Count > 0)
                    {
                        for (int j = 0; j < sourceView.GroupDescriptions.Count; j++)
                        {
                            if (((PropertyGroupDescription)sourceView.GroupDescriptions[j]).PropertyName == tableColumn.ColumnName)
                            {
                                allColumns[4, i] = j.ToString();
                                break;
                            }
                        }
                    }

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

        /// <summary>
        /// Returns the dataset names of the columns whose group aggregate is Sum, found through
        /// their header text.
        /// </summary>
        public string[] GetSummaryItem()
        {
            List<string> summaryItems = new List<string>();
            foreach (C1.WPF.FlexGrid.Column dgc in inGrid.Columns)
            {
                if (dgc.GroupAggregate == Aggregate.Sum)
                    summaryItems.Add(ceskyNazev_dataSetNazev[dgc.Header.ToString()]);
            }

            return summaryItems.ToArray<string>();
        }

        public string GetFilter()
        {
            return ((BindingListCollectionView)inGrid.ItemsSource).CustomFilter;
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


        /// <summary>
        /// Gives back the live DataRows behind the selection, so changes go straight into the
        /// grid's table. The array is empty when there is no current row or nothing is selected.
        /// </summary>
        public DataRow[] GetSelectedRowsSpojeneSGridem()
        {
            DataRow[] rows = new DataRow[0];
            System.Collections.IList selectedRows = this.inGrid.SelectedItems;

            if (CurrentRowNumber > -1 && selectedRows != null && selectedRows.Count > 0)
            {
                rows = new DataRow[selectedRows.Count];
                for (int i = 0; i < selectedRows.Count; i++)
                {
                    DataRowView drv = (DataRowView)selectedRows[i];

                    rows[i] = drv.Row;
                }
            }
            return rows;
        }

        public void Refresh()
        {
        }

        public void SetEnableOnMenuItem(string UID, bool enable)
        {
        }

        /// <summary>
        /// A negative handle clears the whole selection. In multi-select mode the grid is cleared
        /// first and the remaining rows are selected again afterwards, so that the new current row
        /// and the reselected rows are set in that order. If the handle is not selected, nothing
        /// happens.
        /// </summary>
        public void UnselectRow(int rowHandle)
        {
            if (rowHandle < 0)
                this.inGrid.Select(-1, -1);
            else if (inGrid.Rows.Count > rowHandle && inGrid.Rows.Selected.Contains(inGrid.Rows[rowHandle]))
            {
                if (!this.IsMultiSelect)
                    this.inGrid.Select(-1, -1);
                else
                {
                    //nevyresetují v tu samou chvíli => dojde tam k oscilaci
                    List<int> oznaceneRadky = inGrid.Rows.Where(row => row.Selected).Select(row => row.Index).ToList();
                    oznaceneRadky.Remove(rowHandle);

                    this.inGrid.Select(-1, -1);

                    // Moves the current row to the remaining selected row nearest to the removed
                    // one. For selected rows 2, 5 and 9, removing 5 leaves 2 and 9 at distances 3
                    // and 4, so row 2 becomes current. If nothing remains, the index is -1.
                    this.inGrid.SelectedIndex = najdiIndexNejblizeIndexu(rowHandle, oznaceneRadky);
                    this.inGrid.ScrollIntoView(inGrid.SelectedIndex, 0);

                    //vyresetuji je až po přidání aktuálního indexu => dojde k požadovanému efektu
                    inGrid.Rows.Where(row => oznaceneRadky.Contains(row.Index)).ToList().ForEach(row => row.Selected = true);
                }
            }
        }


        /// <summary>
        /// Matches rows by the string form of the column value. The first match goes through
        /// oznacNejblizsiRadek with a row change and the others without. In multi-select mode that
        /// makes the first match current and adds the rest; in single-select mode each call moves
        /// the selection, so the last match ends up selected. Returns the number of matches, or 0
        /// when there is no table or no such column.
        /// </summary>
        public int SelectRows(String sColumn, String sValue)
        {
            int rowsFinded = 0;
            if (this.dataTable != null && this.dataTable.Columns.Contains(sColumn))
            {
                List<Row> selectRows = this.inGrid.Rows.Where(row => ((DataRowView)row.DataItem).Row[sColumn].ToString() == sValue).ToList<Row>();

                bool firstRun = true;
                foreach (C1.WPF.FlexGrid.Row r in selectRows)
                {
                    oznacNejblizsiRadek(r.Index, null, firstRun);
                    firstRun = false;
                }

                rowsFinded = selectRows.Count();
            }
            return rowsFinded;
        }

        public void SelectRows(String sColumn, String[] sValues)
        {
            if (this.dataTable != null && this.dataTable.Columns.Contains(sColumn))
            {
                List<Row> selectRows = this.inGrid.Rows.Where(row => sValues.Contains(((DataRowView)row.DataItem).Row[sColumn].ToString())).ToList<Row>();

                bool firstRun = true;
                foreach (Row r in selectRows)
                {
                    oznacNejblizsiRadek(r.Index, null, firstRun);
                    firstRun = false;
                }
            }
        }

        /// <summary>
        /// Indexes outside the grid are clamped by oznacNejblizsiRadek, so 999 in a 10-row grid
        /// selects row 9. Only the first index is selected with a row change.
        /// </summary>
        public void SelectRows(int[] radky)
        {
            bool firstRun = true;
            if (radky != null && radky.Length > 0)
            {
                foreach (int cisloRadku in radky)
                {
                    this.oznacNejblizsiRadek(cisloRadku, null, firstRun);
                    firstRun = false;
                }
            }
        }

        /// <summary>
        /// Every grid row with Selected set is returned, whatever kind of row it is.
        /// </summary>
        public int[] GetSelectedRowsNumbers()
        {
            List<int> selectedRows = new List<int>();
            foreach (Row r in inGrid.Rows) if (r.Selected) selectedRows.Add(r.Index);

            return selectedRows.ToArray();
        }

        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ)
        {
            SetFilterTypeMapping(nazevSloupecku, typ, null);
        }

        /// <summary>
        /// Vstupní parametry jsou string pole se stejnou délkou. Metoda se volá pouze na maintainu, protože je nutné detailně nastudovat jak zachází
        /// filtr s jednotlivými datovými typy (naplnění ComboBoxu obsahujícího jednotlivé podmínky pro konkrétní sloupeček).
        /// </summary>
        /// <param name="nazevSloupecku">Pole sloupečků dané agendy</param>
        /// <param name="typ">Odpovídající pole datových typů sloupečků dané agendy</param>
        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, System.Type[] realTypy)
        {
            // The arrays are matched by index and their lengths must be equal, or an exception is
            // thrown. The call replaces both mapping tables.
            if (!(nazevSloupecku.Length == typ.Length))
            {
                throw new Exception("Pole předaná do metody SetFilterTypeMapping musí mít shodnou délku.");
            }

            filterTypeMapping = new string[typ.Length, 2];
            realFilterTypeMapping = new Type[typ.Length];

            for (int i = 0; i < typ.Length; i++)
            {
                filterTypeMapping[i, 0] = nazevSloupecku[i];
                filterTypeMapping[i, 1] = typ[i];

                if (realTypy != null) realFilterTypeMapping[i] = realTypy[i];
            }
        }

        /// <summary>
        /// Mapování sloupce z objektu načítaného z SQL serveru na sloupec zobrazený v datového zdroje dat agendy a filtru. 
        /// Používá se v případě, že chceme agendu vytvořit na základě View, které neobsahuje pole pro filtrování.
        /// </summary>
        /// <param name="nazevSloupecku">Název sloupečku pro SQL objekt</param>
        /// <param name="nazevProSQL">Odpovídající název sloupečku v agendě, nebo ve filtru</param>
        public void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL)
        {
            // Empty names are rejected. A repeated key overwrites its earlier mapping.
            if (string.IsNullOrEmpty(nazevSloupecku) || string.IsNullOrEmpty(nazevProSQL))
            {
                throw new Exception("Parametr nemůže být prázdný.");
            }
            if (sqlColumnMapping == null) sqlColumnMapping = new Dictionary<string, string>();

            this.sqlColumnMapping[nazevSloupecku] = nazevProSQL;
        }

        /// <summary>
        /// Mapování sloupců, pokud chceme pracovat nad odlišnými názvy sloupců v SQl a filtru, oproti názvů sloupců v DataView.
        /// Používá se v případě, že chceme agendu vytvořit na základě View, které neobsahuje pole pro filtrování.
        /// </summary>
        /// <param name="nazevSloupecku">Pole sloupečků ze SQL načteného objektu</param>
        /// <param name="nazevProSQL">Pole sloupečků používaných v agendě</param>
        public void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL)
        {
            if (!(nazevSloupecku.Length == nazevProSQL.Length))
            {
                throw new Exception("Pole předaná do metody SetSQLColumnMapping musí mít shodnou délku.");
            }
            if (sqlColumnMapping == null) sqlColumnMapping = new Dictionary<string, string>();

            for (int i = 0; i < nazevProSQL.Length; i++)
                this.sqlColumnMapping[nazevSloupecku[i]] = nazevProSQL[i];
        }

        /// <summary>
        /// Types of the mapped dataset columns, in mapping order, read from the currently bound
        /// table. Returns null until both a mapping and an items source exist.
        /// </summary>
        public Type[] ColumnMappingTypes
        {
            get
            {
                if (this.ColumnMappingDataSetNames != null && this.inGrid.ItemsSource != null)
                {
                    List<Type> typy = new List<Type>();
                    DataTable sh = this.dataView.Table;
                    foreach (string s in this.ColumnMappingDataSetNames)
                        typy.Add(sh.Columns[s].DataType);
                    return typy.ToArray<Type>();
                }
                else
                    return null;
            }
        }

        public Dictionary<string, string> SQLColumnMapping
        {
            get { return this.sqlColumnMapping; }
            set { this.sqlColumnMapping = value; }
        }

        /// <summary>
        /// Metoda pro nastavení mapování sloupečku ve standardním filtru.
        /// </summary>
        /// <param name="nazevSloupecku">Název sloupečku ve formě String</param>
        /// <param name="nazevProFilter">Název sloupečku na SQL serveru</param>
        public void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter)
        {
            // Appends one pair by copying the old rows into a table one row longer. After the copy
            // loop the counter equals the old row count, which is the index of the new last row.
            // With two existing rows, a three-row table is made and the pair goes into row 2. The
            // first call writes row 0.
            int filterMappingDelka = 0;

            if (string.IsNullOrEmpty(nazevSloupecku) || string.IsNullOrEmpty(nazevProFilter))
            {
                throw new Exception("Parametr nemůže být prázdný.");
            }

            if (filterColumnMapping == null)
                filterColumnMapping = new string[1, 2];
            else
            {
                string[,] tempMappingov = filterColumnMapping;
                filterColumnMapping = new string[filterColumnMapping.GetLength(0) + 1, 2];

                for (filterMappingDelka = 0; filterMappingDelka < tempMappingov.GetLength(0); filterMappingDelka++)
                {
                    filterColumnMapping[filterMappingDelka, 0] = tempMappingov[filterMappingDelka, 0];
                    filterColumnMapping[filterMappingDelka, 1] = tempMappingov[filterMappingDelka, 1];
                }
            }

            this.filterColumnMapping[filterMappingDelka, 0] = nazevSloupecku;
            this.filterColumnMapping[filterMappingDelka, 1] = nazevProFilter;
        }

        /// <summary>
        /// Metoda pro nastavení mapování sloupečků ve standardním filtru.
        /// </summary>
        /// <param name="nazevSloupecku">Pole sloupečků ve filtru ve formě string[]</param>
        /// <param name="nazevProFilter">Název sloupečku na SQL serveru</param>
        public void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter)
        {
            // Replaces the whole table with the pairs given. It does not add them to the existing
            // ones.
            if (!(nazevSloupecku.Length == nazevProFilter.Length))
            {
                throw new Exception("Pole předaná do metody SetFilterColumnMapping musí mít shodnou délku.");
            }

            filterColumnMapping = new string[nazevProFilter.Length, 2];

            for (int filterColumnMappingDelka = 0; filterColumnMappingDelka < nazevProFilter.Length; filterColumnMappingDelka++)
            {
                filterColumnMapping[filterColumnMappingDelka, 0] = nazevSloupecku[filterColumnMappingDelka];
                filterColumnMapping[filterColumnMappingDelka, 1] = nazevProFilter[filterColumnMappingDelka];
            }
        }

        public void SetAdditionalFilterConditions(string[] uids, string[] publicNames, Type[] types)
        {
        }

        public Dictionary<string[], Type> GetAdditionalFilterConditions()
        {
            return null;
        }

        public void SetRefreshInterval(int second)
        {

        }

        /// <summary>
        /// Threading mode of the most recent requery. RefreshDataset and SmazNastaveniZXml use it
        /// to decide whether to reload on a Task.
        /// </summary>
        private bool veVlakne = false;

        /// <summary>
        /// Metoda pro nastavení počtu načtených záznamů pro SQL query a pro načtení grid bez vlákna.
        /// </summary>
        /// <param name="maxCount">Count načítaných záznamů</param>
        public void Requery(int maxCount)
        {
            // The limit is stored in maxRecordCount, which feeds CYVETOFilterPanel.PouzitFilter
            // and the filter form, and the load then runs synchronously.
            this.maxRecordCount = maxCount;
            this.requery(false);
        }

        /// <summary>
        /// Record limit handed to the filter count check and to CYVETOFilterForm.Init when it is
        /// first called.
        /// </summary>
        private int maxRecordCount = 1000;

        /// <summary>
        /// Metoda pro načtení gridu na vlákně.
        /// </summary>
        public void RequeryVeVlakne(int maxCount)
        {
            this.requery(true);
        }

        /// <summary>
        /// Metoda pro zapnutí grid na vlákně bez načtení count záznamů pro vybrané query.
        /// </summary>
        public void RequeryVeVlakneBezCount()
        {
            this.requery(true);
        }

        public void SetAggregateColumns(String[] names, SummaryType[] functions)
        {
            SetAggregateColumns(names, functions, null, null);
        }

        /// <summary>
        /// Replaces all default aggregates. A name repeated in the array keeps the function from
        /// its last occurrence. They are only stored here and reach the footer the next time
        /// UpdateLayoutI runs.
        /// </summary>
        public void SetAggregateColumns(String[] names, SummaryType[] functions, String[] inColumns, String[] texts)
        {
            aggregateColumnsStrings.Clear();

            if (names.Length != functions.Length)
                throw new Exception("Počet sloupců musí být stejný jako počet definovaných agregačních funkcí");

            for (int i = 0; i < names.Length; i++)
            {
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

        public event EventHandlerAA SelectionChange;

        /// <summary>
        /// The status bar is rebuilt with the record count item at index 0 and the SQL text item at
        /// index 1. Any extra texts follow from index 2 on.
        /// </summary>
        public void InitializeInfoBar(String[] texty)
        {
            statusPodGridem.Items.Clear();

            statusPodGridem.Items.Add(txtPocetZaznamu);
            statusPodGridem.Items.Add(txtSqlPanelText);

            if (texty != null && texty.Length > 0)
            {
                foreach (String s in texty)
                {
                    CYVETOStatusBarItem infoBarTextItem = new CYVETOStatusBarItem();
                    infoBarTextItem.Text = s;
                    statusPodGridem.Items.Add(infoBarTextItem);
                }
            }
        }

        public void SetInfoBarText(int index, string newText)
        {
            // Index 0, the record count, cannot be changed here, and out-of-range indexes are
            // ignored. Index 1 is the SQL text item, and custom texts start at 2.
            if (index > 0 && index < statusPodGridem.Items.Count)
            {
                CYVETOStatusBarItem sbi = (CYVETOStatusBarItem)statusPodGridem.Items[index];
                sbi.Text = newText;
            }
        }

        public bool PodporujeProbihaNacitaniDatEvent { get { return true; } }

        public event ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent;

        public event ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent;

        private AvisGridStyle[] colorStyles;

        /// <summary>
        /// Slouží k barevnému zvýraznění konkrétního záznamu.
        /// </summary>
        public AvisGridStyle[] ColorStyles
        {
            get { return colorStyles; }
            set { colorStyles = value; }
        }

        /// <summary>
        /// Metoda slouží pro uložení defaultního pořadí v jakém se mají radit data v gridu. 
        /// </summary>
        /// <param name="columns">Pole s public názvy sloupců</param>
        /// <param name="order">Pole s definicí směru řazení ke každému sloupci</param>
        public void SetSortOrder(String[] columns, ColumnSortOrder[] order)
        {
            // Nothing happens unless both arrays are non-null, of equal length and sorting is
            // enabled. The columns are dataset names. The sort is applied by setSortOrder when the
            // next table is bound, and names missing from that table are skipped.
            if (columns != null && order != null && columns.Length == order.Length && this.SortEnabled)
            {
                this.userSortOrder = new List<SortDescription>();

                for (int i = 0; i < columns.Length; i++)
                    this.userSortOrder.Add(new SortDescription(columns[i], order[i] == ColumnSortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending));
            }
        }

        public void SetSeznamyProVyber(object[] definitions)
        {
        }

        public event SynchronizeDelegate SynchronizeEvent;

        private AvISynchronize objektProSynchronizaci;

        public AvISynchronize ObjektProSynchronizaci
        {
            get
            {
                return objektProSynchronizaci;
            }
            set
            {
                objektProSynchronizaci = value;
                // Changing the synchronization target stamps a row-change request. The new target
                // receives the current row after the same one-second wait as a user selection.
                inGrid_SelectedRowChanged(null, null);
            }
        }


        private bool existInArray(string[] pole, string co)
        {
            bool b = false;
            if (pole != null)
            {
                foreach (string s in pole)
                {
                    if (s == co)
                    {
                        b = true;
                        break;
                    }
                }
            }

            return b;
        }

        public void ColumnsCustomization()
        {
            itemSkryteSloupce_Click(null, null);
        }

        public void SetOnMouseClick(Action<object, System.Windows.Forms.MouseEventArgs> delegateClick)
        {
            // The delegate is kept as method plus target and called only from AbsDataGridC1_Click,
            // for the SSWC1CiselnikROGrid grid type on a released left button.
            this.methodClickDelegate = delegateClick.Method;
            this.methodClickTarget = delegateClick.Target;
        }

        MethodInfo methodKeyDownDelegate;
        object methodKeyDownTarget;

        public void OnKeyDown(Action<object, System.Windows.Forms.KeyEventArgs> keyDownDelegate)
        {
            // PreviewKeyDown builds a Windows Forms KeyEventArgs from the virtual-key code of the
            // WPF key only, so modifier state is not passed on.
            methodKeyDownDelegate = keyDownDelegate.Method;
            methodKeyDownTarget = keyDownDelegate.Target;
        }

        public object LocateObject(System.Drawing.Point point)
        {
            // The point is taken as grid coordinates. The result reports whether a data row was
            // hit and the header text of the hit column, or an empty string outside any column.
            System.Windows.Point wpfPoint = new System.Windows.Point(point.X, point.Y);
            HitTestInfo hit = inGrid.HitTest(wpfPoint);

            return new CYVETOGridHitInfo(hit.Row > -1, hit.Column > -1 ? inGrid.Columns[hit.Column].Header.ToString() : String.Empty);
        }

        public string FocusedColumnName { get; set; }

        public IDataSource ObjektProLoad
        {
            get
            {
                return objektProLoad;
            }
            set
            {
                // A new load object invalidates the unfiltered copy kept for the filter dialog and
                // the dialog itself. Both are recreated on the next zobrazFilter.
                objektProLoad_originalKopieProFilter = null;
                if (frmVyber != null)
                {
                    frmVyber.Dispose();
                    frmVyber = null;
                }
                objektProLoad = value;
            }
        }

        public DataTable GetDataTable()
        {
            return dataView != null ? dataView.Table : null;
        }

        public int CurrentRowNumber
        {
            get
            {
                return this.inGrid.SelectedIndex;
            }
            set { this.inGrid.SelectedIndex = value; }
        }

        /// <summary>
        /// Unlike GetCurrentDataRow, this returns the row behind the selected item even when the
        /// row is Deleted or Detached.
        /// </summary>
        public DataRow CurrentDataRow
        {
            get
            {
                return this.inGrid.SelectedItem == null ? null : ((DataRowView)this.inGrid.SelectedItem).Row;
            }
        }

        public void RefreshDataset()
        {
            RefreshDataset(false);
        }

        public void RefreshDataset(bool vzdyBezVlakna)
        {
            // On the threaded path refreshDataset runs on a Task, and any exception is shown on
            // the UI thread through the continuation that runs only on fault. refreshDataset does
            // its UI work through Dispatcher.Invoke, so it works from either thread.
            if (veVlakne && !vzdyBezVlakna)
            {
                Task refreshTask = new Task(refreshDataset);
                refreshTask.ContinueWith(t => this.Dispatcher.Invoke(new Action(() => CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(t.Exception.GetBaseException()))), TaskContinuationOptions.OnlyOnFaulted);
                refreshTask.Start();
            }
            else
            {
                refreshDataset();
            }
        }

        public void FilterData()
        {
            FilterData(false);
        }

        public void FilterData(bool vzdyBezVlakna)
        {
            // Reloads only when the dialog returned OK. A cancelled dialog, or a user type for
            // which zobrazFilter does not show it, leaves the data as it was.
            bool zobrazilSeFilter = this.zobrazFilter();
            if (zobrazilSeFilter)
                this.RefreshDataset(vzdyBezVlakna);
        }

        public DataTable GetSelectedRows()
        {
            DataTable dtResult = null;

            System.Collections.IList selectedRows = this.inGrid.SelectedItems;

            if (selectedRows != null && selectedRows.Count > 0)
            {
                DataRowView first = (DataRowView)selectedRows[0];

                // Clone copies only the schema, and ImportRow copies each selected row. The result
                // is independent of the grid. It is null when nothing is selected.
                dtResult = first.DataView.Table.Clone();

                foreach (DataRowView drv in selectedRows)
                {
                    dtResult.ImportRow(drv.Row);
                }
            }

            return dtResult;
        }

        public bool IsMultiSelect
        {
            get
            {
                return this.inGrid.SelectionMode == C1.WPF.FlexGrid.SelectionMode.RowRange;
            }
            set
            {
                this.inGrid.SelectionMode = value ? C1.WPF.FlexGrid.SelectionMode.RowRange : C1.WPF.FlexGrid.SelectionMode.CellRange;
            }
        }

        public bool ShowFiltrMenu
        {
            get
            {
                return false;
            }
        }

        public void Requery()
        {
            this.requery(false);
        }

        public void RefreshRow(string uid, bool vzdyBezVlakna = false)
        {
            // Snapshot, single-row reload and restore run in this order on the calling thread. The
            // restore brings back layout, sort and grouping after the row is imported, changed or
            // removed, and reselects the saved IDs.
            ulozNastaveniPredRefresh();

            this.refreshRow(uid);

            nahrajNastaveniPoRefresh();
        }

        private string uid;

        public string UID
        {
            get { return this.uid; }
            set { this.uid = value; }
        }

        public string IDIdentifier
        {
            get
            {
                return idIdentifier;
            }
            set
            {
                idIdentifier = value;
            }
        }

        private bool nevyvolavejSynchroEventy = false;
        public bool NevyvolavejSynchroEventy
        {
            get { return nevyvolavejSynchroEventy; }
            set { nevyvolavejSynchroEventy = value; }
        }

        public void OnSynchronize(string UID, DataRow dr)
        {
        }

        /// <summary>
        /// Runs at most once. It turns on timer-driven synchronization and selects by index 0,
        /// clamped to the grid, with a forced row-change event. It does nothing when the current
        /// row is Detached.
        /// </summary>
        public void FirstSynchronize()
        {
            if (!probehloFirstSynchronize)
            {
                if (this.CurrentDataRow == null || this.CurrentDataRow.RowState != DataRowState.Detached)
                {
                    this.NevyvolavejSynchroEventy = false;
                    oznacNejblizsiRadek(0, null, true);
                    this.probehloFirstSynchronize = true;
                }
            }
        }

        public bool ProbihaNacitaniDat { get { return probihaNacitaniDat; } }

        public void RequeryVeVlakne()
        {
            // Turns off the first-load filter dialog for this and every later requery before
            // loading on a Task.
            this.zobrazitFilterPriPrvnimNacteni = false;
            this.requery(true);
        }

        #endregion

        /// <summary>
        /// The time stamp lets the timer synchronize detail objects after a pause.
        /// CYVETOSelectedRowChange is raised at once, but only if the current row's ID differs from
        /// the last one reported.
        /// </summary>
        private void inGrid_SelectedRowChanged(object sender, EventArgs e)
        {
            try
            {
                this.posledniPozadavekNaRowChange = DateTime.Now;
                vyvolejRowChange(false);
            }
            catch (Exception ex)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }

        }

        private void AbsDataGridC1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.nastavPosledniKlikMysi(e);
        }

        DispatcherTimer timerProVyvolaniRowChange = null;

        public void ZapniTimerProSynchronizaci()
        {
            // Created at Render priority and started from the constructor. It keeps ticking until
            // CYVETODispose stops it and unhooks the handler.
            timerProVyvolaniRowChange = new DispatcherTimer(DispatcherPriority.Render);
            timerProVyvolaniRowChange.Interval = new TimeSpan(0, 0, 0, 0, 100);
            timerProVyvolaniRowChange.Tick += new EventHandler(timerProVyvolaniRowChange_Tick);
            timerProVyvolaniRowChange.Start();
        }

        private void timerProVyvolaniRowChange_Tick(object sender, EventArgs e)
        {
            vyvolejRowChangeEventKdyzCas();
        }


        private void vyvolejRowChangeEventKdyzCas()
        {
            // Nothing happens while synchronization is turned off or no request is pending.
            if (!NevyvolavejSynchroEventy && posledniPozadavekNaRowChange != DateTime.MinValue)
                vyvolejSynchronizaciDetailuApod();
        }

        private void vyvolejSynchronizaciDetailuApod()
        {
            // Debounce: each selection change resets the stamp, and the sync runs on the first
            // tick more than 1000 ms after the last change. A change at 0 ms followed by another
            // at 500 ms syncs on the first tick after 1500 ms.
            if ((DateTime.Now - posledniPozadavekNaRowChange).TotalMilliseconds > 1000)
            {
                // The stamp is cleared before the call, so one burst of changes leads to one
                // synchronization.
                posledniPozadavekNaRowChange = DateTime.MinValue;

                lock (this)
                {
                    DataRow dr = this.GetCurrentDataRow();
                    String uid = null;
                    if (dr != null)
                    {
                        // With no usable current row, both ObjektProSynchronizaci and
                        // SynchronizeEvent receive (null, null).
                        uid = dr[IDColumnName].ToString();
                    }
                    if (objektProSynchronizaci != null) objektProSynchronizaci.Synchronize(uid, dr);
                    if (SynchronizeEvent != null) SynchronizeEvent(uid, dr);
                }
            }

        }

        /// <summary>
        /// Only a change of row index counts. Moving between cells in the same row neither
        /// schedules a sync nor updates the "current/total" text.
        /// </summary>
        private void AbsDataGridC1_SelectionChanged(object sender, C1.WPF.FlexGrid.CellRangeEventArgs e)
        {
            if (e.Row != lastSelectedRowIndex)
            {
                lastSelectedRowIndex = e.Row;
                inGrid_SelectedRowChanged(null, null);
                txtPocetZaznamu.Text = this.getPocetRadkuInfo();
            }

            //abychom nikdy nedostali exceptions
            if (this.inGrid.SelectedItems.Count == 0) this.inGrid.Select(-1, -1);
        }

        private void ColumnHeaders_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // The header text is stored for vytahniNazevSloupce, which maps it to the dataset
            // name. A right-click that does not land on a header TextBlock suppresses the menu.
            if (e.OriginalSource is TextBlock)
                sloupecContextMenu = ((TextBlock)e.OriginalSource).Text;
            else
                e.Handled = true;
        }

        private void AbsDataGridC1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (methodKeyDownDelegate != null && methodKeyDownTarget != null)
            {
                System.Windows.Forms.KeyEventArgs forms = new System.Windows.Forms.KeyEventArgs((System.Windows.Forms.Keys)KeyInterop.VirtualKeyFromKey(e.Key));
                methodKeyDownDelegate.Invoke(methodKeyDownTarget, new object[] { this, forms });
            }

            // Return is marked handled after being passed to the key-down delegate, so Enter does
            // not reach the grid.
            if (e.Key == Key.Return)
                e.Handled = true;
        }



        #region Definice událostí pro provádění akcí při double clicku

        private void inGrid_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            string id = null;
            DataRow[] drRows = this.GetSelectedRowsSpojeneSGridem();
            // Reads the literal "id" column, not IDColumnName. When that column is missing or
            // nothing is selected, ItemClick receives null.
            if (drRows.Length > 0 && drRows[0].Table.Columns.Contains("id"))
                id = this.GetSelectedRowsSpojeneSGridem()[0]["id"].ToString();

            if (ItemForDoubleClick != null)
            {
                ItemForDoubleClick.ItemClick(id);
            }
        }

        #endregion

        private void AbsDataGridC1_Click(object sender, MouseButtonEventArgs e)
        {
            this.nastavPosledniKlikMysi(e);

            // Nothing is forwarded unless the grid type matches, the left button is released and a
            // delegate is registered. The position is rounded to whole pixels relative to this
            // control.
            if (typGridu == AbsDataGridC1Enum.SSWC1CiselnikROGrid &&
                e.LeftButton == MouseButtonState.Released
                && methodClickDelegate != null && methodClickTarget != null)
            {
                Point wpfPoint = e.GetPosition(this);

                System.Windows.Forms.MouseEventArgs forms =
                    new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, e.ClickCount,
                        (int)Math.Round(wpfPoint.X), (int)Math.Round(wpfPoint.Y), 0);

                methodClickDelegate.Invoke(methodClickTarget, new object[] { this, forms });
            }
        }

        private void ColumnHeaders_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            bool block = true;
            Point mousePos = Mouse.GetPosition(this.inGrid);

            IInputElement hit = inGrid.InputHitTest(mousePos);

            // The hovered TextBlock holds the header text, which is turned into a dataset name to
            // look up columnTooltips. In every other case the tooltip is cancelled by marking the
            // event handled.
            if (hit != null && hit is TextBlock && ceskyNazev_dataSetNazev != null
                    && ceskyNazev_dataSetNazev.ContainsKey(((TextBlock)hit).Text))
            {
                string headerText = ceskyNazev_dataSetNazev[((TextBlock)hit).Text];
                if (columnTooltips.ContainsKey(headerText))
                {
                    this.inGrid.ColumnHeaders.ToolTip = columnTooltips[headerText];
                    block = false;
                }
            }

            e.Handled = block;
        }

        private void Cells_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            bool block = true;
            Point mousePos = Mouse.GetPosition(this.inGrid);

            HitTestInfo htInfo = this.inGrid.HitTest(mousePos);

            IInputElement hit = inGrid.InputHitTest(mousePos);

            if (hit != null && hit is TextBlock)
            {
                TextBlock block_p = (TextBlock)hit;
                // A cell tooltip opens only when the text is wider than its column, meaning it is
                // shown cut off. The tooltip then shows the full text.
                if (block_p.ActualWidth > this.inGrid.Columns[htInfo.Column].ActualWidth)
                {
                    this.inGrid.Cells.ToolTip = block_p.Text;
                    block = false;
                }
            }

            e.Handled = block;
        }

        private void inGrid_LoadedRows(object sender, EventArgs e)
        {
            obarviRadky();
        }

        public bool NacitatImplicitniFiltr
        {
            get { return nacitatImplicitniFiltr; }
            set { nacitatImplicitniFiltr = value; }
        }

        /// <summary>
        /// Returns false only when the filter dialog was shown and not confirmed. Exceptions are
        /// reported to the user and the method returns true, so requery goes on loading. When
        /// NacitatImplicitniFiltr is set and FillDefaultFilterInto returns true, no dialog is
        /// shown. Otherwise the dialog opens if zobrazitFilterPriPrvnimNacteni is set and either
        /// the count check is off or PouzitFilter returns true for maxRecordCount.
        /// </summary>
        private bool zkontrolujPocetZazAZobrazFilter()
        {
            bool vyhledavaniProbehloSPlnymVysledkem = true;

            try
            {
                if (NacitatImplicitniFiltr)
                {
                    bool jeImplicitniFiltr = CYVETOFilterPanel.FillDefaultFilterInto(this.GuidForXML, this.ObjektProLoad);
                    if (!jeImplicitniFiltr)
                        if (zobrazitFilterPriPrvnimNacteni && (!zjistitPocetZaznamuPriPrvnimNacteni || CYVETOFilterPanel.PouzitFilter(this.ObjektProLoad, maxRecordCount)))
                            vyhledavaniProbehloSPlnymVysledkem = this.zobrazFilter();
                }
                else
                {
                    if (zobrazitFilterPriPrvnimNacteni && (!zjistitPocetZaznamuPriPrvnimNacteni || CYVETOFilterPanel.PouzitFilter(this.ObjektProLoad, maxRecordCount)))
                        vyhledavaniProbehloSPlnymVysledkem = this.zobrazFilter();
                }
            }
            catch (Exception ex)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }

            return vyhledavaniProbehloSPlnymVysledkem;
        }

        private bool zobrazFilter()
        {
            // The form and the copy of the load object are created on the first call and then
            // reused until ObjektProLoad is replaced or the control is disposed.
            if (frmVyber == null)
            {
                if (this.objektProLoad_originalKopieProFilter == null && this.ObjektProLoad != null)
                    objektProLoad_originalKopieProFilter = CYVETOFilterPanel.VytvorKopiiObjektuProLoad(this.ObjektProLoad);

                frmVyber = new CYVETOFilterForm();
                // The form is kept after closing and reused, so the user's conditions persist
                // between calls. CYVETODispose and a new ObjektProLoad release it.
                frmVyber.DisposeAfterCloseWindow = false;
                frmVyber.Init(CYVETOFilterPanel.FilterTypeEnum.SQL, this.GuidForXML, this.ColumnMappingDataSetNames,
                    this.ColumnMappingPublicNames, this.ColumnMappingTypes,
                    this.ObjectsForFilterTypeMapping, this.TypesForFilterTypeMapping,
                    this.SQLColumnMapping, this.ObjektProLoad, objektProLoad_originalKopieProFilter, this.maxRecordCount, null);
            }

            // For the two excluded user types the dialog is not shown and the result is false, so
            // FilterData and requery do not load.
            bool bylOdeslan = false;

            //InteRop má v tomhle ohledu asi problémy
            if (CYVETO.Sys.AvTrace.UserType != CYVETO.Sys.AvTrace.UserTypeEnum.InteRop
                && CYVETO.Sys.AvTrace.UserType != CYVETO.Sys.AvTrace.UserTypeEnum.WS)
                bylOdeslan = System.Windows.Forms.DialogResult.OK == frmVyber.ShowAsDialog();

            return bylOdeslan;
        }

        /// <summary>
        /// Overwrites the single snapshot. IDs are read only from BoundRow rows, so group header
        /// rows are skipped. In multi-select mode every selected row is saved and true marks the
        /// one at SelectedIndex. Dictionary.Add throws if two selected rows share an ID.
        /// </summary>
        private void ulozNastaveniPredRefresh()
        {
            this.nastaveniProRefresh.VynulujNastaveni();

            this.nastaveniProRefresh.ColumnLayout = this.inGrid.ColumnLayout;
            this.nastaveniProRefresh.FrozenColumns = this.inGrid.Columns.Frozen;

            if (this.sourceView != null)
            {
                if (this.sourceView.GroupDescriptions.Count > 0)
                {
                    foreach (PropertyGroupDescription pgd in this.sourceView.GroupDescriptions)
                    {
                        this.nastaveniProRefresh.GroupDescriptions.Add(new PropertyGroupDescription(pgd.PropertyName));
                    }
                }
                if (this.sourceView.SortDescriptions.Count > 0)
                {
                    foreach (SortDescription sd in this.sourceView.SortDescriptions)
                    {
                        this.nastaveniProRefresh.SortDescriptions.Add(new SortDescription(sd.PropertyName, sd.Direction));
                    }
                }
            }

            if (this.IsMultiSelect)
            {
                //uložím všechny označené řádky

                foreach (Row row in this.inGrid.Rows)
                {
                    if (row is BoundRow)
                    {
                        if (row.Selected)
                        {
                            DataRow dr = ((DataRowView)row.DataItem).Row;

                            this.nastaveniProRefresh.UIDs.Add(dr[IDColumnName].ToString(), this.inGrid.SelectedIndex == row.Index);
                        }
                    }
                }
            }
            else
            {
                //uložím jenom jeden řádek
                if (this.inGrid.SelectedIndex > -1)
                {
                    Row r = this.inGrid.Rows[this.inGrid.SelectedIndex];
                    if (r is BoundRow)
                    {
                        DataRow dr = ((DataRowView)r.DataItem).Row;
                        this.nastaveniProRefresh.UIDs.Add(dr[IDColumnName].ToString(), true);
                    }
                }
            }
        }

        /// <summary>
        /// When the settings have just been deleted, the flag is consumed and nothing is restored.
        /// Otherwise the layout XML and the frozen count are loaded, and grouping and sorting are
        /// replaced inside DeferRefresh so the view regroups and resorts once.
        /// </summary>
        private void nahrajNastaveniPoRefresh()
        {
            if (byloSmazanoNastaveni)
                byloSmazanoNastaveni = false;
            else
            {
                this.inGrid.LoadColumnLayout(System.Xml.XmlReader.Create(new System.IO.StringReader(this.nastaveniProRefresh.ColumnLayout)));
                this.inGrid.Columns.Frozen = this.nastaveniProRefresh.FrozenColumns;

                // Needs sourceView to be set, which holds after setDataTable.
                using (sourceView.DeferRefresh())
                {
                    this.sourceView.GroupDescriptions.Clear();

                    if (this.nastaveniProRefresh.GroupDescriptions.Count > 0)
                    {
                        foreach (PropertyGroupDescription pgd in this.nastaveniProRefresh.GroupDescriptions)
                        {
                            this.sourceView.GroupDescriptions.Add(new PropertyGroupDescription(pgd.PropertyName));
                        }
                    }

                    this.sourceView.SortDescriptions.Clear();

                    if (this.nastaveniProRefresh.SortDescriptions.Count > 0)
                    {
                        foreach (SortDescription sd in this.nastaveniProRefresh.SortDescriptions)
                        {
                            this.sourceView.SortDescriptions.Add(new SortDescription(sd.PropertyName, sd.Direction));
                        }
                    }

                    foreach (Column dgc in this.inGrid.Columns)
                    {
                        // Footer aggregates are reset on every column and then computed again from
                        // Sloupec_AgregacniFunkce.
                        dgc.GroupAggregate = Aggregate.None;
                    }

                    prepoctiAgregace();
                }

                // The entry marked true, the saved current row, is selected first with a row
                // change so it becomes current. The others are then added without a row change. An
                // ID no longer present falls back to index -1, which is clamped to row 0.
                if (this.nastaveniProRefresh.UIDs != null && this.nastaveniProRefresh.UIDs.Count > 0)
                {
                    //vyberu si jeden z nich - a vyvolám pro něho událost row changed
                    KeyValuePair<string, bool> u = this.nastaveniProRefresh.UIDs.First(u1 => u1.Value);
                    this.oznacNejblizsiRadek(-1, u.Key, true);

                    foreach (KeyValuePair<string, bool> kv in this.nastaveniProRefresh.UIDs)
                    {
                        if (kv.Value == false)
                            this.oznacNejblizsiRadek(-1, kv.Key, false);
                    }
                }
            }
        }

        private void vymazNastaveniProRefresh()
        {
            this.nastaveniProRefresh.VynulujNastaveni();
        }

        /// <summary>
        /// Reads seven keys stored by saveOptionToXML under "AbsDataGridTempSettings\" + uid and
        /// applies them in order: visibility and position, grouping, sorting, widths, frozen count,
        /// aggregates. It ends with a new snapshot, so the next reload keeps the layout just read.
        /// </summary>
        protected virtual void readOptionFromXML(string uid)
        {
            if (String.IsNullOrEmpty(uid)) return;

            this.GuidForXML = uid;

            string s_guidRefresh = "AbsDataGridTempSettings\\" + uid;

            string visColumns = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(s_guidRefresh + "\\ColumnsVisibleIndex");
            string groupCols = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(s_guidRefresh + "\\ColumnsGroupIndex");
            string sortCols = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(s_guidRefresh + "\\ColumnsSortIndex");
            string widthCols = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(s_guidRefresh + "\\ColumnsWidth");
            string groupOpen = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(s_guidRefresh + "\\GroupOpen");
            string frozenCols = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(s_guidRefresh + "\\FixedColumns");
            string summaryItem = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(s_guidRefresh + "\\SummaryItems");

            // Every column is hidden first only when both order and widths are stored. The width
            // step then shows exactly the columns with a positive saved width.
            if (!string.IsNullOrEmpty(visColumns) && !string.IsNullOrEmpty(widthCols))
            {
                //1. Skryji všechny sloupce jen pro správné pozicování
                foreach (Column dgc in this.inGrid.Columns)
                {
                    dgc.Visible = false;
                }
            }

            // Builds layout XML listing the stored names in stored order, skipping names that do
            // not match exactly one grid column. LoadColumnLayout then puts the listed columns in
            // that order.
            if (!string.IsNullOrEmpty(visColumns))
            {
                //2. Pozicování sloupců
                string sColumns = "<Columns>";
                string[] arrColumns = visColumns.Split('|');

                foreach (string colI in arrColumns)
                {
                    string nazev = colI.Split('=')[0];
                    int ind = int.Parse(colI.Split('=')[1]);

                    Func<Column, bool> locateColumn = dgc => dgc.ColumnName == nazev;

                    int c = inGrid.Columns.Count(locateColumn);
                    if (c == 1) sColumns += string.Format("<Column ColumnName=\"{0}\" />", nazev);
                }

                sColumns += "</Columns>";

                this.inGrid.LoadColumnLayout(System.Xml.XmlReader.Create(new System.IO.StringReader(sColumns)));
            }

            if (sourceView != null)
            {
                if (!string.IsNullOrEmpty(groupCols))
                {
                    // Each entry is "name=position", and the name is placed at its stored
                    // position. "B=1|A=0" gives groups A then B. Groups already on the view are
                    // not added again.
                    string[] arrGroupCols = groupCols.Split('|');
                    string[] arrGroups = new string[arrGroupCols.Length];
                    for (int i = 0; i < arrGroupCols.Length; i++)
                    {
                        string sGroup = arrGroupCols[i];

                        string[] casti = sGroup.Split('=');

                        int indexGrp = int.Parse(casti[1]);

                        arrGroups[indexGrp] = casti[0];
                    }

                    foreach (string groupDesc in arrGroups)
                    {
                        Func<System.ComponentModel.GroupDescription, bool> locateGroup
                            = g => ((PropertyGroupDescription)g).PropertyName == groupDesc;

                        if (this.sourceView.GroupDescriptions.Count(locateGroup) == 0)
                            this.sourceView.GroupDescriptions.Add(new PropertyGroupDescription(groupDesc));
                    }
                }

                if (!string.IsNullOrEmpty(sortCols))
                {
                    // Each entry is "name=direction,priority", where direction "-1" means
                    // ascending and anything else descending. "Name=-1,0|Date=0,1" gives Name
                    // ascending first, then Date descending. Sorts already on the view are kept
                    // and not duplicated.
                    string[] arrSortCols = sortCols.Split('|');
                    KeyValuePair<string, ListSortDirection>[] arrSorts = new KeyValuePair<string, ListSortDirection>[arrSortCols.Length];

                    for (int i = 0; i < arrSortCols.Length; i++)
                    {
                        string sSort = arrSortCols[i];

                        string[] casti = sSort.Split('=');

                        string name = casti[0];
                        string[] smerAPoradi = casti[1].Split(',');
                        ListSortDirection dir = smerAPoradi[0] == "-1" ? ListSortDirection.Ascending : ListSortDirection.Descending;
                        int index = int.Parse(smerAPoradi[1]);

                        arrSorts[index] = new KeyValuePair<string, ListSortDirection>(name, dir);
                    }

                    foreach (KeyValuePair<string, ListSortDirection> s in arrSorts)
                    {
                        Func<SortDescription, bool> locateSort = sd => sd.PropertyName == s.Key;

                        if (this.sourceView.SortDescriptions.Count(locateSort) == 0)
                            sourceView.SortDescriptions.Add(new SortDescription(s.Key, s.Value));
                    }
                }
            }

            // Widths are parsed with the current culture, matching how saveOptionToXML formatted
            // them. A positive width also makes the column visible again.
            if (!string.IsNullOrEmpty(widthCols))
            {
                string[] arrWidtchCols = widthCols.Split('|');

                foreach (string sWidth in arrWidtchCols)
                {
                    string nazev = sWidth.Split('=')[0];
                    double sirka = double.Parse(sWidth.Split('=')[1]);

                    Func<Column, bool> locateColumn = dgc => dgc.ColumnName == nazev;

                    int c = inGrid.Columns.Count(locateColumn);
                    if (c == 1)
                    {
                        Column column = inGrid.Columns.First(locateColumn);
                        if (sirka > 0)
                        {
                            column.Visible = true;
                            column.Width = new GridLength(sirka);
                        }
                    }
                }
            }


            // The frozen column count is stored as a plain integer.
            if (!string.IsNullOrEmpty(frozenCols))
            {
                int frozenColsI = int.Parse(frozenCols);

                this.inGrid.Columns.Frozen = frozenColsI;
            }

            // Each entry is "column=SummaryType name". Entries are added only for existing columns
            // that have no aggregate yet, so aggregates already set keep their function.
            if (!string.IsNullOrEmpty(summaryItem))
            {
                string[] arrSumm = summaryItem.Split('|');

                foreach (string item in arrSumm)
                {
                    string[] split = item.Split('=');

                    string nazevSloupce = split[0];
                    SummaryType st = (SummaryType)Enum.Parse(typeof(SummaryType), split[1]);

                    Func<Column, bool> locateColumn = dgc => dgc.ColumnName == nazevSloupce;

                    int c = inGrid.Columns.Count(locateColumn);
                    if (c == 1)
                    {
                        if (!this.Sloupec_AgregacniFunkce.ContainsKey(nazevSloupce))
                        {
                            this.Sloupec_AgregacniFunkce.Add(nazevSloupce, st);
                        }
                    }
                }
            }

            // Takes the snapshot of the layout just applied, so a following refreshDataset or
            // RefreshRow restores this state.
            ulozNastaveniPredRefresh();
        }

        /// <summary>
        /// Only visible columns are written, in grid order. Visible name Name at index 0 with width
        /// 120 and Date at index 2 with width 80.5 give "Name=0|Date=2" and "Name=120|Date=80.5".
        /// Widths are written with the current culture. GroupOpen is always written empty.
        /// </summary>
        protected virtual void saveOptionToXML(string uid)
        {
            if (String.IsNullOrEmpty(uid)) return;

            this.GuidForXML = uid;

            string s_guidRefresh = "AbsDataGridTempSettings\\" + uid;

            string columnsVisibleIndex = "";
            string columnsGroupIndex = "";
            string columnsSortIndex = "";
            string columnsWidth = "", summaryItems = "", fixedColumns = "";

            // The width list reuses the separator chosen for the index list, because both grow
            // column by column together.
            foreach (Column dgc in this.inGrid.Columns)
            {
                if (dgc.Visible)
                {
                    string nazev = dgc.ColumnName;

                    string oddelovac = !string.IsNullOrEmpty(columnsVisibleIndex) ? "|" : "";
                    columnsVisibleIndex += string.Format("{0}{1}={2}", oddelovac, nazev, dgc.Index);

                    columnsWidth += string.Format("{0}{1}={2}", oddelovac, nazev, dgc.ActualWidth);

                    string oddelovacAgregace = !string.IsNullOrEmpty(summaryItems) ? "|" : "";
                    if (this.Sloupec_AgregacniFunkce.ContainsKey(nazev))
                        summaryItems += oddelovacAgregace + nazev + "=" + Sloupec_AgregacniFunkce[nazev].ToString();
                }
            }

            fixedColumns = this.inGrid.Columns.Frozen.ToString();


            if (this.sourceView != null)
            {
                for (int i = 0; i < this.sourceView.GroupDescriptions.Count; i++)
                {
                    PropertyGroupDescription pgd = (PropertyGroupDescription)this.sourceView.GroupDescriptions[i];

                    string oddelovac = !string.IsNullOrEmpty(columnsGroupIndex) ? "|" : "";
                    columnsGroupIndex += string.Format("{0}{1}={2}", oddelovac, pgd.PropertyName, i);
                }

                for (int i = 0; i < this.sourceView.SortDescriptions.Count; i++)
                {
                    SortDescription sd = this.sourceView.SortDescriptions[i];

                    string oddelovac = !string.IsNullOrEmpty(columnsSortIndex)? "|":"";

                    // Direction is written as "-1" for ascending and "0" for descending, followed
                    // by the sort priority, matching what readOptionFromXML parses.
                    columnsSortIndex += string.Format("{0}{1}={2},{3}", oddelovac, sd.PropertyName, sd.Direction == ListSortDirection.Ascending ? "-1" : "0", i);
                }
            }

            CYVETOFramework.TransparentProxy.PoleProSetProperty pole = new CYVETOFramework.TransparentProxy.PoleProSetProperty();
            pole.PridejDoPoleProSetProperty(s_guidRefresh + "\\ColumnsVisibleIndex", columnsVisibleIndex);
            pole.PridejDoPoleProSetProperty(s_guidRefresh + "\\ColumnsGroupIndex", columnsGroupIndex);
            pole.PridejDoPoleProSetProperty(s_guidRefresh + "\\ColumnsSortIndex", columnsSortIndex);
            pole.PridejDoPoleProSetProperty(s_guidRefresh + "\\ColumnsWidth", columnsWidth);
            pole.PridejDoPoleProSetProperty(s_guidRefresh + "\\GroupOpen", "");
            pole.PridejDoPoleProSetProperty(s_guidRefresh + "\\FixedColumns", fixedColumns);
            pole.PridejDoPoleProSetProperty(s_guidRefresh + "\\SummaryItems", summaryItems);

            object[] poleProSave = pole.VratPoleProSetProperty();

            // All seven keys are written in one SetProperty call with parallel arrays of key names
            // and values.
            CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty((string[])poleProSave[0], (string[])poleProSave[1]);

            // Leaves the refresh snapshot empty. refreshDataset and RefreshRow fill it again
            // before they replace the source.
            vymazNastaveniProRefresh();
        }

        #region Metody pro práci s kliknutím myši a klávesnicí

        /// <summary>
        /// Metoda pro uložení pozice posledního kliknutí, které je následně použito pro identifikaci kliknutí pravého tlačítka myši.
        /// </summary>
        private void nastavPosledniKlikMysi(MouseButtonEventArgs e)
        {
            // The hit test is kept, and it picks the column for type-to-search.
            this.lastHitTestInfo = this.inGrid.HitTest(e);

            // Type-to-search is on for a read-only grid, for a click outside any panel, or for a
            // read-only column. A click outside any column searches column 0. On an editable cell
            // it is turned off, so typed text goes to the editor.
            if (this.inGrid.IsReadOnly
                || this.lastHitTestInfo.Panel == null
                || this.lastHitTestInfo.Panel.Columns[lastHitTestInfo.Column].IsReadOnly)
                this.columnIndexProVyhledavani = (lastHitTestInfo.Column > -1 ? lastHitTestInfo.Column : 0);
            else
                this.columnIndexProVyhledavani = -1;

            this.vyhledavaciRetezec = String.Empty;

            if (this.posledniTextBlock != null) posledniTextBlock.TextEffects.Clear();

            // In single-select mode a right-click on a cell selects it first, so the actions that
            // follow apply to the clicked row.
            if (e.RightButton == MouseButtonState.Pressed && lastHitTestInfo.Row > -1 && lastHitTestInfo.Column > -1)
            {
                if (!IsMultiSelect)
                    this.inGrid.Select(lastHitTestInfo.Row, lastHitTestInfo.Column);
            }

        }

        /// <summary>
        /// Metoda pro nalezení TextBlocku pro zvýraznění vyhledávaného textu.
        /// </summary>
        /// <param name="rowIndex">Index řádku, kde se nachází TextBlock</param>
        /// <param name="columnIndex">Index sloupce, kde se nachází TextBlock</param>
        /// <returns></returns>
        private TextBlock najdiTextBlockPodleIndexu(int rowIndex, int columnIndex)
        {
            // Expects the cell element to be a Border whose child is a TextBlock. Any other cell
            // template throws InvalidCastException here.
            Border b = (Border)this.inGrid.Cells.GetCellElement(new C1.WPF.FlexGrid.CellRange(rowIndex, columnIndex));

            return (TextBlock)b.Child;
        }

        /// <summary>
        /// Metoda pro zvýraznění vyhledávaného textu v TextBlocku.
        /// </summary>
        /// <param name="textBlock">TextBlock, který chceme zvýraznit.</param>
        /// <param name="text">Text, který má být označen za vyhledávaný</param>
        private void zvyrazniVyhledavanyText(TextBlock textBlock, string text)
        {
            if (this.posledniTextBlock != null)
            {
                this.posledniTextBlock.TextEffects.Clear();
            }
            this.posledniTextBlock = textBlock;
            // Only one highlight exists at a time. The effect starts at character 0 and covers the
            // length of the search string, matching the prefix that the search compares.
            textBlock.TextEffects.Add(new TextEffect() { Foreground = Brushes.Red, PositionCount = text.Length });
        }

        /// <summary>
        /// Zachytávání stisknutí klávesy a následná postupná izolace řádků odpovídajících vyhledávanému výrazu.
        /// </summary>
        /// <param name="sender">Je to grid</param>
        /// <param name="e">Předaný argument</param>
        private void AbsDataGridC1_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Type-to-search keeps the typed characters and a backspace removes the last one. The
            // first row whose value in the search column starts with the string, ignoring case, is
            // selected. If no row matches, the character just typed is dropped again. With values
            // "Apple", "Nora", "Note", typing "n","o","x" selects "Nora" and leaves the string
            // "no".
            if (this.columnIndexProVyhledavani > -1)
            {
                if (e.Text.Length == 1 && e.Text != "\b")
                    this.vyhledavaciRetezec += e.Text;

                if (e.Text == "\b")
                    if (this.vyhledavaciRetezec.Length > 0)
                        this.vyhledavaciRetezec = this.vyhledavaciRetezec.Substring(0,
                            this.vyhledavaciRetezec.Length - 1);

                // Compares the cell's ToString in lower case. An empty string matches every row,
                // so a backspace down to nothing selects the first row.
                Func<Row, bool> locate = r => r[columnIndexProVyhledavani].ToString().ToLower().StartsWith(vyhledavaciRetezec.ToLower());
                List<Row> vyhledaneRadky = this.inGrid.Rows.Where(locate).ToList();

                if (vyhledaneRadky.Count > 0)
                {
                    int n = vyhledaneRadky.Min(r => r.Index);

                    this.inGrid.Select(n, 0, true);
                    // The cell is redrawn and the layout updated before searching for its
                    // TextBlock, so the highlight goes on the element that is currently shown.
                    this.inGrid.Invalidate(new CellRange(n, columnIndexProVyhledavani));
                    this.UpdateLayout();

                    zvyrazniVyhledavanyText(
                        najdiTextBlockPodleIndexu(n, columnIndexProVyhledavani),
                        vyhledavaciRetezec);
                }
                else if (vyhledavaciRetezec.Length > 0)
                {
                    vyhledavaciRetezec = vyhledavaciRetezec.Remove(vyhledavaciRetezec.Length - 1);
                }
            }

            // For the SSWC1RWGrid type the input goes on to the grid, so cells can be edited. For
            // any other type it stops here.
            if (!(this is Custom.SSWC1RWGrid)) e.Handled = true;
        }

        #endregion

        #region ContextMenu pro hlavičku

        /// <summary>
        /// Built once per UpdateLayoutI. Items depend on SortEnabled, GroupingEnabled and typGridu
        /// at that moment, so later changes to those settings show in the menu only after the
        /// columns are built again.
        /// </summary>
        protected ContextMenu getContextMenuForHeader()
        {
            CYVETOContextMenu contextMenu = new CYVETOContextMenu();

            if (SortEnabled)
            {
                CYVETOMenuItem sp1 = new CYVETOMenuItem("Řadit vzestupně");
                sp1.Click += new EventHandler(itemSortAsc_Click);
                contextMenu.Items.Add(sp1);

                CYVETOMenuItem sp2 = new CYVETOMenuItem("Řadit sestupně");
                sp2.Click += new EventHandler(itemSortDesc_Click);
                contextMenu.Items.Add(sp2);

                CYVETOMenuItem sp3 = new CYVETOMenuItem("Zrušit řazení");
                sp3.Click += new EventHandler(itemUnSort_Click);
                contextMenu.Items.Add(sp3);
            }

            if (this.typGridu != AbsDataGridC1Enum.SSWC1ROGridLight)
            {
                contextMenu.Items.Add(new CYVETOSeparator());


                CYVETOMenuItem sp4 = new CYVETOMenuItem("Skrýt sloupec");
                sp4.Click += new EventHandler(itemSkrytSloupec_Click);
                contextMenu.Items.Add(sp4);

                CYVETOMenuItem sp11 = new CYVETOMenuItem("Zobrazit sloupce");
                sp11.Click += new EventHandler(itemSkryteSloupce_Click);
                contextMenu.Items.Add(sp11);

                contextMenu.Items.Add(new CYVETOSeparator());


                CYVETOMenuItem sp13 = new CYVETOMenuItem("Ukotvit sloupec");
                sp13.Click += new EventHandler(itemUkotvit_Click);
                contextMenu.Items.Add(sp13);


                contextMenu.Items.Add(new CYVETOSeparator());

                CYVETOMenuItem sp15 = new CYVETOMenuItem("Upravit šířku sloupce");
                sp15.Click += new EventHandler(itemColumnWidth_Click);
                contextMenu.Items.Add(sp15);

                CYVETOMenuItem sp16 = new CYVETOMenuItem("Upravit šířky všech sloupců");
                sp16.Click += new EventHandler(itemColumnsWidth_Click);
                contextMenu.Items.Add(sp16);
            }

            if (this.GroupingEnabled
                && (typGridu == AbsDataGridC1Enum.SSWC1GridUprava || typGridu == AbsDataGridC1Enum.SSWC1ROGridAgenda))
            {
                contextMenu.Items.Add(new CYVETOSeparator());

                CYVETOMenuItem sp5 = new CYVETOMenuItem("Seskupit podle sloupce");
                sp5.Click += new EventHandler(itemGroup_Click);
                contextMenu.Items.Add(sp5);

                CYVETOMenuItem sp6 = new CYVETOMenuItem("Zrušit seskupení podle sloupce");
                sp6.Click += new EventHandler(itemUnGroup_Click);
                contextMenu.Items.Add(sp6);
            }

            if (this.typGridu == AbsDataGridC1Enum.SSWC1ROGridAgenda)
            {
                CYVETOMenuItem sp7 = new CYVETOMenuItem("Agregační funkce");
                contextMenu.Items.Add(sp7);

                CYVETOMenuItem sp8 = new CYVETOMenuItem("Minimum");
                sp8.Click += new EventHandler(itemMinmum_Click);
                sp7.Items.Add(sp8);

                CYVETOMenuItem sp9 = new CYVETOMenuItem("Maximum");
                sp9.Click += new EventHandler(itemMaximum_Click);
                sp7.Items.Add(sp9);

                CYVETOMenuItem sp10 = new CYVETOMenuItem("Průměr");
                sp10.Click += new EventHandler(itemPrumer_Click);
                sp7.Items.Add(sp10);

                CYVETOMenuItem sp12 = new CYVETOMenuItem("Suma");
                sp12.Click += new EventHandler(itemSuma_Click);
                sp7.Items.Add(sp12);

                CYVETOMenuItem sp12b = new CYVETOMenuItem("Suma absolutních hodnot");
                sp12b.Click += new EventHandler(itemSumaAbs_Click);
                sp7.Items.Add(sp12b);

                CYVETOMenuItem sp14 = new CYVETOMenuItem("Počet");
                sp14.Click += new EventHandler(itemPocet_Click);
                sp7.Items.Add(sp14);

                CYVETOMenuItem sp17 = new CYVETOMenuItem("Odstranit agregační funkci");
                sp17.Click += new EventHandler(itemZrusAgregaci_Click);
                sp7.Items.Add(sp17);
            }

            return contextMenu;
        }

        /// <summary>
        /// Opens a modal window with one CheckBox per grid column. Each box carries the column
        /// index in Tag, and the OK button carries the checkbox grid in Tag so its handler can read
        /// the choices.
        /// </summary>
        private void itemSkryteSloupce_Click(object sender, EventArgs e)
        {
            CYVETOWindow sw_aboutWindow = new CYVETOWindow();
            sw_aboutWindow.Title = "Zobrazit sloupce";
            sw_aboutWindow.Width = 300;
            sw_aboutWindow.Height = 200;
            sw_aboutWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            DockPanel dp = new DockPanel();
            sw_aboutWindow.Content = dp;
            dp.LastChildFill = true;


            Grid g = new Grid();
            g.ColumnDefinitions.Add(new ColumnDefinition());
            g.ColumnDefinitions.Add(new ColumnDefinition());

            DockPanel.SetDock(g, Dock.Bottom);
            dp.Children.Add(g);

           
                Button b1 = new Button();
                b1.Content = "Zavřít";
                b1.Click += new RoutedEventHandler(skryteSloupceCancel_Click);
                Grid.SetColumn(b1, 1);
                g.Children.Add(b1);

                Button b2 = new Button();
                b2.Content = "OK";
                b2.Click += new RoutedEventHandler(skryteSloupceOK_Click);
                Grid.SetColumn(b2, 0);
                g.Children.Add(b2);
           

            Border border_vyber = new Border();
            border_vyber.BorderBrush = Brushes.Black;
            border_vyber.BorderThickness = new Thickness(1);

            dp.Children.Add(border_vyber);
            ScrollViewer sv = new ScrollViewer();
            border_vyber.Child = sv;

            Grid g2 = new Grid();
            sv.Content = g2;

            b2.Tag = g2;

            g2.ColumnDefinitions.Add(new ColumnDefinition());

            for (int i = 0; i < inGrid.Columns.Count; i++)
            {
                g2.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(0, GridUnitType.Auto) });
                CheckBox r = new CheckBox();
                r.Tag = i;
                r.IsChecked = inGrid.Columns[i].Visible;
                r.Content = inGrid.Columns[i].Header;

                Grid.SetRow(r, i);

                g2.Children.Add(r);
            }

            sw_aboutWindow.Topmost = true;
            sw_aboutWindow.ShowDialog();
        }


        private void skryteSloupceOK_Click(object sender, RoutedEventArgs e)
        {
            Button butt = (Button)sender;
            Grid g = (Grid)butt.Tag;

            List<int> ints = new List<int>();
            foreach (UIElement ui in g.Children)
            {
                if (ui is CheckBox)
                {
                    CheckBox cb = (CheckBox)ui;

                    if (cb.IsChecked.Value)
                        inGrid.Columns[(int)cb.Tag].Visible = true;
                    else
                        ints.Add((int)cb.Tag);
                }
            }

            //na-reverzuju je, kvůli přemisťování na konec sloupců
            foreach (int i in ints.OrderByDescending<int, int>(x => x))
            {
                // Unchecked columns are hidden from the highest index down, because hiding moves a
                // column to the end. Hiding 1 and 3 in rising order would move column 1 first and
                // make the old column 3 become index 2.
                zneviditelniSloupec(ceskyNazev_dataSetNazev[inGrid.Columns[i].Header.ToString()]);
            }

            CYVETOWindow sw = TreeHelper.TryFindParent<CYVETOWindow>(butt);
            sw.Close();
        }

        private void skryteSloupceCancel_Click(object sender, RoutedEventArgs e)
        {
            Button butt = (Button)sender;
            CYVETOWindow sw = TreeHelper.TryFindParent<CYVETOWindow>(butt);
            sw.Close();
        }

        private void itemSkrytSloupec_Click(object sender, EventArgs e)
        {
            zneviditelniSloupec(vytahniNazevSloupce());
        }

        /// <summary>
        /// The order of steps matters. The frozen count shrinks if the column was inside the frozen
        /// area (frozen 3 and index 1 give 2). The column then moves to the end, loses its sort,
        /// grouping and aggregate, and is hidden. The name must be a dataset column name.
        /// </summary>
        private void zneviditelniSloupec(string nazevSloupce)
        {
            C1.WPF.FlexGrid.Column sloupec = this.inGrid.Columns[nazevSloupce];

            if (this.inGrid.Columns.Frozen > sloupec.Index)
                this.inGrid.Columns.Frozen = this.inGrid.Columns.Frozen - 1;

            this.presunSloupecNaPozici(sloupec.Index, inGrid.Columns.Count);

            this.zrusRazeniPodleSloupce(nazevSloupce);
            this.zrusGrupovaniPodleSloupce(nazevSloupce);
            this.zrusAgregaciProSloupec(nazevSloupce);
            sloupec.Visible = false;
            this.inGrid.UpdateLayout();
        }

        /// <summary>
        /// Toggles whether a column is frozen. A frozen column moves to the end of the frozen block
        /// and the count drops by one. Any other column is placed into a newly added last frozen
        /// slot. With Frozen=2, the column at index 5 becomes index 2 and Frozen becomes 3.
        /// </summary>
        private void itemUkotvit_Click(object sender, EventArgs e)
        {
            if (inGrid.Columns.Frozen < 0)
                inGrid.Columns.Frozen = 0;

            int pos = inGrid.Columns[vytahniNazevSloupce()].Index;
            if (inGrid.Columns.Frozen > pos)
            {
                presunSloupecNaPozici(pos, inGrid.Columns.Frozen);

                inGrid.Columns.Frozen = inGrid.Columns.Frozen - 1;
            }
            else
            {
                inGrid.Columns.Frozen = inGrid.Columns.Frozen + 1;

                presunSloupecNaPozici(pos, inGrid.Columns.Frozen - 1);

            }
        }



        /// <summary>
        /// Writes a layout XML of column names in the new order. Columns before novaPozice keep
        /// their order without the moved one, then the moved column follows, then the rest. Moving
        /// B from 1 to 3 in A,B,C,D gives A,C,B,D. Moving to Columns.Count puts the column last.
        /// </summary>
        private void presunSloupecNaPozici(int aktualniPozice, int novaPozice)
        {
            string sColumns = "<Columns>";
            for (int i = 0; i < novaPozice; i++)
            {
                if (i != aktualniPozice)
                {
                    sColumns += string.Format("<Column ColumnName=\"{0}\" />", inGrid.Columns[i].ColumnName);
                }
            }

            sColumns += string.Format("<Column ColumnName=\"{0}\" />", inGrid.Columns[aktualniPozice].ColumnName);

            for (int i = novaPozice; i < inGrid.Columns.Count; i++)
            {
                if (i != aktualniPozice)
                {
                    sColumns += string.Format("<Column ColumnName=\"{0}\" />", inGrid.Columns[i].ColumnName);
                }
            }

            sColumns += "</Columns>";

            this.inGrid.LoadColumnLayout(System.Xml.XmlReader.Create(new System.IO.StringReader(sColumns)));
            this.inGrid.UpdateLayout();
        }

        private void itemColumnsWidth_Click(object sender, EventArgs e)
        {
            this.UpravSloupce();
        }

        private void itemColumnWidth_Click(object sender, EventArgs e)
        {
            this.inGrid.AutoSizeColumn(inGrid.Columns[vytahniNazevSloupce()].Index);
        }

        private void zobrazAgregaceProCelyGrid(bool zobrazit = true)
        {
            // At most one footer row exists. It is removed, and a new one is added only when at
            // least one aggregate is defined.
            if (this.inGrid.ColumnFooters.Rows.Count == 1)
                this.inGrid.ColumnFooters.Rows.RemoveAt(0);

            if (zobrazit && this.Sloupec_AgregacniFunkce.Count > 0)
            {
                this.inGrid.ColumnFooters.Rows.Add(new GroupRow());
            }
        }

        private void itemPocet_Click(object sender, EventArgs e)
        {
            nastavAgregacniFunkci(vytahniNazevSloupce(), SummaryType.Count);
        }

        private void itemSuma_Click(object sender, EventArgs e)
        {
            nastavAgregacniFunkci(vytahniNazevSloupce(), SummaryType.Sum);
        }

        private void itemSumaAbs_Click(object sender, EventArgs e)
        {
            nastavAgregacniFunkci(vytahniNazevSloupce(), SummaryType.SumAbs);
        }

        private void itemPrumer_Click(object sender, EventArgs e)
        {
            nastavAgregacniFunkci(vytahniNazevSloupce(), SummaryType.Average);
        }

        private void itemMaximum_Click(object sender, EventArgs e)
        {
            nastavAgregacniFunkci(vytahniNazevSloupce(), SummaryType.Max);
        }

        private void itemMinmum_Click(object sender, EventArgs e)
        {
            nastavAgregacniFunkci(vytahniNazevSloupce(), SummaryType.Min);
        }

        private void itemZrusAgregaci_Click(object sender, EventArgs e)
        {
            zrusAgregaciProSloupec(vytahniNazevSloupce());
        }

        /// <summary>
        /// The footer row is removed, and prepoctiAgregace adds it back only if other aggregates
        /// remain.
        /// </summary>
        private void zrusAgregaciProSloupec(string nazevSloupce)
        {
            this.Sloupec_AgregacniFunkce.Remove(nazevSloupce);

            zobrazAgregaceProCelyGrid(false);

            prepoctiAgregace();
        }

        private void itemUnSort_Click(object sender, EventArgs e)
        {
            odstranRazeni();
        }

        private string odstranRazeni()
        {
            string nazevSloupce = vytahniNazevSloupce();

            return zrusRazeniPodleSloupce(nazevSloupce);
        }

        private string zrusRazeniPodleSloupce(string nazevSloupce)
        {
            // Removes the sort only when exactly one description uses this column. The name is
            // returned so the sort menu items can add a new description for it.
            if (sourceView.SortDescriptions.Count(s => s.PropertyName == nazevSloupce) == 1)
            {
                SortDescription sd = sourceView.SortDescriptions.First(s => s.PropertyName == nazevSloupce);
                using (sourceView.DeferRefresh())
                {
                    sourceView.SortDescriptions.Remove(sd);
                }
            }

            return nazevSloupce;
        }

        private void itemSortAsc_Click(object sender, EventArgs e)
        {
            // odstranRazeni reads the header name only once, because vytahniNazevSloupce clears
            // it. Any existing sort on the column is removed, and the new one is added last, as
            // the lowest priority.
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
            // A column is grouped only once, and the footer and group aggregates are then computed
            // again.
            if (sourceView.GroupDescriptions.Count(g => ((PropertyGroupDescription)g).PropertyName == nazevSloupce) == 0)
            {
                using (sourceView.DeferRefresh())
                {
                    sourceView.GroupDescriptions.Add(new PropertyGroupDescription(nazevSloupce));
                }

                prepoctiAgregace();
            }
        }

        private void itemUnGroup_Click(object sender, EventArgs e)
        {
            string nazevSloupce = vytahniNazevSloupce();

            zrusGrupovaniPodleSloupce(nazevSloupce);
        }

        private void zrusGrupovaniPodleSloupce(string nazevSloupce)
        {
            if (sourceView.GroupDescriptions.Count(g => ((PropertyGroupDescription)g).PropertyName == nazevSloupce) == 1)
            {
                PropertyGroupDescription pgd = (PropertyGroupDescription)sourceView.GroupDescriptions.First(g => ((PropertyGroupDescription)g).PropertyName == nazevSloupce);
                using (sourceView.DeferRefresh())
                {
                    sourceView.GroupDescriptions.Remove(pgd);
                }

                prepoctiAgregace();
            }
        }

        /// <summary>
        /// Vytáhne název sloupečku ze slova v sloupecContextMenu => je resetováno
        /// </summary>
        /// <returns></returns>
        private string vytahniNazevSloupce()
        {
            // The stored header text is used up. A second call in the same action looks up an
            // empty key and throws KeyNotFoundException.
            string nazevSloupce = ceskyNazev_dataSetNazev[this.sloupecContextMenu];

            this.sloupecContextMenu = String.Empty;


            return nazevSloupce;
        }

        #endregion

        #region Definice sestavy sloupců agregační funkce ve sloupcích 

        private void setDataTable(DataTable sourceTable, bool createColumns)
        {
            vyhledavaciRetezec = String.Empty;
            // The view has to exist before UpdateLayoutI, which reads the table through dataView.
            // The order is: view, optional columns, binding, pending sort, aggregates.
            sourceView = CollectionViewSource.GetDefaultView(sourceTable);

            if (createColumns)
            {
                UpdateLayoutI();
            }

            inGrid.ItemsSource = sourceView;
            setSortOrder();
            prepoctiAgregace();
        }

        protected Column vytvorSloupecPodleZdroje(string dataSetName, string columnName, DataTable zdroj)
        {
            Column dgc = new Column();

            //ValueConverter
            CYVETOValueConverter svc = CYVETOValueConverter.VratInstanci<CYVETOStringValueConverter>();

            // The converter depends on the column type. DateTime gets a date-only or date-time
            // converter depending on LongDateTimeColumns, decimal gets the decimal converter with
            // the per-column decimal places when set, and any other type keeps the string
            // converter.
            if (zdroj.Columns[dataSetName].DataType == typeof(DateTime))
            {
                if (!existInArray(LongDateTimeColumns, dataSetName))
                    svc = CYVETOValueConverter.VratInstanci<CYVETODateValueConverter>();
                else
                    svc = CYVETOValueConverter.VratInstanci<CYVETODateTimeValueConverter>();
            }

            if (zdroj.Columns[dataSetName].DataType == typeof(decimal))
            {
                svc = CYVETOValueConverter.VratInstanci<CYVETODecimalValueConverter>();

                if (SloupceSeZmenenymPoctemDesetinnychMist.ContainsKey(dataSetName))
                {
                    svc = CYVETOValueConverter.VratInstanci<CYVETODecimalValueConverter>(SloupceSeZmenenymPoctemDesetinnychMist[dataSetName]);
                }
            }

            dgc.Header = columnName;
            Binding b = new Binding(dataSetName);
            // Edited values are written back to the DataRow when the cell editor loses focus.
            b.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
            dgc.Binding = b;
            dgc.ColumnName = dataSetName;
            dgc.ValueConverter = svc;

            return dgc;
        }

        private void columnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            // Lengths are checked before any state changes, so a failed call leaves the previous
            // mapping in place. Both name dictionaries are then cleared and filled again.
            int delkaColumnMapping = dataSetNames.Length;

            if (delkaColumnMapping != publicNames.Length)
            {
                throw new Exception("Počet definovaných sloupců v datasetu musí být stejný jako počet jejich popisků");
            }

            if (guidsProPravo != null && delkaColumnMapping != guidsProPravo.Length)
                throw new Exception("Každý sloupec v datasetu musí mít definovaná práva");

            ceskyNazev_dataSetNazev.Clear();
            dataSetNazev_ceskyNazev.Clear();
            cm_dataSetNames = dataSetNames;
            cm_publicNames = publicNames;
            cm_guidsProPravo = guidsProPravo;
            naplnCeskeNazvy(dataSetNames, publicNames, guidsProPravo);
        }

        #endregion

        private void setSortOrder()
        {
            // Runs only when a pending SortEnabled request exists. The view's current sort is
            // replaced inside DeferRefresh, and the request is cleared even when some of its
            // columns were missing.
            if (this.sourceView != null
                && this.userSortOrder != null && this.userSortOrder.Count > 0)
            {
                using (sourceView.DeferRefresh())
                {
                    this.sourceView.SortDescriptions.Clear();
                    foreach (SortDescription sd in this.userSortOrder)
                        if (dataTable.Columns.Contains(sd.PropertyName))
                            sourceView.SortDescriptions.Add(new SortDescription(sd.PropertyName, sd.Direction));
                }
                this.userSortOrder.Clear();
            }
        }

        #region Definice agregační funkcí sloupců v AbsGridu

        public virtual void UpdateLayoutI()
        {
            // Rebuilds the columns from scratch and needs a bound view, since it reads
            // dataView.Table. Mapped columns are created only for a read-only grid with a mapping.
            // The cell factory and aggregates are set whenever auto-generation is off.
            this.inGrid.Columns.Clear();

            DataTable dt = this.dataView.Table;

            if (!this.inGrid.AutoGenerateColumns)
            {
                if (this.inGrid.IsReadOnly && this.cm_dataSetNames != null && this.cm_publicNames != null)
                {
                    if (ceskyNazev_dataSetNazev == null || ceskyNazev_dataSetNazev.Count == 0)
                        naplnCeskeNazvy(cm_dataSetNames, cm_publicNames, cm_guidsProPravo);

                    for (int i = 0; i < cm_dataSetNames.Length; i++)
                    {
                        // A mapped column missing from the loaded table is reported in a message
                        // box and skipped, so the grid shows the columns that remain.
                        if (!dt.Columns.Contains(cm_dataSetNames[i]))
                        {
                            CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(string.Format("Neexistuje sloupec {0} v datovém zdroji gridu.", cm_dataSetNames[i]));
                            continue;
                        }

                        Column dgc = this.vytvorSloupecPodleZdroje(cm_dataSetNames[i], cm_publicNames[i], dt);
                        if (this.InvisibleColumns != null && this.InvisibleColumns.Contains(cm_dataSetNames[i]))
                        {
                            dgc.Visible = false;
                        }

                        this.inGrid.Columns.Add(dgc);
                    }
                }

                nastavUzivatelskeAgregacniFunkce();

                // The cell factory receives this control, so it can read the state of this
                // instance.
                this.inGrid.CellFactory = new AbsDataGridC1CellFactory(this);
            }

            this.inGrid.ColumnHeaders.ContextMenu = this.getContextMenuForHeader();
        }

        private void nastavUzivatelskeAgregacniFunkce()
        {
            if (this.aggregateColumnsStrings != null && this.aggregateColumnsStrings.Count > 0)
            {
                foreach (KeyValuePair<String, SummaryType> funk in this.aggregateColumnsStrings)
                {
                    nastavAgregacniFunkci(funk.Key, funk.Value);
                }
            }
        }

        private void nastavAgregacniFunkci(string sloupec, SummaryType funkce)
        {
            // Adding or replacing a column's function, then making sure the footer row exists and
            // computing all aggregates again.
            this.Sloupec_AgregacniFunkce[sloupec] = funkce;

            zobrazAgregaceProCelyGrid();

            prepoctiAgregace();
        }

        private void prepoctiAgregace()
        {
            zobrazAgregaceProCelyGrid();

            foreach (KeyValuePair<string, SummaryType> kv in this.Sloupec_AgregacniFunkce)
            {
                // The footer row is indexed by column name and receives the value computed by
                // AbsDataGridC1CellFactory. Rows[0] exists because zobrazAgregaceProCelyGrid adds
                // it when the dictionary is not empty.
                this.inGrid.ColumnFooters.Rows[0][kv.Key] = AbsDataGridC1CellFactory.AgregaceProColumnFooter(this, kv.Key, kv.Value);
            }

            // Removing and adding back the last group description inside DeferRefresh makes the
            // view regroup, so group header aggregates are computed again without changing the
            // grouping.
            if (sourceView != null && sourceView.GroupDescriptions != null && sourceView.GroupDescriptions.Count > 0)
            {
                using (sourceView.DeferRefresh())
                {
                    System.ComponentModel.GroupDescription c = sourceView.GroupDescriptions.Last();
                    sourceView.GroupDescriptions.Remove(c);
                    sourceView.GroupDescriptions.Add(c);
                }
            }
        }

        public void PrepoctiAgregace()
        {
            this.prepoctiAgregace();
        }

        #endregion

        private void naplnCeskeNazvy(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            // Also fills the rights column of visibleColumnDefinition when GUIDs are supplied.
            // Otherwise [i, 2] stays null.
            visibleColumnDefinition = new string[dataSetNames.Length, 3];

            for (int i = 0; i < dataSetNames.Length; i++)
            {
                visibleColumnDefinition[i, 0] = dataSetNames[i];
                visibleColumnDefinition[i, 1] = publicNames[i];
                if (guidsProPravo != null)
                    visibleColumnDefinition[i, 2] = guidsProPravo[i];

                // Dictionary.Add throws ArgumentException on a repeated header or dataset name, so
                // each must be unique within the mapping.
                ceskyNazev_dataSetNazev.Add(publicNames[i], dataSetNames[i]);
                dataSetNazev_ceskyNazev.Add(dataSetNames[i], publicNames[i]);
            }
        }

        private void requery(bool asynchronous)
        {
            veVlakne = asynchronous;

            try
            {
                if (this.ObjektProLoad != null)
                {
                    if (asynchronous)
                    {
                        // On the threaded path the table structure is loaded synchronously first,
                        // with the WHERE clause forced to " 1=2 ", so the columns can be built
                        // from an empty table before the real load runs on a Task. The original
                        // WHERE is put back in finally, even if that load fails.
                        this.ulozNastaveniPredRefresh();
                        string puvodniWhere = this.ObjektProLoad.Where;
                        this.ObjektProLoad.Where = " 1=2 ";
                        try
                        {
                            DataTable dt2 = getDataTable();
                            this.setDataTable(dt2, true);
                        }
                        finally
                        {
                            this.ObjektProLoad.Where = puvodniWhere;
                        }
                    }

                    // The threaded path calls RefreshDataset, which uses a Task because veVlakne
                    // is now true. The synchronous path rebuilds columns through
                    // refreshDataset(true). A cancelled first-load filter leaves the grid empty or
                    // with the structure-only table.
                    if (zobrazitFilterPriPrvnimNacteni)
                    {
                        if (zkontrolujPocetZazAZobrazFilter())
                        {
                            if (asynchronous)
                                this.RefreshDataset(false);
                            else
                                this.refreshDataset(true);
                        }
                    }
                    else
                    {
                        if (asynchronous)
                            this.RefreshDataset(false);
                        else
                            this.refreshDataset(true);
                    }

                }
            }
            finally
            {
                this.uzProbehlRequery = true;
            }
        }

        /// <summary>
        /// Vrací DataTable na základě načteného ObjektuProLoad nebo na základě nastaveného dotazu do databáze pomocí LoadKeyValue.
        /// </summary>
        /// <returns></returns>
        public DataTable getDataTable()
        {
            DataTable dataTable = null;
            // A set LoadKeyValue selects the keyed load, and otherwise the whole object is loaded.
            // Both calls need ObjektProLoad to be non-null.
            if (LoadKeyValue != null)
                dataTable = ObjektProLoad.LoadTable(LoadKeyValue);
            else
                dataTable = ObjektProLoad.LoadTable();
            return dataTable;
        }

        private void refreshDataset()
        {
            refreshDataset(false);
        }

        private void refreshDataset(bool createColumns)
        {
            // Runs synchronously on the UI thread: snapshot, unbind, and disable the control, so
            // no user input reaches a grid whose source is being replaced.
            this.Dispatcher.Invoke(new Action(
                delegate
                {
                    this.ulozNastaveniPredRefresh();
                    this.inGrid.ItemsSource = null;
                    IsEnabled = false;
                }
            ));

            // The loading flag and ProbihaNacitaniDatEvent are raised on the calling thread, which
            // may be a background thread; AfterProbihaNacitaniDatEvent goes to the UI thread.
            this.probihaNacitaniDat = true;

            if (this.ProbihaNacitaniDatEvent != null)
                this.ProbihaNacitaniDatEvent(this.GuidForXML, true, null);

            if (this.AfterProbihaNacitaniDatEvent != null)
                this.Dispatcher.Invoke(new Action(
                delegate
                {
                    this.AfterProbihaNacitaniDatEvent(this.GuidForXML, true, null);
                }
                ));

            try
            {
                DataTable data = getDataTable();

                // The data is fetched on the calling thread. Only the binding goes to the UI
                // thread.
                this.Dispatcher.Invoke(new Action(
                delegate
                {
                    this.setDataTable(data, createColumns);
                }
                ));
            }
            finally
            {
                this.probihaNacitaniDat = false;

                if (this.ProbihaNacitaniDatEvent != null)
                    this.ProbihaNacitaniDatEvent(this.GuidForXML, false, null);

                // The closing AfterProbihaNacitaniDatEvent is marshalled to the UI thread, like
                // the opening one.
                if (this.AfterProbihaNacitaniDatEvent != null)
                    this.Dispatcher.Invoke(new Action(
                    delegate
                    {
                        this.AfterProbihaNacitaniDatEvent(this.GuidForXML, false, null);
                    }
                    ));

                // Always runs, even if the load failed. It restores the snapshot, enables the
                // control again and shows the condition text from the filter form, or "1 = 1" when
                // there is none.
                this.Dispatcher.Invoke(new Action(
                delegate
                {
                    this.nahrajNastaveniPoRefresh();
                    IsEnabled = true;
                    if (frmVyber != null && frmVyber.VyberovePodminky != null)
                        this.SqlPanelText = frmVyber.VyberovePodminky.VyrazCZ;
                    else this.SqlPanelText = "1 = 1";
                }
                ));
            }
        }

        private void refreshRow(string uid)
        {
            this.probihaNacitaniDat = true;

            if (this.ProbihaNacitaniDatEvent != null)
                this.ProbihaNacitaniDatEvent(this.GuidForXML, true, null);

            if (this.AfterProbihaNacitaniDatEvent != null)
                this.AfterProbihaNacitaniDatEvent(this.GuidForXML, true, null);

            // The row index is kept so that, if the refreshed row is gone, the selection falls
            // back to the same position.
            int cisloRadkuVComboBoxu = this.CurrentRowNumber;

            DataTable nactenaTabulka = null;

            try
            {
                if (this.ObjektProLoad != null)
                {
                    nactenaTabulka = this.ObjektProLoad.LoadTable(uid);

                    // Loading by ID should give one row, and only the first is used. An empty
                    // result means the row no longer exists and leads to its removal.
                    if (nactenaTabulka != null && nactenaTabulka.Rows.Count > 0)
                    {
                        //vezmu si první výsledek
                        if (nactenaTabulka.Rows.Count > 1 && CYVETOFramework.Enviroment.JsemNaProseku())
                            CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Pouze na Proseku: procedura pro RefreshRow vrací více záznamů, což není přípustné: počet záznamů: " + nactenaTabulka.Rows.Count.ToString() + ", objekt: " + this.ObjektProLoad.SQLObjectName);

                        refreshRow(uid, nactenaTabulka.Rows[0]);
                    }
                    else
                        refreshRow(uid, null);
                }

                // Reselects the refreshed row by ID. If it was removed, the old index is used,
                // clamped to the grid. Either way a row-change event follows.
                this.oznacNejblizsiRadek(cisloRadkuVComboBoxu, uid, true);
            }
            finally
            {
                this.probihaNacitaniDat = false;

                if (this.ProbihaNacitaniDatEvent != null)
                    this.ProbihaNacitaniDatEvent(this.GuidForXML, false, null);

                if (this.AfterProbihaNacitaniDatEvent != null)
                    this.AfterProbihaNacitaniDatEvent(this.GuidForXML, false, null);
            }
        }

        private void refreshRow(string uid, DataRow _newDr)
        {
            DataRow _oldDr = null;

            // Finds the existing row by a linear search on IDColumnName. A missing new row removes
            // the old one, a new ID is imported, and an existing row is overwritten.
            if (dataView != null)
            {
                foreach (DataRow dr in dataView.Table.Rows)
                {
                    if (dr[IDColumnName].ToString() == uid)
                    {
                        _oldDr = dr;
                        break;
                    }
                }

                //smazání starého řádku, když nový neexistuje
                if (_newDr == null && _oldDr != null)
                    dataView.Table.Rows.Remove(_oldDr);

                //přidání řádku, když starý ještě neexistoval
                if (_newDr != null && _oldDr == null)
                    dataView.Table.ImportRow(_newDr);

                if (_newDr != null && _oldDr != null)
                {
                    // Values are copied by column position, so the single-row result must have the
                    // same column order as the grid's table. Only this update case tells
                    // ObjektProSynchronizaci at once.
                    for (int i = 0; i < _newDr.Table.Columns.Count; i++)
                        _oldDr[i] = _newDr[i];

                    //když to tady nebude, necinká to na synchronizaci jiných gridu,
                    //pokud tam žádný nezmění, jedině že by pomocí tagu dal informovat ostatní gridy

                    if (this.ObjektProSynchronizaci != null)
                        this.ObjektProSynchronizaci.Synchronize(uid, _newDr);
                }
            }
        }

        /// <summary>
        /// metoda na označení řádku v gridu
        /// </summary>
        /// <param name="_cisloradku">Index(int) řádku v gridu</param>
        /// <param name="_idRadku">Unikátní ID(string) řádku</param>
        private void oznacNejblizsiRadek(int _cisloradku, string _idRadku, bool _vyvolejRowChange)
        {
            // An ID match takes precedence, and when there is none the index is clamped into the
            // grid. In multi-select mode, _vyvolejRowChange decides whether the row becomes
            // current or is only added to the selection. Synchronization here happens at once
            // instead of through the timer.
            int actualSelectedIndex = -1;
            bool existRow = false;

            if (this.inGrid.Rows != null && this.inGrid.Rows.Count > 0)
            {
                //nejdřív podle ID

                if (!string.IsNullOrEmpty(_idRadku))
                {
                    for (int i = 0; i < this.inGrid.Rows.Count; i++)
                    {
                        if (this.inGrid.Rows[i] is BoundRow)
                        {
                            DataRowView drv = (DataRowView)this.inGrid.Rows[i].DataItem;
                            if (_idRadku == drv[IDColumnName].ToString())
                            {
                                existRow = true;

                                if (this.IsMultiSelect)
                                {
                                    if (_vyvolejRowChange)
                                    {
                                        this.inGrid.SelectedIndex = i;

                                        this.inGrid.Rows[i].Selected = true;
                                        this.inGrid.ScrollIntoView(i, 0);

                                        actualSelectedIndex = i;
                                    }
                                    else
                                        this.inGrid.Rows[i].Selected = true;
                                }
                                else
                                {
                                    this.inGrid.SelectedIndex = i;
                                    this.inGrid.ScrollIntoView(i, 0);

                                    actualSelectedIndex = i;
                                }



                                break;
                            }
                        }
                    }
                }

                if (!existRow)
                {
                    // Clamping example: with 10 rows, -1 becomes 0 and 15 becomes 9.
                    _cisloradku = Math.Max(0, _cisloradku);
                    _cisloradku = Math.Min(this.inGrid.Rows.Count - 1, _cisloradku);

                    if (this.IsMultiSelect)
                    {
                        if (_vyvolejRowChange)
                        {
                            this.inGrid.SelectedIndex = _cisloradku;

                            this.inGrid.Rows[_cisloradku].Selected = true;
                            this.inGrid.ScrollIntoView(_cisloradku, 0);

                            actualSelectedIndex = _cisloradku;
                        }
                        else
                        {
                            this.inGrid.Rows[_cisloradku].Selected = true;
                        }
                    }
                    else
                    {
                        this.inGrid.SelectedIndex = _cisloradku;
                        this.inGrid.ScrollIntoView(_cisloradku, 0);

                        actualSelectedIndex = _cisloradku;
                    }
                }


                // With false the event is raised only if the current ID changed. With true it is
                // raised every time.
                vyvolejRowChange(_vyvolejRowChange);

                if (actualSelectedIndex > -1
                    && this.inGrid != null
                    && this.inGrid.SelectedIndex > -1)
                {
                    if (this.ObjektProSynchronizaci != null)
                    {
                        Row r = inGrid.Rows[actualSelectedIndex];
                        if (r is BoundRow)
                        {
                            DataRow dr = ((DataRowView)r.DataItem).Row;
                            this.ObjektProSynchronizaci.Synchronize(dr[IDColumnName].ToString(), dr);
                        }
                    }
                }
            }
        }

        private void vyvolejRowChange(bool _vzdy)
        {
            DataRow rw = GetCurrentDataRow();

            // Without a usable current row the key is a fresh random GUID. It never matches
            // lastSelectedID, so the event is raised each time the selection is empty.
            string cisloIDVOptiknimRadku = Guid.NewGuid().ToString();

            if (rw != null)
            {
                cisloIDVOptiknimRadku = rw[IDColumnName].ToString();
            }

            if (_vzdy || this.lastSelectedID != cisloIDVOptiknimRadku)
            {
                this.lastSelectedID = cisloIDVOptiknimRadku;
                if (CYVETOSelectedRowChange != null)
                    CYVETOSelectedRowChange(null, null);
            }
        }

        public DataRow GetCurrentDataRow()
        {
            DataRow dr = null;

            object sl = this.inGrid.SelectedItem;
            if (sl is DataRowView)
            {
                DataRowView drv = (DataRowView)sl;
                // Deleted and Detached rows are treated as no current row, so their ID column is
                // never read.
                if (drv.Row.RowState != DataRowState.Deleted && drv.Row.RowState != DataRowState.Detached)
                    dr = drv.Row;
            }

            return dr;
        }

        #region Jak zabarvovat řádky v gridech

        private void obarviRadky()
        {
            // Runs after every row load, because FlexGrid creates new row objects and the colours
            // set on the old ones are lost.
            if (this.ColorStyles != null && this.ColorStyles.Length > 0)
            {
                foreach (Object ob in this.inGrid.Rows)
                {
                    if (ob is BoundRow)
                    {
                        obarviRadek((BoundRow)ob);
                    }
                }
            }
        }

        private void obarviRadek(BoundRow radek)
        {
            if (radek != null
                && radek.DataItem is DataRowView
                && this.ColorStyles != null && this.ColorStyles.Length > 0)
            {
                // All styles are checked in order and a row can match several. The colour of the
                // last matching style is the one that remains. Styles for columns the table lacks
                // are skipped.
                foreach (AvisGridStyle s in this.ColorStyles)
                {
                    if (((DataRowView)radek.DataItem).Row.Table.Columns.Contains(s.ColumnName))
                    {
                        object hodnotaBunky = ((DataRowView)radek.DataItem).Row[s.ColumnName];
                        switch (s.AbstractColumnCondition)
                        {
                            case AvGridViewColumnCondition.Between:
                                //ověřím, že implementuji IComparable
                                if (hodnotaBunky is IComparable && s.Hodnota1 is IComparable && s.Hodnota2 is IComparable)
                                {
                                    IComparable porovnatelnaHodnota = (IComparable)hodnotaBunky;
                                    IComparable h1 = (IComparable)s.Hodnota1;
                                    IComparable h2 = (IComparable)s.Hodnota2;

                                    // The bounds are swapped when given in reverse, so Hodnota1 =
                                    // 10 and Hodnota2 = 5 still test 5 to 10 inclusive.
                                    if (h1.CompareTo(h2) > 0)
                                    {
                                        h1 = (IComparable)s.Hodnota2;
                                        h2 = (IComparable)s.Hodnota1;
                                    }

                                    if (porovnatelnaHodnota.CompareTo(h1) >= 0 && porovnatelnaHodnota.CompareTo(h2) <= 0)
                                        nastavBarvuRadku(radek, s.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.Equal:
                                // Object.Equals on boxed values also compares the types, so an int
                                // 5 does not equal a decimal 5.
                                if (hodnotaBunky.Equals(s.Hodnota1))
                                    nastavBarvuRadku(radek, s.Barva);
                                break;
                            case AvGridViewColumnCondition.GreaterThan:
                                if (hodnotaBunky is IComparable && s.Hodnota1 is IComparable)
                                {
                                    //ověřím, že implementuji IComparable
                                    IComparable porovnatelnaHodnota = (IComparable)hodnotaBunky;
                                    IComparable h1 = (IComparable)s.Hodnota1;

                                    if (porovnatelnaHodnota.CompareTo(h1) > 0)
                                        nastavBarvuRadku(radek, s.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.GreaterThanOrEqual:
                                if (hodnotaBunky is IComparable && s.Hodnota1 is IComparable)
                                {
                                    //ověřím, že implementuji IComparable
                                    IComparable porovnatelnaHodnota = (IComparable)hodnotaBunky;
                                    IComparable h1 = (IComparable)s.Hodnota1;

                                    if (porovnatelnaHodnota.CompareTo(h1) >= 0)
                                        nastavBarvuRadku(radek, s.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.LessThan:
                                if (hodnotaBunky is IComparable && s.Hodnota1 is IComparable)
                                {
                                    //ověřím, že implementuji IComparable
                                    IComparable porovnatelnaHodnota = (IComparable)hodnotaBunky;
                                    IComparable h1 = (IComparable)s.Hodnota1;

                                    if (porovnatelnaHodnota.CompareTo(h1) < 0)
                                        nastavBarvuRadku(radek, s.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.LessThanOrEqual:
                                if (hodnotaBunky is IComparable && s.Hodnota1 is IComparable)
                                {
                                    //ověřím, že implementuji IComparable
                                    IComparable porovnatelnaHodnota = (IComparable)hodnotaBunky;
                                    IComparable h1 = (IComparable)s.Hodnota1;

                                    if (porovnatelnaHodnota.CompareTo(h1) <= 0)
                                        nastavBarvuRadku(radek, s.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.EmptyValue:
                                // DBNull.ToString() is an empty string, so database nulls count as
                                // empty values too.
                                if (string.IsNullOrEmpty(hodnotaBunky.ToString()))
                                    nastavBarvuRadku(radek, s.Barva);
                                break;
                            case AvGridViewColumnCondition.NotBetwenn:
                                if (hodnotaBunky is IComparable && s.Hodnota1 is IComparable && s.Hodnota2 is IComparable)
                                {
                                    IComparable porovnatelnaHodnota = (IComparable)hodnotaBunky;
                                    IComparable h1 = (IComparable)s.Hodnota1;
                                    IComparable h2 = (IComparable)s.Hodnota2;

                                    if (h1.CompareTo(h2) > 0)
                                    {
                                        h1 = (IComparable)s.Hodnota2;
                                        h2 = (IComparable)s.Hodnota1;
                                    }

                                    if (porovnatelnaHodnota.CompareTo(h1) < 0 || porovnatelnaHodnota.CompareTo(h2) > 0)
                                        nastavBarvuRadku(radek, s.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.NotEqual:
                                if (!hodnotaBunky.Equals(s.Hodnota1))
                                    nastavBarvuRadku(radek, s.Barva);
                                break;
                            default:
                                // A condition with no case above throws, which stops colouring for
                                // that row load.
                                throw new Exception(String.Format("Podmínka AvGridViewColumnCondition '{0}' pro definici AvisGridStyle není v AbsDataGridC1Base podporována", s.AbstractColumnCondition));
                        }
                    }
                }
            }
        }

        private void nastavBarvuRadku(BoundRow radek, System.Drawing.Color color)
        {
            // Only the RGB channels are copied, so the colour is fully opaque whatever its alpha.
            radek.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(color.R, color.G, color.B));
        }

        #endregion



        public string[] GetSelectedIDs()
        {
            string[] IDs = new string[0];
            DataTable vybraneRadky = this.GetSelectedRows();

            if (vybraneRadky != null)
            {
                // Uses the copied selection from GetSelectedRows, so the result is an empty array
                // when nothing is selected.
                IDs =
                    vybraneRadky.AsEnumerable().Select(row => row[IDColumnName].ToString()).ToArray();
            }

            return IDs;
        }

        public int GetSelectedRowsCount()
        {
            int vysledek = 0;

            DataTable dt = this.GetSelectedRows();
            if (dt != null)
                vysledek = dt.Rows.Count;

            return vysledek;
        }

        private string getPocetRadkuInfo()
        {
            BindingListCollectionView blcv = (BindingListCollectionView)this.inGrid.ItemsSource;
            string sRes = "0/0";
            if (blcv != null)
            {
                int pocet = blcv.Count;
                // Gives "current/total" with a one-based current index, for example "3/120". With
                // no selection, SelectedIndex -1 gives "0/120". Without an items source it shows
                // "0/0".
                sRes = (this.CurrentRowNumber + 1).ToString() + "/" + pocet.ToString();
            }
            return sRes;
        }

        private int najdiIndexNejblizeIndexu(int index, List<int> seznamIndexu)
        {
            int vysledek = -1;

            // The first list element is taken, and a later one replaces it only when strictly
            // nearer. On a tie the earlier element stays. An empty list gives -1.
            foreach (int i in seznamIndexu)
            {
                if (vysledek == -1)
                    vysledek = i;
                else
                {
                    if (Math.Abs(index - i) < Math.Abs(index - vysledek))
                        vysledek = i;
                }
            }

            return vysledek;
        }


    }
}
