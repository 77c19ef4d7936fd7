/*
 * WPF DataGrid that shows a DataView over a table loaded through ObjektProLoad. A load runs
 * requery, an optional filter dialog, refreshDataset, GetTable and setDataTable, which sets
 * ItemsSource, rebuilds columns in UpdateLayoutI and applies pending sort, while ParentGrid saves
 * the layout before and restores it after. Columns come from the ColumnMapping arrays or, with
 * UsedForSSWRWGrid, from AddMetaDataInfo definitions; aggregates and sort orders set by name wait
 * until columns or a source exist. Context menus built on mouse-down sort and group the default
 * view and hand aggregates and freezing to ParentGrid, and selection changes raise
 * CYVETOSelectedRowChange.
 */
namespace CYVETO.XAMLControls.Basic
{
    using System;
    using System.Windows;
    using System.Linq;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;
    using System.Windows.Data;
    using System.Data;

    using CYVETO.Prizpusobeni;
    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Agendy;
    using CYVETO.WinControls.Interfaces;
    using CYVETO.XAMLControls.Custom;
    using CYVETO.XAMLControls.Custom.SSWMSRWGrid;
    using CYVETO.XAMLControls.Filtr;
    using CYVETO.WinControls.Custom;

    /// <summary>
    /// Datagrid s naší implementací <see cref="IDataGridProAgendu"/>
    /// používá se místo DevExpress gridu
    /// </summary>
    public class AbsDataGrid : DataGrid, CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma, ISeznamSCudly, ISeznamProMenu, IDataGridProAgendu, IOptionToXML, IDisposable
    {
        /// <summary>
        /// Records the mode of the last requery; RefreshDataset runs the load on a Task only while
        /// this is true, and SmazNastaveniZXml repeats the load in the same mode.
        /// </summary>
        private bool veVlakne = false;
        /// <summary>
        /// Header texts of the columns grouped through the header menu, in the order the groups
        /// were added; itemGroup_Click appends and itemUnGroupSelected_Click removes the clicked
        /// header's text.
        /// </summary>
        private List<string> columnHeaderTextsInGroups = new List<string>();

        string[] cm_dataSetNames;
        /// <summary>
        /// Pole názvů sloupců z datasetu, které se objeví v jednotlivých sloupcích datagridu.
        /// Používá se pro ruční překlápění sloupců z datasetu na výslovně definované sloupce gridu
        /// </summary>
        public string[] ColumnMappingDataSetNames
        {
            get { return cm_dataSetNames; }
            set { cm_dataSetNames = value; }
        }
        /// <summary>
        /// Display names paired index by index with cm_dataSetNames; ColumnMapping enforces equal
        /// lengths, but assigning the two properties directly does not.
        /// </summary>
        string[] cm_publicNames;

        /// <summary>
        /// Only stored and returned by NacitatImplicitniFiltr; nothing in this class reads it.
        /// </summary>
        private bool nacitatImplicitniFiltr = true;

        public bool NacitatImplicitniFiltr
        {
            get => nacitatImplicitniFiltr;
            set => nacitatImplicitniFiltr = value;
        }
        /// <summary>
        /// Pole názvů sloupců, které se zobrazí v jednotlivých sloupcích datagridu
        /// Používá se pro ruční překlápění sloupců z datasetu na výslovně definované sloupce gridu
        /// Počet prvků musí být stejný jako pole ColumnMappingDataSetNames
        /// </summary>
        public string[] ColumnMappingPublicNames
        {
            get { return cm_publicNames; }
            set { cm_publicNames = value; }
        }

        /// <summary>
        /// Keys are DataGridColumn instances, so every UpdateLayoutI makes them stale;
        /// AktualizujAggregateColumns re-keys them to the new columns by SortMemberPath.
        /// </summary>
        private Dictionary<DataGridColumn, SummaryType> aggregateColumns = new Dictionary<DataGridColumn,SummaryType>();

        public Dictionary<DataGridColumn, SummaryType> AggregateColumns
        {
            get { return aggregateColumns; }
        }

        /// <summary>
        /// Zjišťuje, jestli je určitý string obsažený v nějakém poli
        /// </summary>
        /// <param name="pole">Prohledávané pole</param>
        /// <param name="co">Prohledávaný string</param>
        /// <returns>TRUE, pokud string nalezen,</returns>
        private bool existInArray(string[] pole, string co)
        {
            bool isFind = false;
            if (pole != null)
            {
                foreach (string item in pole)
                {
                    if (item == co)
                    {
                        isFind = true;
                        break;
                    }
                }
            }
            return isFind;
        }

        public event EventHandler CYVETOGroupingChanged;

        /// <summary>
        /// Decimal places per data set column name, read by vytvorSloupecPodleZdroje for decimal
        /// columns only; columns missing here get two places.
        /// </summary>
        private Dictionary<string, int> sloupceSeZmenenymPoctemDesetinnychMist = new Dictionary<string, int>();

        public event EventHandler CYVETOColumnHeaderSizeChanged;

        ScrollViewer innerScrollViewer = null;

        public System.Collections.Generic.List<string> ColumnHeaderTextsInGroups
        {
            get
            {
                return columnHeaderTextsInGroups;
            }
        }
        public ScrollViewer InnerScrollViewer
        {
            get
            {
                // The cache stays null until the template has produced a Decorator as the first
                // visual child, so a call before the template is applied returns null and the
                // lookup is retried on the next call.
                if (innerScrollViewer == null)
                {
                    Decorator d = VisualTreeHelper.GetChild(this, 0) as Decorator;
                    if (d != null)
                    {
                        innerScrollViewer = d.Child as ScrollViewer;
                    }
                }
                return innerScrollViewer;
            }
        }

        /// <summary>
        /// Starts as a fresh GUID so that no real ID can equal it and the first selection of a row
        /// always raises CYVETOSelectedRowChange.
        /// </summary>
        string lastSelectedID = Guid.NewGuid().ToString();
        string idColumnName = "ID";

        /// <summary>
        /// Armed by UpdateLayoutI after columns are rebuilt and consumed by the next LoadingRow, so
        /// header size handlers are hooked once per column rebuild rather than on every row.
        /// </summary>
        bool povolitUdalostiZmenSirkySloupcu = false;

        /// <summary>
        /// These two maps are filled by the single-column SetFilterTypeMapping overloads and passed
        /// to the filter form when it is first created.
        /// </summary>
        Dictionary<string, Type> typesForFilterTypeMapping = new Dictionary<string, Type>();
        Dictionary<string, object> objectsForFilterTypeMapping = new Dictionary<string, object>();
        /// <summary>
        /// Set in requery's finally block, so it becomes true after the first requery even when
        /// loading failed or ObjektProLoad was null.
        /// </summary>
        bool uzProbehlRequery = false;
        /// <summary>
        /// When not null, GetTable loads with LoadTable(key) instead of the parameterless
        /// LoadTable.
        /// </summary>
        string loadKeyValue = null;
        Dictionary<string, string> sqlColumnMapping = new Dictionary<string, string>();
        /// <summary>
        /// Aggregates requested by column name wait here until UpdateLayoutI has columns to attach
        /// them to.
        /// </summary>
        Dictionary<string, SummaryType> aggregateColumnsStrings = new Dictionary<string, SummaryType>();
        /// <summary>
        /// Sort orders requested by name wait here until a source exists; setSortOrder applies and
        /// then clears them.
        /// </summary>
        Dictionary<string, ColumnSortOrder> columnSortOrders = new Dictionary<string, ColumnSortOrder>();

        private CYVETO.CYVETOFramework.AvSeznamMenu.Item itemForDoubleClick;
        /// <summary>
        /// Turned on in Loaded only for grids used as SSWRWGrid, so committed edits raise the
        /// column value-changed event only after the grid has loaded.
        /// </summary>
        private bool vyhazovatValueChangedEvent = false;

        public AbsDataGrid()
            : base()
        {
            SelectedCellsChanged += new SelectedCellsChangedEventHandler(inGrid_SelectedCellsChanged);
            this.MouseDown += new System.Windows.Input.MouseButtonEventHandler(AbsDataGridTemp_MouseDown);
            // A virtualizing items panel creates row containers only as rows come into view, so
            // LoadingRow, and with it row colouring, runs for each realized row rather than once
            // for the whole table.
            this.ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(VirtualizingStackPanel)));
            this.LoadingRow += new EventHandler<DataGridRowEventArgs>(AbsDataGrid_LoadingRow);
            this.Loaded += new RoutedEventHandler(AbsDataGrid_Loaded);
            this.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(AbsDataGrid_MouseDoubleClick);
            this.CellEditEnding += new EventHandler<DataGridCellEditEndingEventArgs>(AbsDataGrid_CellEditEnding);
            this.BeginningEdit += new EventHandler<DataGridBeginningEditEventArgs>(AbsDataGrid_BeginningEdit);
            // Rows are added and removed only through the data methods (RefreshRow, SetDataTable),
            // never by the user in the grid.
            this.CanUserAddRows = false;
            this.CanUserDeleteRows = false;
        }

        /// <summary>
        /// Releases only the filter form kept by zobrazFilter; event subscriptions made in the
        /// constructor remain.
        /// </summary>
        public void Dispose()
        {
            if (frmFilter != null)
            {
                frmFilter.Dispose();
                frmFilter = null;
            }
        }

        /// <summary>
        /// Runs only when ItemForDoubleClick is set; for a real mouse event it fires only when the
        /// clicked element sits directly in a DataGridCell, so double-clicks on headers or empty
        /// space do not invoke it. The parent menu's Click gets the item ID first, then the item's
        /// own ItemClick gets it as a string.
        /// </summary>
        private void AbsDataGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (ItemForDoubleClick != null)
            {
                bool vyvolam = e == null;
                if (e != null)
                {
                    FrameworkElement fe = (FrameworkElement)e.OriginalSource;
                    if (fe != null && fe.Parent != null && fe.Parent is System.Windows.Controls.DataGridCell)
                    {
                        vyvolam = true;
                    }
                }

                if (vyvolam)
                {
                    if (ItemForDoubleClick.Parent != null) ItemForDoubleClick.Parent.Click(ItemForDoubleClick.ID);
                    ItemForDoubleClick.ItemClick(ItemForDoubleClick.ID.ToString());
                }
            }
            // The event is marked handled whether or not the item was invoked, so the double-click
            // does not bubble further out of the grid.
            e.Handled = true;
        }

        private string[] invisibleColumns;

        #region ISeznam

        private void AbsDataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // Hooks headers that exist at load time; headers created by later column rebuilds are
            // hooked through the LoadingRow path.
            setColumnHeadersSizeChangedEventHandlers(this);
            if (UsedForSSWRWGrid)
            {
                vyhazovatValueChangedEvent = true;
            }
        }

        private void AbsDataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            obarviRadek(e.Row);
            // Headers are created lazily as the visual tree builds, so the handlers are hooked on
            // the first row load after the columns are rebuilt.
            nastavUdalostiZmenSirekSloupcu();
        }
        

        /// <summary>
        /// Evaluates every ColorStyles entry in order on the row's DataRow; each match sets the
        /// background, so a later matching style overrides an earlier one. Styles whose column is
        /// missing from the table are skipped, and a row matching none keeps its current
        /// background. For example, IsInRangeEx with Hodnota1 10 and Hodnota2 5 is swapped to
        /// 5..10, so value 7 colours the row and 11 does not. An unlisted condition throws.
        /// </summary>
        private void obarviRadek(DataGridRow dataGridRow)
        {
            if (ColorStyles != null && ColorStyles.Length > 0 && dataGridRow != null && dataGridRow.DataContext != null && dataGridRow.DataContext is DataRowView)
            {
                DataRowView dr = (DataRowView)dataGridRow.DataContext;
                DataRow tableRow = dr.Row;
                DataTable tab = tableRow.Table;
                foreach (var item in ColorStyles)
                {
                    if (tab != null && tab.Columns.Contains(item.ColumnName))
                    {
                        object value = tableRow[item.ColumnName];
                        switch (item.AbstractColumnCondition)
                        {
                            // Inclusive range: both bounds match. If any of the three values is
                            // not IComparable, the style is silently skipped.
                            case AvGridViewColumnCondition.IsInRangeEx:
                                if (value is IComparable && item.Hodnota1 is IComparable && item.Hodnota2 is IComparable)
                                {
                                    IComparable m_value = (IComparable)value;
                                    IComparable m_start = (IComparable)item.Hodnota1;
                                    IComparable m_end = (IComparable)item.Hodnota2;
                                    if (m_start.CompareTo(m_end) > 0)
                                    {
                                        m_start = (IComparable)item.Hodnota2;
                                        m_end = (IComparable)item.Hodnota1;
                                    }
                                    if (m_value.CompareTo(m_start) >= 0 && m_value.CompareTo(m_end) <= 0)
                                        nastavBarvuRadku(dataGridRow, item.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.Is:
                                // Equals compares boxed values by runtime type, so an int 5 does
                                // not equal a long 5; Hodnota1 must have the column's exact type
                                // to match.
                                if (value.Equals(item.Hodnota1)) nastavBarvuRadku(dataGridRow, item.Barva);
                                break;
                            case AvGridViewColumnCondition.IsGreaterThan:
                                if (value is IComparable && item.Hodnota1 is IComparable)
                                {
                                    IComparable m_value = (IComparable)value;
                                    IComparable m_start = (IComparable)item.Hodnota1;
                                    if (m_value.CompareTo(m_start) > 0) nastavBarvuRadku(dataGridRow, item.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.IsGreaterThanOrEqualTo:
                                if (value is IComparable && item.Hodnota1 is IComparable)
                                {
                                    IComparable m_value = (IComparable)value;
                                    IComparable m_start = (IComparable)item.Hodnota1;
                                    if (m_value.CompareTo(m_start) >= 0) nastavBarvuRadku(dataGridRow, item.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.IsLessThan:
                                if (value is IComparable && item.Hodnota1 is IComparable)
                                {
                                    IComparable m_value = (IComparable)value;
                                    IComparable m_start = (IComparable)item.Hodnota1;
                                    if (m_value.CompareTo(m_start) < 0) nastavBarvuRadku(dataGridRow, item.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.IsLessThanOrEqualTo:
                                if (value is IComparable && item.Hodnota1 is IComparable)
                                {
                                    IComparable m_value = (IComparable)value;
                                    IComparable m_start = (IComparable)item.Hodnota1;
                                    if (m_value.CompareTo(m_start) <= 0) nastavBarvuRadku(dataGridRow, item.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.IsNull:
                                // DBNull.Value turns into an empty string, so both database nulls
                                // and empty strings match this condition.
                                if (string.IsNullOrEmpty(value.ToString())) nastavBarvuRadku(dataGridRow, item.Barva);
                                break;
                            // The complement of IsInRangeEx: matches only values strictly outside
                            // the range, e.g. with bounds 5 and 10 a value of 4 or 11 colours the
                            // row while 5 and 10 do not.
                            case AvGridViewColumnCondition.IsRangeEx:
                                if (value is IComparable && item.Hodnota1 is IComparable && item.Hodnota2 is IComparable)
                                {
                                    IComparable m_value = (IComparable)value;
                                    IComparable m_start = (IComparable)item.Hodnota1;
                                    IComparable m_end = (IComparable)item.Hodnota2;
                                    if (m_start.CompareTo(m_end) > 0)
                                    {
                                        m_start = (IComparable)item.Hodnota2;
                                        m_end = (IComparable)item.Hodnota1;
                                    }
                                    if (m_value.CompareTo(m_start) < 0 || m_value.CompareTo(m_end) > 0)
                                        nastavBarvuRadku(dataGridRow, item.Barva);
                                }
                                break;
                            case AvGridViewColumnCondition.IsNot:
                                if (!value.Equals(item.Hodnota1)) nastavBarvuRadku(dataGridRow, item.Barva);
                                break;
                            default:
                                throw new Exception(string.Format("Podmínka AvGridViewColumnCondition '{0}' pro definici AvisGridStyle není v AbsDataGrid podporována", item.AbstractColumnCondition));
                        }
                    }
                }
            }
        }

        private void nastavBarvuRadku(DataGridRow dataGridRow, System.Drawing.Color color)
        {
            // Only the RGB channels are copied, so the resulting brush is always opaque regardless
            // of the alpha of the supplied colour.
            dataGridRow.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(color.R, color.G, color.B));
        }

        /// <summary>
        /// After columns are rebuilt, each new column not yet a key takes over the aggregate of the
        /// single old key with the same SortMemberPath. Example: an old CENA column with Sum is
        /// removed and the new CENA column added with Sum. If two old keys share the path, neither
        /// is moved, and old keys with no new match stay in the map.
        /// </summary>
        internal void AktualizujAggregateColumns()
        {
            if (aggregateColumns.Count > 0)
            { 
                foreach (var column in this.Columns)
                {
                    if (!aggregateColumns.ContainsKey(column))
                    {
                        if (aggregateColumns.Keys.Count(dgc => dgc.SortMemberPath == column.SortMemberPath) == 1)
                        {
                            DataGridColumn puvodniSloupec = aggregateColumns.Keys.First(dgc => dgc.SortMemberPath == column.SortMemberPath);
                            SummaryType st = aggregateColumns[puvodniSloupec];
                            aggregateColumns.Remove(puvodniSloupec);
                            aggregateColumns.Add(column, st);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attaches each pending name to the first column whose SortMemberPath equals it; names
        /// with no such column are lost because the pending map is cleared at the end either way.
        /// </summary>
        private void preklopAggregateColumnStrings()
        {
            foreach (KeyValuePair<string, SummaryType> item in aggregateColumnsStrings)
            {
                foreach (DataGridColumn column in this.Columns)
                {
                    if (column.SortMemberPath == item.Key)
                    {
                        aggregateColumns.Add(column, item.Value);
                        break;
                    }
                }
            }
            aggregateColumnsStrings.Clear();
        }

        string[] longDateTimeColumns;

        /// <summary>
        /// Listed DateTime columns are shown with date and time, all other DateTime columns with
        /// date only; changes apply on the next column build.
        /// </summary>
        public string[] LongDateTimeColumns
        {
            get { return longDateTimeColumns; }
            set { longDateTimeColumns = value; }
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element and stops at the first column header
        /// or ToggleButton, attaching a context menu before the right-click opens it. A menu is
        /// built only once per header or toggle object and then reused, so its captions reflect the
        /// column header at creation time.
        /// </summary>
        private void AbsDataGridTemp_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DependencyObject originalSource = (DependencyObject)e.OriginalSource;
            while (originalSource != null)
            {
                if (originalSource is DataGridColumnHeader)
                {
                    if (((DataGridColumnHeader)originalSource).ContextMenu == null)
                        ((DataGridColumnHeader)originalSource).ContextMenu = getHeaderContextMenu((DataGridColumnHeader)originalSource);
                    break;
                }
                else if (originalSource is ToggleButton)
                {
                    if (((ToggleButton)originalSource).ContextMenu == null)
                        ((ToggleButton)originalSource).ContextMenu = getGroupItemContextMenu((ToggleButton)originalSource);
                    break;
                }
                else if (originalSource != null) originalSource = VisualTreeHelper.GetParent(originalSource);
                else break;
            }
        }

        private void itemUnGroup_Click(object sender, EventArgs e)
        {
            // Removes the most recently added group level regardless of which group toggle the
            // menu was opened on.
            ToggleButton tb = (ToggleButton)((CYVETOMenuItem)sender).Tag;
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(this.ItemsSource);
            if (collectionView.GroupDescriptions.Count > 0) collectionView.GroupDescriptions.RemoveAt(collectionView.GroupDescriptions.Count- 1);
        }

        private void itemAFPocet_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            // Each aggregate item passes the header's column and its SummaryType to ParentGrid
            // with true, which distinguishes a user choice from the recalculation in
            // SpocitejAgregacniFunkce.
            ParentGrid.NastavAgregacniFunkci(header.Column, SummaryType.Count, true);
        }

        private void itemAFOdstranit_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            // SummaryType.None is the value used to remove the aggregate from the column.
            ParentGrid.NastavAgregacniFunkci(header.Column, SummaryType.None, true);
        }

        private void itemAFSuma_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            ParentGrid.NastavAgregacniFunkci(header.Column, SummaryType.Sum, true);
        }

        private void itemAFPrumer_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            ParentGrid.NastavAgregacniFunkci(header.Column, SummaryType.Average, true);
        }

        private void itemAFMaximum_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            ParentGrid.NastavAgregacniFunkci(header.Column, SummaryType.Max, true);
        }

        private void itemAFMinimum_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            ParentGrid.NastavAgregacniFunkci(header.Column, SummaryType.Min, true);
        }


        private void itemZmrazit_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            // DisplayIndex of the clicked header becomes the frozen count, so only the columns to
            // its left freeze; clicking the header at position 2 freezes the first two columns and
            // 0 unfreezes all. ParentGrid then applies the same count to its aggregate grids.
            this.FrozenColumnCount = header.DisplayIndex;
            ParentGrid.NastavFrozenColumnsAgregacnimGridum();
        }

        /// <summary>
        /// An existing sort on the column is replaced in place so it keeps its priority; otherwise
        /// the column is appended as the lowest-priority sort key. With sorts NAZEV Desc and CENA
        /// Asc, ascending on NAZEV gives NAZEV Asc, CENA Asc.
        /// </summary>
        private void itemSeraditVzestupne_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            string nazevSloupce = header.Column.SortMemberPath;
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(this.ItemsSource);
            if (collectionView.SortDescriptions.Count(s => s.PropertyName == nazevSloupce) == 1)
            {
                SortDescription sdirem = collectionView.SortDescriptions.First(s => s.PropertyName == nazevSloupce);
                int indexPuvodnihoSortingu = collectionView.SortDescriptions.IndexOf(sdirem);
                collectionView.SortDescriptions[indexPuvodnihoSortingu] = new SortDescription(nazevSloupce, ListSortDirection.Ascending);
            }
            else
            {
                collectionView.SortDescriptions.Add(new SortDescription(nazevSloupce, ListSortDirection.Ascending));
            }
        }

        /// <summary>
        /// Mirror of the ascending handler: an existing sort on the column keeps its position and
        /// only flips direction, a new one goes last.
        /// </summary>
        private void itemSeraditSestupne_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            string nazevSloupce = header.Column.SortMemberPath;
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(this.ItemsSource);
            if (collectionView.SortDescriptions.Count(s => s.PropertyName == nazevSloupce) == 1)
            {
                SortDescription sdirem = collectionView.SortDescriptions.First(s => s.PropertyName == nazevSloupce);
                int indexPuvodnihoSortingu = collectionView.SortDescriptions.IndexOf(sdirem);
                collectionView.SortDescriptions[indexPuvodnihoSortingu] = new SortDescription(nazevSloupce, ListSortDirection.Descending);
            }
            else
            {
                collectionView.SortDescriptions.Add(new SortDescription(nazevSloupce, ListSortDirection.Descending));
            }
        }

        /// <summary>
        /// Removes only this column's sort description; the remaining keys keep their relative
        /// priority.
        /// </summary>
        private void itemNeradit_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            string nazevSloupce = header.Column.SortMemberPath;
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(this.ItemsSource);
            if (collectionView.SortDescriptions.Count(s=>s.PropertyName == nazevSloupce) == 1)
            {
                SortDescription sdirem = collectionView.SortDescriptions.First(s => s.PropertyName == nazevSloupce);
                collectionView.SortDescriptions.Remove(sdirem);
            }
        }

        /// <summary>
        /// Requires a bound column and assumes every existing group description is a
        /// PropertyGroupDescription. A column already grouped is ignored; otherwise a new innermost
        /// level is added, its header text recorded and CYVETOGroupingChanged raised with null
        /// args.
        /// </summary>
        private void itemGroup_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            string nazevSloupce = ((DataGridBoundColumn)header.Column).SortMemberPath;
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(this.ItemsSource);
            if (collectionView.GroupDescriptions.Count(g => ((PropertyGroupDescription)g).PropertyName == nazevSloupce) == 0)
            {
                PropertyGroupDescription pgd = new PropertyGroupDescription(nazevSloupce);
                collectionView.GroupDescriptions.Add(pgd);

                columnHeaderTextsInGroups.Add(header.Content.ToString());
                if (CYVETOGroupingChanged != null) this.CYVETOGroupingChanged(this, null);
            }
        }

        /// <summary>
        /// Removes the group level for this column wherever it sits in the group order, drops its
        /// header text and recomputes aggregates because group totals change.
        /// </summary>
        private void itemUnGroupSelected_Click(object sender, EventArgs e)
        {
            DataGridColumnHeader header = (DataGridColumnHeader)((CYVETOMenuItem)sender).Tag;
            string nazevSloupce = ((DataGridBoundColumn)header.Column).SortMemberPath;
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(this.ItemsSource);
            if (collectionView.GroupDescriptions.Count(g => ((PropertyGroupDescription)g).PropertyName == nazevSloupce) == 1)
            {
                GroupDescription gd = collectionView.GroupDescriptions.First(g => ((PropertyGroupDescription)g).PropertyName == nazevSloupce);
                collectionView.GroupDescriptions.Remove(gd);

                columnHeaderTextsInGroups.Remove(header.Content.ToString());
                if (CYVETOGroupingChanged != null) this.CYVETOGroupingChanged(this, null);

                SpocitejAgregacniFunkce();
            }
        }

        private CYVETOContextMenu getGroupItemContextMenu(ToggleButton _groupIt)
        {
            // The toggle is stored in Tag so the handler receives the group toggle the menu
            // belongs to.
            CYVETOContextMenu itemContext = new CYVETOContextMenu();
            CYVETOMenuItem unGroup = new CYVETOMenuItem("Zrušit poslední skupinu");
            unGroup.Tag = _groupIt;
            unGroup.Click += new EventHandler(itemUnGroup_Click);

            itemContext.Items.Add(unGroup);
            return itemContext;
        }
        /// <summary>
        /// Every item carries the header in Tag so that the shared click handlers know which column
        /// the click was for; the aggregate items sit in one submenu.
        /// </summary>
        private CYVETOContextMenu getHeaderContextMenu(DataGridColumnHeader _header)
        {
            CYVETOContextMenu itemContext = new CYVETOContextMenu();
            CYVETOMenuItem item1 = new CYVETOMenuItem("Seřadit vzestupně");
            item1.Tag = _header;
            item1.CYVETOImageSource = "Images/univerzalni/pridat.ico";
            item1.Click += new EventHandler(itemSeraditVzestupne_Click);

            CYVETOMenuItem item2 = new CYVETOMenuItem("Seřadit sestupně");
            item2.Tag = _header;
            item2.Click += new EventHandler(itemSeraditSestupne_Click);

            CYVETOMenuItem item6 = new CYVETOMenuItem("Zrušit řazení");
            item6.Tag = _header;
            item6.Click += new EventHandler(itemNeradit_Click);

            CYVETOMenuItem item5 = new CYVETOMenuItem(string.Format("Odstranit seskupení podle \"{0}\"", _header.Column.Header));
            item5.Tag = _header;
            item5.Click += new EventHandler(itemUnGroupSelected_Click);

            CYVETOMenuItem item4 = new CYVETOMenuItem(string.Format("Seskupit podle \"{0}\"", _header.Column.Header));
            item4.Tag = _header;
            item4.Click += new EventHandler(itemGroup_Click);

            CYVETOMenuItem item3 = new CYVETOMenuItem(string.Format("Zmrazit sloupce před sloupcem \"{0}\"", _header.Column.Header));
            item3.Tag = _header;
            item3.Click += new EventHandler(itemZmrazit_Click);

            //Agregační funkce
            CYVETOMenuItem item7 = new CYVETOMenuItem("Agregační funkce");

            CYVETOMenuItem item7_1 = new CYVETOMenuItem("Minimum");
            item7_1.Tag = _header;
            item7_1.Click += new EventHandler(itemAFMinimum_Click);

            CYVETOMenuItem item7_2 = new CYVETOMenuItem("Maximum");
            item7_2.Tag = _header;
            item7_2.Click += new EventHandler(itemAFMaximum_Click);

            CYVETOMenuItem item7_3 = new CYVETOMenuItem("Průměr");
            item7_3.Tag = _header;
            item7_3.Click += new EventHandler(itemAFPrumer_Click);

            CYVETOMenuItem item7_4 = new CYVETOMenuItem("Suma");
            item7_4.Tag = _header;
            item7_4.Click += new EventHandler(itemAFSuma_Click);

            CYVETOMenuItem item7_5 = new CYVETOMenuItem("Počet");
            item7_5.Tag = _header;
            item7_5.Click += new EventHandler(itemAFPocet_Click);

            CYVETOMenuItem item7_6 = new CYVETOMenuItem("Zrušit");
            item7_6.Tag = _header;
            item7_6.Click += new EventHandler(itemAFOdstranit_Click);

            item7.Items.Add(item7_1);
            item7.Items.Add(item7_2);
            item7.Items.Add(item7_3);
            item7.Items.Add(item7_4);
            item7.Items.Add(item7_5);
            item7.Items.Add(item7_6);

            itemContext.Items.Add(item1);
            itemContext.Items.Add(item2);
            itemContext.Items.Add(item6);
            itemContext.Items.Add(item3);
            itemContext.Items.Add(new CYVETOSeparator());
            itemContext.Items.Add(item7);

            return itemContext;
        }


        CYVETOContextMenu rowsContextMenu = null;

        public void SetRowsContextMenu(CYVETOContextMenu _rowsContextMenu)
        {
            // Only stored; nothing in this class attaches it to rows.
            rowsContextMenu = _rowsContextMenu;            
        }

        public void SetHeaderTooltip(string columnName, string newText)
        { 
            
        }

        #region Row Change

        // AbsDataGrid - metoda oznaceni radku....

        public void OznacNejblizsiRadek(int _cisloradku, string _idRadku, bool _vyvolejRowChange)
        {
            // Selects a row by ID, falling back to a row number. The DataView is searched in order
            // for a row whose idColumnName value as text equals _idRadku; if none matches, the
            // number is clamped into the view, so -3 becomes 0 and 50 with 10 rows becomes 9. In
            // multi-select the row is added to the selection, and only with _vyvolejRowChange also
            // made current and scrolled to. A null or empty view does nothing.
            System.Data.DataView dv = (System.Data.DataView)this.ItemsSource;
            bool nalezenId = false;

            if (dv != null && dv.Count > 0)
            {
                if (!string.IsNullOrEmpty(_idRadku))
                {
                    for (int i = 0; i < dv.Count; i++)
                        if (_idRadku == dv[i][idColumnName].ToString())
                        {
                            nalezenId = true;
                            if (IsMultiSelect)
                            {
                                if (_vyvolejRowChange)
                                {
                                    this.SelectedItems.Add(dv[i]);
                                    this.SelectedItem = dv[i];
                                    this.ScrollIntoView(this.SelectedItem);
                                    break;
                                }
                                else
                                {
                                    this.SelectedItems.Add(dv[i]);
                                    break;
                                }

                            }
                            else
                            {
                                this.SelectedItem = dv[i];
                                this.ScrollIntoView(this.SelectedItem);
                                break;
                            }
                        }    
                }

                if (!nalezenId)
                {
                    _cisloradku = Math.Max(0, _cisloradku);
                    // Clamping means a row removed from the end still lands on the new last row
                    // rather than failing.
                    _cisloradku = Math.Min(dv.Count - 1, _cisloradku);
                    if (IsMultiSelect)
                    {
                        if (_vyvolejRowChange)
                        {
                            this.SelectedItems.Add(dv[_cisloradku]);
                            this.SelectedItem = dv[_cisloradku];
                            this.ScrollIntoView(this.SelectedItem);
                        }
                        else
                        {
                            this.SelectedItems.Add(dv[_cisloradku]);
                        }

                    }
                    else
                    {
                        this.SelectedItem = dv[_cisloradku];
                        this.ScrollIntoView(this.SelectedItem);
                    }
                    
                }
                // CurrentItem follows SelectedItem so that keyboard focus and the current cell
                // match the chosen row.
                this.CurrentItem = this.SelectedItem;
                // With _vyvolejRowChange true, CYVETOSelectedRowChange is raised even when the
                // selected ID did not change.
                vyvolejRowChange(_vyvolejRowChange);

            }
        }
        /// <summary>
        /// Funkce refreshne jeden záznam v interním (not bound) DS gridu a po té refreshne
        /// grid ovládaný přes ItemSource property DataSource
        /// </summary>
        /// <param name="uid">ID identifikující řádek v gridu, kter chcete refreshnout</param>
        /// <param name="_newDr">Řádek, který chcete do datasourcu vložit prázdný pro smazání</param>
        public void RefreshRow(string uid, DataRow _newDr)
        {
            // Looks up the row by ID in the table itself, so rows hidden by RowFilter are found
            // too. A null _newDr removes the found row; a row not present is imported; an existing
            // one is overwritten value by value by column index, so _newDr's table must have the
            // same column order and no more columns than the target. If neither exists nothing
            // happens.
            DataRow drToRefresh = null;
            DataView dv = (DataView)this.ItemsSource;
            if (dv != null)
            {
                foreach (DataRow dr in dv.Table.Rows)
                {
                    if (dr[idColumnName].ToString() == uid)
                    {
                        drToRefresh = dr;
                        break;
                    }
                }

                if (_newDr == null && drToRefresh != null) dv.Table.Rows.Remove(drToRefresh);
                if (_newDr != null && drToRefresh == null) dv.Table.ImportRow(_newDr);
                if (_newDr != null && drToRefresh != null) for (int i = 0; i < _newDr.Table.Columns.Count; i++) drToRefresh[i] = _newDr[i];
            }
        }

        /// <summary>
        /// Znovu načte jeden záznam z datového zdroje a označí ho
        /// </summary>
        public void RefreshRow(string uid, bool vzdyBezVlakna = false)
        {
            // Reloads one record by uid inside the loading flag and both loading events, which are
            // raised with true before and false after even when loading throws. A result with rows
            // replaces the grid row from its first row; an empty result removes it. The row is
            // then reselected by uid, falling back to the index that was current before.
            probihaNacitaniDat = true;
            if (ProbihaNacitaniDatEvent != null) ProbihaNacitaniDatEvent(GuidForXML, true, null);
            if (AfterProbihaNacitaniDatEvent != null) AfterProbihaNacitaniDatEvent(GuidForXML, true, null);
            int aktualniRadek = CurrentRowNumber;
            DataTable nactenaData = null;
            try
            {
                if (ObjektProLoad != null)
                {
                    nactenaData = ObjektProLoad.LoadTable(uid);
                    if (nactenaData != null && nactenaData.Rows.Count > 0)
                    {
                        // More than one returned row is reported in a message box only when
                        // Enviroment.JsemNaProseku() returns true; the first row is used either
                        // way.
                        if (nactenaData.Rows.Count > 1 && Enviroment.JsemNaProseku())
                            CYVETOAplication.MessageBox.Show("Pouze na Proseku: procedura pro RefreshRow vrací více záznamů, což není přípustné: počet záznamů: " + nactenaData.Rows.Count.ToString() + ", objekt: " + ObjektProLoad.SQLObjectName);
                        RefreshRow(uid, nactenaData.Rows[0]);
                    }
                    else RefreshRow(uid, (DataRow)null);
                }
                // If the record was removed, the fallback index picks the row that moved into its
                // place, e.g. removing row 4 of 10 selects the former row 5, now at index 4; the
                // change event is raised even when the ID is the same.
                OznacNejblizsiRadek(aktualniRadek, uid, true);
            }
            finally
            {
                probihaNacitaniDat = false;
                if (ProbihaNacitaniDatEvent != null) ProbihaNacitaniDatEvent(GuidForXML, false, null);
                if (AfterProbihaNacitaniDatEvent != null) AfterProbihaNacitaniDatEvent(GuidForXML, false, null);
            }
        }

        /// <summary>
        /// Vrací aktuální DataRow
        /// </summary>
        /// <returns></returns>
        public DataRow GetCurrentDataRow()
        {
            // Returns null when the selected item is not a DataRowView or its row has been deleted
            // or detached, such as after RefreshRow removed it, so callers never get a dead row.
            DataRow drRet = null;
            object item = this.SelectedItem;
            if (item is System.Data.DataRowView)
            {
                DataRowView drV = (DataRowView)item;
                if (drV.Row.RowState != DataRowState.Deleted && drV.Row.RowState != DataRowState.Detached) drRet = drV.Row;
            }
            return drRet;
        }

        /// <summary>
        /// WPF událost - při změně aktuální řádku panelu vyvolá RowChange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            vyvolejRowChange(false);
        }

        /// <summary>
        /// With no current row the ID is a fresh GUID, which never equals the last one, so every
        /// call without a selected row raises the event. Otherwise the event fires only when the ID
        /// changes or _vzdy is true; it is raised with null sender and args.
        /// </summary>
        private void vyvolejRowChange(bool _vzdy)
        {

            DataRow dr = GetCurrentDataRow();
            string uid = System.Guid.NewGuid().ToString();
            if (dr != null)
            {
                uid = dr[IDColumnName].ToString();
            }
            if (_vzdy || lastSelectedID != uid)
            {
                lastSelectedID = uid;
                if (CYVETOSelectedRowChange != null) this.CYVETOSelectedRowChange(null, null);
            }
        }

        public event EventHandler CYVETOSelectedRowChange;
        #endregion

        public string IDColumnName
        {
            set
            {
                idColumnName = value;
            }
            get
            {
                return idColumnName;
            }
        }

        public DataTable GetDataTable()
        {
            // Assumes ItemsSource is a DataView; any other source makes the cast throw.
            return ((DataView)this.ItemsSource).Table;
        }
        /// <summary>
        /// Wrapper pro this.SelectedIndex. = radek, který je aktivován v gridu.
        /// </summary>
        public int CurrentRowNumber
        {
            set { this.SelectedIndex = value; }
            get { return this.SelectedIndex; }
        }

        /// <summary>
        /// Position is one-based and the total is the count after RowFilter, e.g. the third of 25
        /// visible rows gives "3/25"; with nothing selected SelectedIndex is -1, so the text is
        /// "0/25", and with no source "0/0".
        /// </summary>
        public string GetPocetRadkuInfo()
        {
            DataView dv = (DataView)this.ItemsSource;
            string ret = "0/0";
            if (dv != null)
            {
                int celPocRadku = dv.Count;
                ret = string.Format("{0}/{1}", CurrentRowNumber + 1, celPocRadku);
            }
            return ret;
        }

        private void setColumnHeadersSizeChangedEventHandlers(DependencyObject parent)
        {
            // Recursively visits every visual descendant; removing before adding keeps exactly one
            // subscription per header however often this runs.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is DataGridColumnHeader)
                {
                    DataGridColumnHeader header = (DataGridColumnHeader)child;
                    header.SizeChanged -= new SizeChangedEventHandler(header_SizeChanged);
                    header.SizeChanged += new SizeChangedEventHandler(header_SizeChanged);
                }
                setColumnHeadersSizeChangedEventHandlers(child);
            }
        }

        private void nastavUdalostiZmenSirekSloupcu()
        {
            // One-shot: runs once after each column rebuild and disarms itself.
            if (povolitUdalostiZmenSirkySloupcu)
            {
                setColumnHeadersSizeChangedEventHandlers(this);
                povolitUdalostiZmenSirkySloupcu = false;
            }
        }

        private void header_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Raised with null args for any header resize, so subscribers cannot tell which column
            // changed.
            if (this.CYVETOColumnHeaderSizeChanged != null) this.CYVETOColumnHeaderSizeChanged(this, null);
        }

        public Dictionary<string, Type> TypesForFilterTypeMapping
        {
            get { return typesForFilterTypeMapping; }
        }
        public Dictionary<string, object> ObjectsForFilterTypeMapping
        {
            get { return objectsForFilterTypeMapping; }
        }

        public string[] InvisibleColumns
        {
            get { return invisibleColumns; }
            set { invisibleColumns = value; }
        }

        public bool UzProbehlRequery
        {
            get { return uzProbehlRequery; }
        }

        public string LoadKeyValue
        {
            get { return loadKeyValue; }
            set { loadKeyValue = value; }
        }

        public CYVETO.CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick
        {
            get { return itemForDoubleClick; }
            set { itemForDoubleClick = value; }
        }

        public void ZrusZebru()
        {
            // Setting the alternating background equal to the row background removes the striping;
            // later changes to RowBackground do not update it.
            this.AlternatingRowBackground = this.RowBackground;
        }
        string guidForXML = null;
        public string GuidForXML
        {
            get
            {
                // An unset or whitespace value falls back to the load object's SQL object name, so
                // the settings key, filter key and loading events use that name unless an explicit
                // GUID is set.
                if (string.IsNullOrWhiteSpace(guidForXML) && this.ObjektProLoad != null)
                    return this.ObjektProLoad.SQLObjectName;
                else
                    return guidForXML;
            }
            set
            {
                guidForXML = value;
            }
        }

        public void ShowSelectedRow()
        {
            // Scrolls to the last entry of SelectedItems, not to SelectedItem.
            if (this.SelectedItems != null && this.SelectedItems.Count > 0) this.ScrollIntoView(this.SelectedItems[this.SelectedItems.Count - 1]);
        }

        public void FiltrujSe(string filter)
        {
            if (this.ItemsSource != null)
            {
                DataView dv = (DataView)this.ItemsSource;
                // Uses DataView RowFilter expression syntax and filters on the client only; the
                // loaded data is not reloaded.
                dv.RowFilter = filter;
            }
        }

        /// <summary>
        /// One row per mapped column holding the data set name, the display name and the right
        /// GUID, which is null when ColumnMapping got no rights array.
        /// </summary>
        string[,] visibleColumnDefinition;
        string[] cm_guidsProPravo;

        /// <summary>
        /// Metoda na nastavení překládání sloupců z Dataset do aktuální tabulky.
        /// U gridu důležité pro nastavení práv na jednotlivé sloupce na nich.
        /// </summary>
        /// <returns></returns>
        public string[,] GetColumnMapping()
        {
            return visibleColumnDefinition; //Je v metodě ColumnMapping
        }

        public DataTable GetFilteredRows()
        {
            DataTable filteredRows = null;
            DataView dataView = (DataView)this.ItemsSource;
            // Clone copies only the schema; each row visible after RowFilter and sort is then
            // imported in view order, so the result holds copies that can be changed without
            // touching the grid.
            filteredRows = dataView.Table.Clone();
            foreach (DataRowView rowView in dataView)
            {
                filteredRows.ImportRow(rowView.Row);
            }
            return filteredRows;
        }

        #region Data

        /// <summary>
        /// Nastavení datového zdroje z již načteného DataView
        /// </summary>
        /// <param name="sourceView"></param>
        /// <param name="createColumns"></param>
        private void setDataTable(DataView sourceView, bool createColumns)
        {
            // ItemsSource must be set first because UpdateLayoutI reads the table from it; sort
            // comes last so pending orders apply to the new view.
            this.ItemsSource = sourceView;
            if (createColumns)
            {
                UpdateLayoutI();
            }
            setSortOrder();
        }

        public void SetDataTable(DataTable sourceTable)
        {
            if (sourceTable != null && sourceTable.DefaultView != null)
            {
                // The layout is saved before and restored after the rebuild so user column order,
                // widths and grouping survive new data; ParentGrid must be assigned before any of
                // these overloads is called.
                ParentGrid.UlozNastaveniPredRefresh(false, false);
                setDataTable(sourceTable.DefaultView, true);
                ParentGrid.NactiNastaveniPoRefresh();
            }
        }

        /// <summary>
        /// Like the one-argument overload, but createColumns false keeps the existing columns,
        /// which then bind to the new view by their binding paths.
        /// </summary>
        public void SetDataTable(DataTable sourceTable, bool createColumns)
        {
            if (sourceTable != null && sourceTable.DefaultView != null)
            {
                ParentGrid.UlozNastaveniPredRefresh(false, false);
                setDataTable(sourceTable.DefaultView, createColumns);
                ParentGrid.NactiNastaveniPoRefresh();
            }
        }

        public void SetDataTable(DataView sourceView, bool createColumns)
        {
            if (sourceView != null)
            {
                ParentGrid.UlozNastaveniPredRefresh(false, false);
                setDataTable(sourceView, createColumns);
                ParentGrid.NactiNastaveniPoRefresh();
            }
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            ColumnMapping(dataSetNames, publicNames, null);
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            // Both checks run before anything is stored, so a mismatch leaves the previous mapping
            // intact. Example: names NAZEV, CENA with captions Název, Cena and no rights give rows
            // [NAZEV, Název, null] and [CENA, Cena, null]. The mapping takes effect only at the
            // next UpdateLayoutI.
            int pocetColumn = dataSetNames.Length;
            if (pocetColumn != publicNames.Length) throw new Exception("Počet definovaných sloupců v datasetu musí být stejný jako počet jejich popisků");
            if (guidsProPravo != null && pocetColumn != guidsProPravo.Length) throw new Exception("Každý sloupec v datasetu musí mít definovaná práva");

            this.ColumnMappingDataSetNames = dataSetNames;
            this.ColumnMappingPublicNames = publicNames;
            this.cm_guidsProPravo = guidsProPravo;

            //protože nemohu předat více parametrů do propieties :(
            visibleColumnDefinition = new string[dataSetNames.Length, 3];
            for (int i = 0; i < dataSetNames.Length; i++)
            {
                visibleColumnDefinition[i, 0] = dataSetNames[i];
                visibleColumnDefinition[i, 1] = publicNames[i];
                if (guidsProPravo != null) visibleColumnDefinition[i, 2] = guidsProPravo[i];
            }
        }

        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        {
            // Recreated when missing so the method works after the map has been dropped.
            if (sloupceSeZmenenymPoctemDesetinnychMist == null)
            {
                //Je třeba ošetřit celý cyklus init() - destroy() - init()
                sloupceSeZmenenymPoctemDesetinnychMist = new Dictionary<string, int>();
            }
            // The last setting for a name wins; it applies only to columns created afterwards.
            if (sloupceSeZmenenymPoctemDesetinnychMist.ContainsKey(nazevSloupce))
            {
                sloupceSeZmenenymPoctemDesetinnychMist[nazevSloupce] = pocetDesetin;
            }
            else
            {
                sloupceSeZmenenymPoctemDesetinnychMist.Add(nazevSloupce, pocetDesetin);
            }
        }

        /// <summary>
        /// A null or empty array changes nothing; every name gets the same number of decimal
        /// places.
        /// </summary>
        public void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin)
        {
            if (nazvySloupcu != null && nazvySloupcu.Length > 0)
            {
                foreach (string item in nazvySloupcu)
                {
                    SetColumnNumericFormat(item, pocetDesetin);
                }
            }
        }

        /// <summary>
        /// Vytvoří sloupce v datagridu na základě namapování v ColumnMapping
        /// </summary>
        public void UpdateLayoutI()
        {
            // Always clears the columns first; with AutoGenerateColumns the grid generates its
            // own, and the mapping, pending aggregates and header hooks are skipped. Otherwise
            // columns come in mapping order from ColumnMapping arrays, or from rwGridColumns for
            // SSWRWGrid use. A mapped name missing from the table shows a message box and is
            // skipped while the remaining columns are still created.
            Columns.Clear();
            DataTable cf = ((DataView)this.ItemsSource).Table;
            if (!this.AutoGenerateColumns)
            {
                if (!this.UsedForSSWRWGrid && ColumnMappingDataSetNames != null && ColumnMappingPublicNames != null)
                {
                    // PublicNames is indexed with the same i, relying on the equal lengths
                    // ColumnMapping enforces.
                    for (int i = 0; i < ColumnMappingDataSetNames.Length; i++)
                    {
                        if (!cf.Columns.Contains(ColumnMappingDataSetNames[i]))  CYVETOAplication.MessageBox.Show(string.Format("Neexistuje sloupec {0} v datovém zdroji gridu.", ColumnMappingDataSetNames[i]));
                        else
                        {
                            DataGridBoundColumn dgc = vytvorSloupecPodleZdroje(ColumnMappingDataSetNames[i], ColumnMappingPublicNames[i], cf);
                            // A hidden column still exists in Columns, so SortMemberPath lookups,
                            // aggregates and GetGridColumns still find it.
                            if (invisibleColumns != null && invisibleColumns.Contains(ColumnMappingDataSetNames[i]))
                            {
                                // An invisible column is kept in the grid but collapsed.
                                dgc.Visibility = System.Windows.Visibility.Collapsed;
                            }
                            this.Columns.Add(dgc);
                        }
                    }
                }
                else if (this.UsedForSSWRWGrid && this.rwGridColumns.Count > 0)
                {
                    foreach (SSWRWGridColumnDefinition colDef in rwGridColumns)
                    {
                        if (!cf.Columns.Contains(colDef.DataPropertyName)) CYVETOAplication.MessageBox.Show(string.Format("Neexistuje sloupec {0} v datovém zdroji gridu.", colDef.DataPropertyName));
                        else
                        {
                            var dgc = vytvorTemplateColumnPodleDefinice(colDef, cf);
                            if (invisibleColumns != null && invisibleColumns.Contains(colDef.DataPropertyName))
                            {
                                dgc.Visibility = System.Windows.Visibility.Collapsed;
                            }
                            this.Columns.Add(dgc);
                        }
                    }
                }

                //Je třeba, aby se data propagovala na Column.
                preklopAggregateColumnStrings();
                AktualizujAggregateColumns();
                // Arms the header size hook for the first row that loads with the new columns.
                povolitUdalostiZmenSirkySloupcu = true;
            }
        }

        /// <summary>
        /// Boolean columns become check-box columns and everything else text columns. DateTime
        /// columns use the current culture's short date pattern, plus its short time pattern for
        /// LongDateTimeColumns; decimal columns use F2 or the configured places, so 3 places gives
        /// "{0:F3}" and 1.5 shows as 1.500. Other types get no format.
        /// </summary>
        private DataGridBoundColumn vytvorSloupecPodleZdroje(string dataSetName, string columnName, DataTable zdroj)
        {
            DataGridBoundColumn dgc = null;
            string format = "";
            if (dgc == null && zdroj.Columns[dataSetName].DataType == typeof(bool)) dgc = new DataGridCheckBoxColumn();
            if (dgc == null) dgc = new DataGridTextColumn();

            if (zdroj.Columns[dataSetName].DataType == typeof(DateTime))
            {
                string shDate = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                string shTime = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
                if (!existInArray(LongDateTimeColumns, dataSetName)) format = "{0:" + shDate + "}";
                else format = "{0:" + shDate + "} {0:" + shTime + "}";
            }


            if (zdroj.Columns[dataSetName].DataType == typeof(decimal))
            {
                format = "{0:F2}";
                if (sloupceSeZmenenymPoctemDesetinnychMist.ContainsKey(dataSetName))
                {
                    format = "{0:F" + sloupceSeZmenenymPoctemDesetinnychMist[dataSetName].ToString() + "}";
                }
            }
            dgc.Header = columnName;

            Binding binding_Celkem = new Binding(dataSetName);
            // Edits are written into the DataRow when the editing element loses focus, not on each
            // keystroke.
            binding_Celkem.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;


            dgc.Binding = binding_Celkem;
            // Boolean columns never get a StringFormat because their format stays empty.
            if (dgc != null && !string.IsNullOrEmpty(format)) dgc.Binding.StringFormat = format;
            return dgc;
        }

        #endregion



        /// <summary>
        /// Re-applies every stored aggregate through ParentGrid with false, as after a reload or
        /// regrouping; a null map is replaced by an empty one and nothing is recalculated.
        /// </summary>
        public void SpocitejAgregacniFunkce()
        {
            if (aggregateColumns != null)
            {
                foreach (KeyValuePair<DataGridColumn, SummaryType> item in aggregateColumns)
                {
                    ParentGrid.NastavAgregacniFunkci(item.Key, item.Value, false);
                }
            }
            else
            {
                aggregateColumns = new Dictionary<DataGridColumn, SummaryType>();
            }
        }

        /// <summary>
        /// Lists sort keys in priority order, e.g. "NAZEV Asc,CENA Desc"; it is empty when there is
        /// no source or no sort.
        /// </summary>
        public string GetSort()
        {
            string ret = string.Empty;
            if (this.ItemsSource != null)
            {
                ICollectionView collectionView = CollectionViewSource.GetDefaultView(this.ItemsSource);
                foreach (SortDescription item in collectionView.SortDescriptions)
                {
                    ret += string.IsNullOrEmpty(ret) ? "" : ",";
                    ret += item.PropertyName;
                    ret += item.Direction == ListSortDirection.Ascending ? " Asc" : " Desc";
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the grid's own DataRow objects, so edits to them show in the grid;
        /// GetSelectedRows below returns copies instead. The result is an empty array when nothing
        /// is selected or SelectedIndex is -1.
        /// </summary>
        public DataRow[] GetSelectedRowsSpojeneSGridem()
        {
            DataRow[] ret = new DataRow[0];
            IList items = this.SelectedItems;
            if (this.CurrentRowNumber > -1 && items != null && items.Count > 0)
            {
                ret = new DataRow[items.Count];
                for (int i = 0; i < items.Count; i++)
                {
                    ret[i] = ((DataRowView)items[i]).Row;
                }
            }
            return ret;
        }

        public DataTable GetSelectedRows()
        {
            DataTable selectedRows = null;
            IList items = this.SelectedItems;
            if (items != null && items.Count > 0)
            {
                // The schema is taken from the first selected row's table and each selected row is
                // imported, giving a detached copy in selection order; with nothing selected the
                // result is null.
                selectedRows = ((DataRowView)items[0]).DataView.Table.Clone();
                foreach (DataRowView rowView in items)
                {
                    selectedRows.ImportRow(rowView.Row);
                }
            }
            return selectedRows;
        }

        public bool IsMultiSelect
        {
            // Extended selection counts as multi-select; setting false falls back to Single, never
            // to SingleRow modes.
            get { return this.SelectionMode == DataGridSelectionMode.Extended; }
            set { this.SelectionMode = value ? DataGridSelectionMode.Extended : DataGridSelectionMode.Single; }
        }

        public void RefreshDataset()
        {
            RefreshDataset(false);
        }
        public void RefreshDataset(bool vzdyBezVlakna)
        {
            // Runs on a Task only when the last requery was asynchronous and the caller did not
            // force synchronous loading; vzdyBezVlakna true always loads on the calling thread.
            if (veVlakne && !vzdyBezVlakna)
            {
                System.Threading.Tasks.Task taskA = new System.Threading.Tasks.Task(refreshDataset);
                // The continuation runs only if the task faults and reports the innermost
                // exception on the UI thread, because the task itself has no UI access.
                taskA.ContinueWith(t => this.Dispatcher.Invoke(new Action(() => CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(t.Exception.GetBaseException()))), System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
                taskA.Start();
            }
            else
            {
                refreshDataset();
            }
        }

        private void refreshDataset()
        {
            refreshDataset(false);
        }

        /// <summary>
        /// May run on a worker thread, so every UI step is marshalled with Dispatcher.Invoke, which
        /// waits for it. The grid is detached and disabled before loading and re-enabled afterwards
        /// even if GetTable throws, in which case the grid stays empty and the exception
        /// propagates. ProbihaNacitaniDatEvent is raised on the calling thread,
        /// AfterProbihaNacitaniDatEvent on the UI thread.
        /// </summary>
        private void refreshDataset(bool createColumns)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                ParentGrid.UlozNastaveniPredRefresh(false, false);
                this.ItemsSource = null;
                this.IsEnabled = false;
            }));
            probihaNacitaniDat = true;
            if (ProbihaNacitaniDatEvent != null) ProbihaNacitaniDatEvent(GuidForXML, true, null);
            if (AfterProbihaNacitaniDatEvent != null) this.Dispatcher.Invoke(new Action(() => AfterProbihaNacitaniDatEvent(GuidForXML, true, null)));
            try
            {
                // Loading runs outside the dispatcher so a long query does not block the UI when
                // this method runs on a task.
                DataTable data = GetTable();
                this.Dispatcher.Invoke(new Action(() => setDataTable(data.DefaultView, createColumns)));
            }
            finally
            {
                probihaNacitaniDat = false;
                if (ProbihaNacitaniDatEvent != null) ProbihaNacitaniDatEvent(GuidForXML, false, null);
                if (AfterProbihaNacitaniDatEvent != null)
                {
                    this.Dispatcher.Invoke(new Action(() => AfterProbihaNacitaniDatEvent(GuidForXML, false, null)));
                }
                this.Dispatcher.Invoke(new Action(() =>
                {
                    ParentGrid.NactiNastaveniPoRefresh();
                    this.IsEnabled = true;
                    // Aggregates are recalculated last, after the layout is restored, so they
                    // apply to the final grouping.
                    SpocitejAgregacniFunkce();
                }));
            }
        }

        public void FilterData()
        {
            FilterData(false);
        }

        public void FilterData(bool vzdyBezVlakna)
        {
            // Data are reloaded only when the user confirms the filter dialog; cancelling keeps
            // the current rows.
            if (zobrazFilter()) RefreshDataset(vzdyBezVlakna);
        }

        /// <summary>
        /// A negative handle clears the whole selection; a handle past the view's end is ignored.
        /// In single-select the selection is cleared only if that row is the selected one.
        /// </summary>
        public void UnselectRow(int rowHandle)
        {
            DataView dataView = (DataView)this.ItemsSource;
            if (rowHandle < 0)
            {
                if (IsMultiSelect) this.SelectedItems.Clear();
                else this.SelectedIndex = -1;
            }
            else if (dataView.Count > rowHandle)
            {
                DataRowView rowView = dataView[rowHandle];
                if (IsMultiSelect)
                {
                    if (this.SelectedItems.Contains(rowView))
                    {
                        this.SelectedItems.Remove(rowView);
                    }
                }
                else
                {
                    if (this.SelectedItem == rowView)
                    {
                        this.SelectedIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Matches the column's text case-insensitively and skips DBNull. Returns -1 when no column
        /// is given, otherwise the number of matched rows in multi-select (added to any existing
        /// selection) or 1 or 0 in single-select. Example: values "abc" and "ABC" with sValue "Abc"
        /// return 2 in multi-select; a null sValue returns 0.
        /// </summary>
        public int SelectRows(string sColumn, string sValue)
        { 
            int ret = -1;
            if (!string.IsNullOrEmpty(sColumn))
            {
                ret = 0;
                DataView dataView = (DataView)this.ItemsSource;
                foreach (DataRowView rowView in dataView)
                {
                    if (sValue != null && rowView[sColumn] != System.DBNull.Value && rowView[sColumn].ToString().ToLower() == sValue.ToLower())
                    {
                        if (IsMultiSelect)
                        {
                            this.SelectedItems.Add(rowView);
                            ret++;
                        }
                        else
                        {
                            this.SelectedItem = rowView;
                            ret = 1;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Unlike the single-value overload the comparison is case-sensitive, and DBNull turns into
        /// an empty string, so an empty entry in sValues matches null cells. In single-select it
        /// stops at the first matching row in view order.
        /// </summary>
        public void SelectRows(string sColumn, string[] sValues)
        {
            bool oneRowChanged = false;
            if (!string.IsNullOrEmpty(sColumn) && sValues != null && sValues.Length > 0)
            {
                DataView dataView = (DataView)this.ItemsSource;
                foreach (DataRowView rowView in dataView)
                {
                    foreach (string valueItem in sValues)
                    {
                        if (rowView[sColumn].ToString() == valueItem)
                        {
                            if (IsMultiSelect)
                            {
                                this.SelectedItems.Add(rowView);
                            }
                            else
                            {
                                this.SelectedItem = rowView;
                                oneRowChanged = true;
                                break;
                            }
                        }
                    }
                    if (!IsMultiSelect && oneRowChanged)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each number goes through OznacNejblizsiRadek, so out-of-range numbers are clamped: [2,
        /// 99] with 10 rows selects rows 2 and 9. Only the first raises the row change and becomes
        /// the current item; in single-select only the first number is used.
        /// </summary>
        public void SelectRows(int[] radky)
        { 
            if(radky != null && radky.Length > 0)
            {
                int pocitadlo = 0;
                foreach (int item in radky)
                {
                    OznacNejblizsiRadek(item, null, (pocitadlo == 0));
                    
                    if(!IsMultiSelect)
                    {
                        break;
                    }
                    else
                    {
                        pocitadlo++;
                    }
                }
            }
        }

        /// <summary>
        /// Positions are indexes into Items, which reflect the current sort and filter, listed in
        /// SelectedItems order; nothing selected gives an empty array, never null.
        /// </summary>
        public int[] GetSelectedRowsNumbers()
        {
            int[] ret = null;
            IList items = this.SelectedItems;

            if (items != null && items.Count > 0)
            {
                ret = new int[items.Count];
                int i = -1;
                int i2 = 0;
                foreach (DataRowView rowView in items)
                {
                    i2 = this.Items.IndexOf(rowView);
                    ret[++i] = i2;
                }
            }
            else
            {
                ret = new int[0];
            }
            return ret;
        } 

        public Dictionary<string, string> SQLColumnMapping
        {
            get { return sqlColumnMapping; }
            set { sqlColumnMapping = value; }
        }

        /// <summary>
        /// Requery() and RequeryVeVlakne() switch this off and nothing in the load path turns it
        /// back on; only the property setter does.
        /// </summary>
        private bool zobrazitFilterPriPrvnimNacteni = true;
        /// <summary>
        /// Turned off for one load by RequeryVeVlakneBezCount and reset to true at the end of every
        /// requery.
        /// </summary>
        private bool zjistitPocetZaznamuPriPrvnimNacteni = true;
        /// <summary>
        /// Default record count limit passed to the record-count check and the filter form;
        /// Requery(int) and RequeryVeVlakne(int) replace it permanently.
        /// </summary>
        private int maxRecordCount = 1000;

        public void Requery(int maxCount)
        {
            maxRecordCount = maxCount;
            requery(false);
        }
        public void Requery()
        {
            zobrazitFilterPriPrvnimNacteni = false;
            requery(false);
        }

        public void RequeryVeVlakne(int maxCount)
        {
            maxRecordCount = maxCount;
            requery(true);
        }

        public void RequeryVeVlakne()
        {
            zobrazitFilterPriPrvnimNacteni = false;
            requery(true);
        }

        public void RequeryVeVlakneBezCount()
        {
            zjistitPocetZaznamuPriPrvnimNacteni = false;
            requery(true);
        }

        /// <summary>
        /// With ObjektProLoad set, an asynchronous requery first builds columns on the UI thread
        /// from an empty result and then loads rows on a task; a synchronous one loads and rebuilds
        /// columns in one step. When the filter is shown first, rows load only if the check returns
        /// true. A null ObjektProLoad loads nothing.
        /// </summary>
        private void requery(bool asynchronous)
        {
            veVlakne = asynchronous;
            try
            {
                if (ObjektProLoad != null)
                {
                    if (asynchronous)
                    {
                        this.ParentGrid.UlozNastaveniPredRefresh(true, true);
                        string originalWhere = ObjektProLoad.Where;
                        // A condition that is never true returns the full column schema with no
                        // rows, so the column build is fast; the real Where is restored
                        // afterwards.
                        ObjektProLoad.Where = " 1=2 ";
                        try
                        {
                            DataTable dt = this.GetTable();
                            setDataTable(dt.DefaultView, true);
                        }
                        finally
                        {
                            // The original Where is put back before the real load, also when
                            // GetTable throws.
                            ObjektProLoad.Where = originalWhere;
                        }
                    }
                    if (zobrazitFilterPriPrvnimNacteni)
                    {
                        if (zkontrolujPocetZazAZobrazFilter())
                        {
                            // RefreshDataset sees veVlakne as true here, so the real load runs on
                            // a task.
                            if (asynchronous) RefreshDataset();
                            else
                                refreshDataset(true);

                        }
                    }
                    else
                    {
                        if (asynchronous) RefreshDataset();
                        else
                            refreshDataset(true);
                    }
                }
            }
            finally
            {
                zjistitPocetZaznamuPriPrvnimNacteni = true;
                uzProbehlRequery = true;
            }
        }

        public void SetAggregateColumns(string[] names, SummaryType[] functions)
        {
            SetAggregateColumns(names, functions, null, null);
        }

        /// <summary>
        /// Replaces all pending aggregates; a repeated name keeps the last function. The length
        /// check runs after clearing, so a mismatch leaves no pending aggregates. Pending entries
        /// attach to columns at the next UpdateLayoutI, e.g. names CENA, MNOZSTVI with Sum, Count
        /// give those aggregates once columns exist.
        /// </summary>
        public void SetAggregateColumns(string[] names, SummaryType[] functions, string[] inColumns, string[] texts)
        {
            aggregateColumnsStrings.Clear();
            if (names.Length != functions.Length) throw new Exception("Počet sloupců musí být stejný jako počet definovaných agregačních funkcí");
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
        /// Tells callers that the two loading events below are raised.
        /// </summary>
        public bool PodporujeProbihaNacitaniDatEvent { get { return true; } }

        /// <summary>
        /// Raised with true when loading starts and false when it ends, keyed by GuidForXML; in
        /// refreshDataset this one fires on the loading thread and the After event on the UI
        /// thread.
        /// </summary>
        public event ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent;
        public event ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent;

        public event SynchronizeDelegate SynchronizeEvent;

        CYVETO.WinControls.Custom.AvisGridStyle[] colorStyles;

        public AvisGridStyle[] ColorStyles
        {
            get { return colorStyles; }
            set { colorStyles = value; }
        }

        /// <summary>
        /// Replaces any pending order; a repeated column keeps the last value. The length check
        /// runs after the reset, so a mismatch leaves no pending order. With a source present the
        /// order applies at once, otherwise at the next setDataTable.
        /// </summary>
        public void SetSortOrder(string[] columns, ColumnSortOrder[] order)
        {
            columnSortOrders = new Dictionary<string, ColumnSortOrder>();

            if (columns.Length != order.Length) throw new Exception("Při nastavení řazení v tabulce musí být počet sloupců shodný s počtem řazení!");
            for (int i = 0; i < columns.Length; i++)
            {
                if (columnSortOrders.ContainsKey(columns[i]))
                {
                    columnSortOrders[columns[i]] = order[i];
                }
                else
                {
                    columnSortOrders.Add(columns[i], order[i]);
                }
            }

            setSortOrder();
        }

        /// <summary>
        /// Every call clears the view's current sort, even when no order is pending, so each new
        /// source starts unsorted until ParentGrid restores the saved layout. Entries marked
        /// nesetrideny are skipped, and the others become sort keys in the map's enumeration order,
        /// which sets their priority.
        /// </summary>
        private void setSortOrder()
        {
            // With no ItemsSource the order stays pending. The order is applied once, then cleared.
            if (this.ItemsSource == null) return;
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(this.ItemsSource);
            collectionView.SortDescriptions.Clear();
            if (columnSortOrders != null && columnSortOrders.Count > 0)
            {
                foreach (var item in columnSortOrders)
                {
                    if (item.Value != ColumnSortOrder.nesetrideny)
                    {
                        collectionView.SortDescriptions.Add(
                            new SortDescription(item.Key, ((item.Value == ColumnSortOrder.vzestupne) ? ListSortDirection.Ascending : ListSortDirection.Descending)));
                    }
                }
            }
            columnSortOrders.Clear();
        }

        private IDataSource objektProLoad;
        /// <summary>
        /// Copy of the load object made when the filter form is first created and passed to it
        /// alongside the live object.
        /// </summary>
        private IDataSource objektProLoad_originalKopieProFilter;

        /// <summary>
        /// Slouží ke spojení z SQL tabulkami
        /// </summary>
        public CYVETO.CYVETOFramework.IDataSource ObjektProLoad
        {
            get { return objektProLoad; }
            // Assigning a new source drops the filter copy and disposes the filter form, so the
            // next dialog is built for the new object.
            set
            {
                objektProLoad_originalKopieProFilter = null;
                if (frmFilter != null)
                {
                    frmFilter.Dispose();
                    frmFilter = null;
                }
                objektProLoad = value;
            }
        }

        public DataRow CurrentDataRow
        {
            // Unlike GetCurrentDataRow, returns the row even when it is deleted or detached, and
            // the selected item must be a DataRowView.
            get
            {
                return (SelectedItem == null) ? null : ((DataRowView)SelectedItem).Row;
            }
        }

        /// <summary>
        /// Načte data z objektu pro load, případně podle klíče LoadKeyValue
        /// </summary>
        public DataTable GetTable()
        {
            // ObjektProLoad must be set; LoadKeyValue selects the keyed load.
            DataTable table = null;
            if (LoadKeyValue != null) table = ObjektProLoad.LoadTable(LoadKeyValue);
            else table = ObjektProLoad.LoadTable();
            return table;
        }

        private bool probihaNacitaniDat = false;
        public bool ProbihaNacitaniDat { get { return probihaNacitaniDat; } }

        public bool ZobrazitFilterPriPrvnimNacteni
        {
            get
            {
                return zobrazitFilterPriPrvnimNacteni;
            }
            set
            {
                zobrazitFilterPriPrvnimNacteni = value;
            }
        }
        CYVETOFilterForm frmFilter = null;

        /// <summary>
        /// Returns true, meaning load, by default. If a default filter was put into the load object
        /// no dialog is shown; otherwise the dialog is shown when filtering on first load is on and
        /// either the count check is off or the filter panel's count check returns true, and then
        /// the load proceeds only on OK. An exception is reported and still returns true, so
        /// loading continues.
        /// </summary>
        private bool zkontrolujPocetZazAZobrazFilter()
        {
            bool ret = true;
            try
            {
                bool filtrNaVstupu = CYVETOFilterPanel.FillDefaultFilterInto(GuidForXML, ObjektProLoad);
                if (!filtrNaVstupu)
                {
                    if (zobrazitFilterPriPrvnimNacteni && (!zjistitPocetZaznamuPriPrvnimNacteni || CYVETOFilterPanel.PouzitFilter(ObjektProLoad, maxRecordCount))) ret = zobrazFilter();
                }
            }
            catch (Exception err)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(err);
            }
            return ret;
        }

        private bool zobrazFilter()
        {
            // The form is created once and kept between calls (DisposeAfterCloseWindow = false),
            // so the user's filter settings survive; it is released in Dispose and when
            // ObjektProLoad is assigned.
            if (frmFilter == null)
            {
                if (objektProLoad_originalKopieProFilter == null && this.ObjektProLoad != null)
                    objektProLoad_originalKopieProFilter = CYVETOFilterPanel.VytvorKopiiObjektuProLoad(this.ObjektProLoad);

                frmFilter = new CYVETOFilterForm();
                frmFilter.DisposeAfterCloseWindow = false;
                frmFilter.Init(CYVETOFilterPanel.FilterTypeEnum.SQL, GuidForXML, ColumnMappingDataSetNames, ColumnMappingPublicNames, ColumnMappingTypes, objectsForFilterTypeMapping,
                               typesForFilterTypeMapping, sqlColumnMapping, ObjektProLoad, objektProLoad_originalKopieProFilter, maxRecordCount, null);
            }
            bool ret = false;
            // For the QuickTask and TaskUser user types the dialog is never shown and the result
            // is false, so FilterData and a filtered first load do not reload.
            if (CYVETO.Sys.AvTrace.UserType != CYVETO.Sys.AvTrace.UserTypeEnum.QuickTask && CYVETO.Sys.AvTrace.UserType != CYVETO.Sys.AvTrace.UserTypeEnum.TaskUser) ret = (System.Windows.Forms.DialogResult.OK == frmFilter.ShowAsDialog());

            return ret;
        }
        /// <summary>
        /// Vrací typy z datového zdroje v aktuálním pořadí. Pokud neexistuje dataZdroj vrací NULL.
        /// </summary>
        public System.Type[] ColumnMappingTypes
        {
            // Types follow the order of ColumnMappingDataSetNames; every mapped name must exist in
            // the current table. The result is null without a mapping or a source, which the
            // filter form receives when it is created before data exist.
            get
            {
                if (ColumnMappingDataSetNames != null && this.ItemsSource != null)
                {
                    List<Type> ret = new List<Type>();
                    DataTable dt = ((DataView)this.ItemsSource).Table;
                    foreach (string item in ColumnMappingDataSetNames)
                    {
                        ret.Add(dt.Columns[item].DataType);
                    }
                    return ret.ToArray();
                }
                return null;
            }
        }

        /// <summary>
        /// Most data and menu paths call ParentGrid without a null check, so it must be assigned
        /// before data are set or menus are used.
        /// </summary>
        AbsDataGridTemp parentGrid;

        public AbsDataGridTemp ParentGrid { get => parentGrid; set => parentGrid = value; }

        bool usedForSSWRWGrid = false;

        /// <summary>
        /// Filled by AddMetaDataInfo in call order; UpdateLayoutI builds SSWRWGrid columns from it
        /// and CellEditEnding finds an edited column's definition in it by DataPropertyName.
        /// </summary>
        private List<SSWRWGridColumnDefinition> rwGridColumns = new List<SSWRWGridColumnDefinition>();
        /// <summary>
        /// Appends one definition; size limits of -1 mean no limit, and the new column appears only
        /// at the next UpdateLayoutI.
        /// </summary>
        internal void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly = true, Type ColumnTypeForCell = null, System.Collections.Hashtable AdditionalParameters = null, Int32 MaxAllowedColumnSize = -1, Int32 MinAllowedColumnSize = -1, object columnDefaultEmptyValue = null, string ObjectName = null, string Polozka = null)
        {
            rwGridColumns.Add(new SSWRWGridColumnDefinition() { 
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
                }
            );
        }

        /// <summary>
        /// The template factory gets the first chance; when it returns null, a standard bound
        /// column is made and given the header, read-only flag and width limits from the
        /// definition. Columns from the factory receive none of these here.
        /// </summary>
        private DataGridColumn vytvorTemplateColumnPodleDefinice(SSWRWGridColumnDefinition columnDefinition, DataTable zdroj)
        {
            DataGridColumn dataColumn = CYVETODataGridTemplateColumnFactory.CreateColumn(columnDefinition, zdroj);
            if (dataColumn == null)
            {
                dataColumn = vytvorSloupecPodleZdroje(columnDefinition.DataPropertyName, columnDefinition.ColumnName, zdroj);
                dataColumn.Header = columnDefinition.ColumnName;
                dataColumn.IsReadOnly = columnDefinition.ReadOnly;
                if (columnDefinition.MaxAllowedColumnSize > -1) dataColumn.MaxWidth = columnDefinition.MaxAllowedColumnSize;
                if (columnDefinition.MinAllowedColumnSize > -1) dataColumn.MinWidth = columnDefinition.MinAllowedColumnSize;
            }
            return dataColumn;
        }

        internal bool UsedForSSWRWGrid { get => usedForSSWRWGrid; set => usedForSSWRWGrid = value; }

        SSWRWGrid2 parentRWGrid;

        internal SSWRWGrid2 ParentRWGrid { get => parentRWGrid; set => parentRWGrid = value; }

        private void AbsDataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (vyhazovatValueChangedEvent && e.EditAction == DataGridEditAction.Commit)
            {
                // Raised only for committed edits in grids used as SSWRWGrid after Loaded, once the
                // value is written back. First throws if the edited column has no definition in
                // rwGridColumns.
                DataRowView dataContext = (DataRowView)e.Row.Item;
                DataRow dataRow = dataContext.Row;

                var columnInFocus = e.Column;
                string columnName = columnInFocus.GetOriginalColumnName();
                FrameworkElement editingElement = e.EditingElement;
                // CellEditEnding fires before the binding writes the edited value into the
                // DataRow, so reading is deferred with BeginInvoke until the commit has completed
                // and the row holds the new value.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    DataRow dataRowOfCurrentCiselnik = null;
                    var columnDefinition = rwGridColumns.First(d => d.DataPropertyName == columnName);
                    if (columnDefinition.LocalControl != null && columnDefinition.LocalControl is CYVETOCiselnik)
                    {
                        CYVETOCiselnik localControl = (CYVETOCiselnik)columnDefinition.LocalControl;
                        // Setting the code list control's Key to the new value makes its
                        // CurrentDataRow the matching record, which is passed along with the
                        // edited row.
                        localControl.Key = dataRow[columnName].ToString();
                        dataRowOfCurrentCiselnik = localControl.CurrentDataRow;
                    }
                    ParentRWGrid.VyvolejColumnValueChangedEvent(editingElement, new AvCellValueChangedEventArgs2(dataRow, dataRowOfCurrentCiselnik, columnName, dataRow[columnName]));
                }));
            }
        }

        private void AbsDataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Only grids used as SSWRWGrid evaluate read-only conditions; for them, the edit is
            // cancelled when any condition for the column matches the row.
            if (this.UsedForSSWRWGrid)
            {
                string columnName = e.Column.GetOriginalColumnName();
                DataGridRow dataGridRow = e.Row;
                DataRowView dataContext = (DataRowView)dataGridRow.Item;
                DataRow dataRow = dataContext.Row;
                bool cancel = vyhodnotZakazEditace(dataRow, columnName);
                e.Cancel = cancel;
            }
        }

        /// <summary>
        /// Checks only conditions whose ReadOnlyColumnName is the edited column, skips those whose
        /// ColumnName is not in the row's table, and returns true at the first match. ParentRWGrid
        /// must be set.
        /// </summary>
        private bool vyhodnotZakazEditace(DataRow row, string readOnlyColumnName)
        {
            bool ret = false;
            
            if (ParentRWGrid.ColumnsConditions != null && ParentRWGrid.ColumnsConditions.Length > 0 && ParentRWGrid.ColumnsConditions.Count(c => c.ReadOnlyColumnName == readOnlyColumnName) > 0)
            {
                IEnumerable<ReadOnlyConditions> conditions = ParentRWGrid.ColumnsConditions.Where(c => c.ReadOnlyColumnName == readOnlyColumnName);
                foreach (var podminkaSloupce in conditions)
                {
                    if (row.Table.Columns.Contains(podminkaSloupce.ColumnName))
                    {
                        object hodnotaSloupce = row[podminkaSloupce.ColumnName];
                        bool zakazanoPodminkou = vyhodnotZakazEditaceProJednuPodminku(podminkaSloupce, hodnotaSloupce);
                        if (zakazanoPodminkou)
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// Returns true when the value meets the condition. Values that are not IComparable, such
        /// as DBNull, never match, not even prazdna or rovna. Interval bounds are swapped when
        /// reversed: Hodnota1 100 and Hodnota2 10 become 10..100, so 50 makes the cell read-only
        /// under jeVIntervaluZa and editable under jeMimoIntervalu. An unknown condition throws
        /// only for IComparable values.
        /// </summary>
        private bool vyhodnotZakazEditaceProJednuPodminku(ReadOnlyConditions podminka, object hodnota)
        {
            bool ret = false;
            IComparable comparizable;
            if (hodnota is IComparable)
            {
                comparizable = (IComparable)hodnota;
                IComparable komparizableMin, komparizableMax;
                switch (podminka.Podminka)
                {
                    case ColumnsConditionsEnum.jeVIntervaluZa:
                        if (podminka.Hodnota1 is IComparable && podminka.Hodnota2 is IComparable)
                        {
                            komparizableMin = (IComparable)podminka.Hodnota1;
                            komparizableMax = (IComparable)podminka.Hodnota2;
                            if (komparizableMin.CompareTo(komparizableMax) > 0)
                            {
                                komparizableMin = (IComparable)podminka.Hodnota2;
                                komparizableMax = (IComparable)podminka.Hodnota1;
                            }
                            if (comparizable.CompareTo(komparizableMin) >= 0 && comparizable.CompareTo(komparizableMax) <= 0)
                                ret = true;
                        }
                        break;
                    case ColumnsConditionsEnum.rovna:
                        // Equals compares by runtime type, so Hodnota1 must have the column's
                        // exact type to match.
                        if (hodnota.Equals(podminka.Hodnota1))
                            ret = true;
                        break;
                    case ColumnsConditionsEnum.jeVetsiNez:
                        if (podminka.Hodnota1 is IComparable)
                        {
                            komparizableMin = (IComparable)podminka.Hodnota1;
                            if (comparizable.CompareTo(komparizableMin) > 0)
                                ret = true;
                        }
                        break;
                    case ColumnsConditionsEnum.jeVeNeboVetsiNez:
                        if (podminka.Hodnota1 is IComparable)
                        {
                            komparizableMin = (IComparable)podminka.Hodnota1;
                            if (comparizable.CompareTo(komparizableMin) >= 0)
                                ret = true;
                        }
                        break;
                    case ColumnsConditionsEnum.jeMensi:
                        if (podminka.Hodnota1 is IComparable)
                        {
                            komparizableMin = (IComparable)podminka.Hodnota1;
                            if (comparizable.CompareTo(komparizableMin) < 0)
                                ret = true;
                        }
                        break;
                    case ColumnsConditionsEnum.jeMensiNeboRovna:
                        if (podminka.Hodnota1 is IComparable)
                        {
                            komparizableMin = (IComparable)podminka.Hodnota1;
                            if (comparizable.CompareTo(komparizableMin) <= 0)
                                ret = true;
                        }
                        break;
                    case ColumnsConditionsEnum.prazdna:
                        // An empty string is IComparable, so it matches; DBNull never reaches this
                        // check.
                        if (string.IsNullOrEmpty(hodnota.ToString()))
                            ret = true;
                        break;
                    case ColumnsConditionsEnum.jeMimoIntervalu:
                        if (podminka.Hodnota1 is IComparable && podminka.Hodnota2 is IComparable)
                        {
                            komparizableMin = (IComparable)podminka.Hodnota1;
                            komparizableMax = (IComparable)podminka.Hodnota2;
                            if (komparizableMin.CompareTo(komparizableMax) > 0)
                            {
                                komparizableMin = (IComparable)podminka.Hodnota2;
                                komparizableMax = (IComparable)podminka.Hodnota1;
                            }
                            if (comparizable.CompareTo(komparizableMin) < 0 || comparizable.CompareTo(komparizableMax) > 0)
                                ret = true;
                        }
                        break;
                    case ColumnsConditionsEnum.neni:
                        if (!hodnota.Equals(podminka.Hodnota1))
                            ret = true;
                        break;
                    default:
                        throw new Exception(string.Format("Podmínka ColumnsConditionsEnum '{0}' pro definici ReadOnly buněk v tabulce není v AbsDataGrid podporována", podminka.Podminka));
                }
            }
            return ret;
        }
        #endregion

        #region Doplnene cleny ISeznamSCudlySeVsemaVlastnostma a IDataGridProAgendu

        public string UID { get; set; }

        /// <summary>
        /// Sloupec s identifikatorem zaznamu, je to IDColumnName gridu.
        /// </summary>
        public string IDIdentifier
        {
            // Alias of IDColumnName, so setting either changes the column used by selection,
            // RefreshRow and synchronization.
            get { return IDColumnName; }
            set { IDColumnName = value; }
        }

        private bool nevyvolavejSynchroEventy = false;
        public bool NevyvolavejSynchroEventy
        {
            get { return nevyvolavejSynchroEventy; }
            set { nevyvolavejSynchroEventy = value; }
        }

        private AvISynchronize objektProSynchronizaci;

        /// <summary>
        /// Detail synchronizovany s aktualnim radkem; po nastaveni se synchronizuje hned a pak pri kazde zmene radku.
        /// </summary>
        public AvISynchronize ObjektProSynchronizaci
        {
            get { return objektProSynchronizaci; }
            set
            {
                // Removing before adding keeps one subscription however often this is set; the
                // detail is synchronized immediately and then on every row change. Assigning null
                // still subscribes, and then only SynchronizeEvent is raised.
                objektProSynchronizaci = value;
                CYVETOSelectedRowChange -= synchronizujSAktualnimRadkem;
                CYVETOSelectedRowChange += synchronizujSAktualnimRadkem;
                synchronizujSAktualnimRadkem(null, null);
            }
        }

        private void synchronizujSAktualnimRadkem(object sender, EventArgs e)
        {
            // While set, row changes do not reach the detail or SynchronizeEvent.
            if (NevyvolavejSynchroEventy)
                return;

            DataRow dr = GetCurrentDataRow();
            // With no current row the ID and row passed on are both null.
            string id = dr == null ? null : dr[IDColumnName].ToString();

            if (objektProSynchronizaci != null)
                objektProSynchronizaci.Synchronize(id, dr);
            if (SynchronizeEvent != null)
                SynchronizeEvent(id, dr);
        }

        /// <summary>
        /// Odebere synchronizaci detailu se zmenou radku.
        /// </summary>
        public void StopniTimerOdeberEvent()
        {
            CYVETOSelectedRowChange -= synchronizujSAktualnimRadkem;
        }

        /// <summary>
        /// Agregace se po obnoveni dat prepocitaji znovu.
        /// </summary>
        public void DruhyRefreshKvuliSumamPodruhe()
        {
            SpocitejAgregacniFunkce();
        }

        public void ReadOptionFromXML()
        {
            ReadOptionFromXML(GuidForXML);
        }

        /// <summary>
        /// Nastaveni (poradi, sirky, razeni, seskupeni) uklada a nacita nadrazeny AbsDataGridTemp.
        /// </summary>
        public void ReadOptionFromXML(string uid)
        {
            if (ParentGrid != null)
                ParentGrid.ReadOptionFromXML(uid);
        }

        public void SaveOptionToXML()
        {
            SaveOptionToXML(GuidForXML);
        }

        public void SaveOptionToXML(string uid)
        {
            if (ParentGrid != null)
                ParentGrid.SaveOptionToXML(uid);
        }

        public void SmazNastaveniZXml()
        {
            // Deletes the current user's stored settings under the GuidForXML key and then reloads
            // in the last requery mode, so the grid returns to its default layout.
            CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SmazKonkrNastavUzivatele("AbsDataGridTempSettings\\" + GuidForXML, CYVETO.CYVETOFramework.Session.Current.CUzivatel_id);

            requery(veVlakne);
        }

        public string PrefixForGuidForXML { get; set; }

        public string NazevNadrizAgendy { get; private set; }

        public string[,] PolozkyProGridReport { get; set; }

        public string IdParentSQLColumnName { get; set; }

        public string IdSqlColumnMaping { get; set; }

        public string[] CheckBoxColumns { get; set; }

        public bool FilterEnabled { get; set; }

        public bool FilterTabPageVisible { get; set; }

        public bool GroupingEnabled { get; set; }

        public bool GroupPanelShow
        {
            // Alias of GroupingEnabled, which is only stored and does not affect the header menu.
            get { return GroupingEnabled; }
            set { GroupingEnabled = value; }
        }

        public bool SortEnabled
        {
            // Controls only sorting by header click; the context menu sort items are not affected.
            get { return CanUserSortColumns; }
            set { CanUserSortColumns = value; }
        }

        /// <summary>
        /// Text SQL panelu; samotny grid panel nema, text si jen drzi.
        /// </summary>
        public string SqlPanelText { get; set; }

        /// <summary>
        /// Text se zobrazuje v informacni liste nadrazeneho AbsDataGridTemp.
        /// </summary>
        public void SetInfoBarText(int index, string newText)
        {
            if (ParentGrid != null)
                ParentGrid.SetInfoBarText(index, newText);
        }

        /// <summary>
        /// Vyraz filtru dat v gridu (RowFilter zdrojoveho DataView).
        /// </summary>
        public string FilterExpression
        {
            get { return GetFilter(); }
            set { FiltrujSe(value); }
        }

        public string GetFilter()
        {
            DataView dv = ItemsSource as DataView;
            // Null when the source is not a DataView.
            return dv == null ? null : dv.RowFilter;
        }

        public bool VratFilterProPodSeznam(string guidProFrmWorking)
        {
            // Always false: this grid provides no filter for a sub-list.
            return false;
        }

        /// <summary>
        /// Polozky menu povoluje hlavni okno (WinForms); WPF grid menu agendy nema.
        /// </summary>
        public void SetEnableOnMenuItem(string UID, bool enable)
        {
        }

        /// <summary>
        /// Grid nema dialog pro vyber sloupcu.
        /// </summary>
        public void ColumnsCustomization()
        {
        }

        /// <summary>
        /// Znovu vyhodnoti zobrazene radky.
        /// </summary>
        public void Refresh()
        {
            // Re-evaluates sort, filter and grouping of the current view without reloading data.
            Items.Refresh();
        }

        /// <summary>
        /// Deferral token from Items.DeferRefresh; disposing it runs a single refresh.
        /// </summary>
        private IDisposable odlozeniObnovy;
        private System.Collections.IEnumerable zdrojPredUpdate;

        public void BeginUpdate()
        {
            BeginUpdate(false);
        }

        /// <summary>
        /// Odlozi obnovu zobrazeni az do EndUpdate; s odeberZdroj se grid do EndUpdate odpoji od dat.
        /// </summary>
        public void BeginUpdate(bool odeberZdroj)
        {
            // Two exclusive modes: with odeberZdroj the source is detached and remembered,
            // otherwise view refreshes are deferred. Repeated calls are not counted; the first
            // stored source or token is kept and later calls do nothing, so one EndUpdate ends
            // them all.
            if (odeberZdroj)
            {
                if (zdrojPredUpdate == null)
                {
                    zdrojPredUpdate = ItemsSource;
                    ItemsSource = null;
                }
            }
            else if (odlozeniObnovy == null)
                odlozeniObnovy = Items.DeferRefresh();
        }

        /// <summary>
        /// Disposing the deferral runs one refresh, then a detached source is reattached; with no
        /// update pending it does nothing.
        /// </summary>
        public void EndUpdate()
        {
            if (odlozeniObnovy != null)
            {
                odlozeniObnovy.Dispose();
                odlozeniObnovy = null;
            }
            if (zdrojPredUpdate != null)
            {
                ItemsSource = zdrojPredUpdate;
                zdrojPredUpdate = null;
            }
        }

        public void UpravSloupce()
        {
            foreach (DataGridColumn column in Columns)
            {
                // Auto width sizes each column to the larger of its header and its realized cells.
                column.Width = DataGridLength.Auto;
            }
        }

        /// <summary>
        /// Nazev (v datasetu) aktualniho sloupce.
        /// </summary>
        public string FocusedColumnName
        {
            get { return CurrentColumn == null ? null : CurrentColumn.SortMemberPath; }
            // Columns are identified by SortMemberPath; a name with no column sets CurrentColumn
            // to null.
            set { CurrentColumn = Columns.FirstOrDefault(c => c.SortMemberPath == value); }
        }

        /// <summary>
        /// Hit-tests the point in grid coordinates and walks up to the enclosing DataGridRow,
        /// remembering the column of any cell passed on the way. A point on a header or empty area
        /// reports not in a row with an empty column name.
        /// </summary>
        public object LocateObject(System.Drawing.Point point)
        {
            bool inRow = false;
            string column = string.Empty;

            DependencyObject prvek = InputHitTest(new Point(point.X, point.Y)) as DependencyObject;
            while (prvek != null && !(prvek is DataGridRow))
            {
                if (prvek is DataGridCell && ((DataGridCell)prvek).Column != null)
                    column = ((DataGridCell)prvek).Column.SortMemberPath;
                // Text elements such as a Run are not Visuals, so their parent is taken from the
                // logical tree instead.
                prvek = prvek is Visual ? VisualTreeHelper.GetParent(prvek) : LogicalTreeHelper.GetParent(prvek);
            }
            inRow = prvek != null;

            return new CYVETOGridHitInfo(inRow, column);
        }

        private Action<object, System.Windows.Forms.MouseEventArgs> delegateProKlik;

        public void SetOnMouseClick(Action<object, System.Windows.Forms.MouseEventArgs> delegateClick)
        {
            // The mouse handler is subscribed only on the first call; later calls just swap the
            // delegate, and passing null stops the calls while the handler stays attached.
            if (delegateProKlik == null)
                this.MouseLeftButtonUp += vyvolejDelegateProKlik;
            delegateProKlik = delegateClick;
        }

        private void vyvolejDelegateProKlik(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (delegateProKlik != null)
            {
                Point p = e.GetPosition(this);
                // Translates the WPF event to WinForms arguments: left button, click count,
                // position relative to the grid rounded to whole pixels, wheel delta 0.
                delegateProKlik(this, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, e.ClickCount, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0));
            }
        }

        /// <summary>
        /// These arrays are only stored for the matching Get methods; the filter form is built from
        /// the dictionaries and sqlColumnMapping instead.
        /// </summary>
        private string[,] filterTypeMapping;
        private Type[] realFilterTypeMapping;
        private string[,] filterColumnMapping;

        public void SetFilterTypeMapping(string _nazevSloupecku, Type _typ)
        {
            // The indexer overwrites an existing entry for the same column instead of throwing.
            typesForFilterTypeMapping[_nazevSloupecku] = _typ;
        }

        public void SetFilterTypeMapping(string _nazevSloupecku, object _object)
        {
            objectsForFilterTypeMapping[_nazevSloupecku] = _object;
        }

        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ)
        {
            SetFilterTypeMapping(nazevSloupecku, typ, null);
        }

        /// <summary>
        /// Replaces any previous mapping. When realTypy is given it must be at least as long as
        /// typ; when null, every real type stays null.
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

        public string[,] GetFilterTypeMapping()
        {
            return filterTypeMapping;
        }

        public Type[] GetRealFilterTypeMapping()
        {
            return realFilterTypeMapping;
        }

        /// <summary>
        /// Each call grows the array by one row, copying existing rows, and appends the pair; a
        /// repeated column name is appended again, not replaced. After the copy loop i equals the
        /// old row count, so the new pair lands in the last row, e.g. after two calls the array is
        /// 2 by 2.
        /// </summary>
        public void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter)
        {
            if (string.IsNullOrEmpty(nazevSloupecku) || string.IsNullOrEmpty(nazevProFilter))
                throw new Exception("Parametr nemůže být prázdný.");

            int i = 0;
            if (filterColumnMapping == null)
                filterColumnMapping = new string[1, 2];
            else
            {
                string[,] puvodni = filterColumnMapping;
                filterColumnMapping = new string[puvodni.GetLength(0) + 1, 2];
                for (i = 0; i < puvodni.GetLength(0); i++)
                {
                    filterColumnMapping[i, 0] = puvodni[i, 0];
                    filterColumnMapping[i, 1] = puvodni[i, 1];
                }
            }
            filterColumnMapping[i, 0] = nazevSloupecku;
            filterColumnMapping[i, 1] = nazevProFilter;
        }

        /// <summary>
        /// Replaces the whole mapping rather than appending to it.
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

        public string[,] GetFilterColumnMapping()
        {
            return filterColumnMapping;
        }

        public void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL)
        {
            if (string.IsNullOrEmpty(nazevSloupecku) || string.IsNullOrEmpty(nazevProSQL))
                throw new Exception("Parametr nemůže být prázdný.");

            // The indexer overwrites an existing mapping for the same column, so the last call
            // wins.
            sqlColumnMapping[nazevSloupecku] = nazevProSQL;
        }

        public void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL)
        {
            if (nazevSloupecku.Length != nazevProSQL.Length)
                throw new Exception("Pole předaná do metody SetSQLColumnMapping musí mít shodnou délku.");

            // Entries are merged into the existing map; columns not listed keep their mapping.
            for (int i = 0; i < nazevProSQL.Length; i++)
                sqlColumnMapping[nazevSloupecku[i]] = nazevProSQL[i];
        }

        public string[,] GetSQLColumnMapping()
        {
            // Flattens the map into name and SQL-name rows in the dictionary's enumeration order.
            string[,] ret = new string[sqlColumnMapping.Count, 2];
            int i = 0;
            foreach (KeyValuePair<string, string> pair in sqlColumnMapping)
            {
                ret[i, 0] = pair.Key;
                ret[i, 1] = pair.Value;
                i++;
            }
            return ret;
        }

        public string[] GetSummaryItem()
        {
            // Only Sum aggregates are reported, by the column's SortMemberPath.
            return aggregateColumns.Where(a => a.Value == SummaryType.Sum).Select(a => a.Key.SortMemberPath).ToArray();
        }

        /// <summary>
        /// Radky vysledku: 0 nazev v datasetu, 1 hlavicka, 2 index v gridu (-1 skryty, -2 neni v gridu),
        /// 3 smer razeni nebo "None", 4 poradi seskupeni nebo -1, 5 "1" pro bool sloupce, 6 sirka (-1 neni v gridu).
        /// </summary>
        public string[,] GetGridColumns()
        {
            // Walks the table's columns, not the grid's, matching grid columns by SortMemberPath,
            // so data columns without a grid column are still listed. Example: a visible column at
            // display position 0, sorted descending and second in grouping gives [name, header,
            // "0", "Descending", "1", "0", width]. The source must be a DataView.
            DataTable dataTable = GetDataTable();
            ICollectionView view = CollectionViewSource.GetDefaultView(ItemsSource);
            string[,] allColumns = new string[7, dataTable.Columns.Count];

            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                DataColumn tableColumn = dataTable.Columns[i];
                DataGridColumn dgColumn = Columns.FirstOrDefault(c => c.SortMemberPath == tableColumn.ColumnName);

                allColumns[0, i] = tableColumn.ColumnName;
                if (dgColumn != null)
                {
                    allColumns[1, i] = dgColumn.Header == null ? tableColumn.ColumnName : dgColumn.Header.ToString();
                    allColumns[2, i] = (dgColumn.Visibility == Visibility.Visible ? dgColumn.DisplayIndex : -1).ToString();

                    allColumns[3, i] = "None";
                    foreach (SortDescription sd in view.SortDescriptions)
                    {
                        // Sort direction is the enum name, "Ascending" or "Descending".
                        if (sd.PropertyName == tableColumn.ColumnName)
                            allColumns[3, i] = sd.Direction.ToString();
                    }

                    allColumns[4, i] = "-1";
                    for (int j = 0; j < view.GroupDescriptions.Count; j++)
                    {
                        PropertyGroupDescription pgd = view.GroupDescriptions[j] as PropertyGroupDescription;
                        if (pgd != null && pgd.PropertyName == tableColumn.ColumnName)
                        {
                            allColumns[4, i] = j.ToString();
                            break;
                        }
                    }

                    // Both the plain boolean type and DBBool count as check-box columns.
                    allColumns[5, i] = (tableColumn.DataType == typeof(bool) || tableColumn.DataType == typeof(DBBool) ? "1" : "0");
                    // ActualWidth is the rendered width, so it is 0 for a column that has not been
                    // laid out yet.
                    allColumns[6, i] = dgColumn.ActualWidth.ToString();
                }
                else
                {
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
    }
}
