/*
 * Wraps the inner grid inGrid in a user control that hands almost every property, method and event
 * straight through to it, so the grid state itself lives in inGrid. On top of that it keeps
 * summary DataGrids that show one computed row per source column (min, max, average, sum or
 * count). These grids are registered in usedAggregateDataGrids and kept in step with inGrid's
 * column order, widths, frozen columns and horizontal scroll. SaveOptionToXML and
 * ReadOptionFromXML write and read column layout, grouping, sorting and summary functions as
 * pipe-separated strings in the user configuration, under a key built from a guid.
 * UlozNastaveniPredRefresh captures layout and selection into nastaveniGriduProRefresh before a
 * data reload, and NactiNastaveniPoRefresh reapplies them afterwards, so the two must be called in
 * that order around the reload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Interaction logic for AbsDataGridTemp.xaml
    /// </summary>
    public partial class AbsDataGridTemp : UserControl, CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma, CYVETO.WinControls.Interfaces.ISeznamSCudly, CYVETO.WinControls.Interfaces.ISeznamProMenu, CYVETO.Prizpusobeni.IDataGridProAgendu, CYVETO.CYVETOFramework.IOptionToXML
    {

        /// <summary>
        /// Backing field for NacitatImplicitniFiltr; it starts as true until a caller sets it.
        /// </summary>
        private bool nacitatImplicitniFiltr = true;
        /// <summary>
        /// Registry of summary grids that receive visibility, column layout, computed values and
        /// scroll offset. It starts with primaryAggregateGrid, and inicializujGrid adds any other
        /// grid it runs on. The list is emptied on a grouping change and in
        /// UlozNastaveniPredRefresh, so grids inside group containers that no longer exist stop
        /// being updated.
        /// </summary>
        private List<DataGrid> usedAggregateDataGrids = new List<DataGrid>();
        /// <summary>
        /// Snapshot of layout and selection shared by three methods: UlozNastaveniPredRefresh fills
        /// it, NactiNastaveniPoRefresh reads it back, and SaveOptionToXML resets it after
        /// persisting.
        /// </summary>
        private NastaveniGriduProRefresh nastaveniGriduProRefresh = new NastaveniGriduProRefresh();

        public AbsDataGridTemp()
        {
            // Must run before the subscriptions below, because inGrid and primaryAggregateGrid
            // exist only after the component is initialized.
            InitializeComponent();
            // The subscriptions let this control re-raise inGrid's events to its own listeners and
            // rebuild the summary grids whenever grouping or column header sizes change in inGrid.
            inGrid.CYVETOSelectedRowChange += new EventHandler(inGrid_CYVETOSelectedRowChange);
            inGrid.CYVETOGroupingChanged += new EventHandler(inGrid_CYVETOGroupingChanged);
            inGrid.CYVETOColumnHeaderSizeChanged += new EventHandler(inGrid_CYVETOColumnHeaderSizeChanged);
            inGrid.ProbihaNacitaniDatEvent += new CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate(inGrid_ProbihaNacitaniDatEvent);
            inGrid.AfterProbihaNacitaniDatEvent += new CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate(inGrid_AfterProbihaNacitaniDatEvent);

            // The primary summary grid is registered up front, so NastavAgregacniFunkci can reach
            // it even before its Loaded handler has run.
            usedAggregateDataGrids.Add(primaryAggregateGrid);

            // Gives inGrid a reference back to this wrapper.
            inGrid.ParentGrid = this;
        }

        /// <summary>
        /// Relays inGrid's loading notification unchanged; with no subscribers the null check makes
        /// it a no-op.
        /// </summary>
        private void inGrid_ProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
        {
            if (ProbihaNacitaniDatEvent != null) ProbihaNacitaniDatEvent(uid, probihaNacitaniDat, text);
        }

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
        /// Relays inGrid's after-loading notification with the same uid, flag and text.
        /// </summary>
        private void inGrid_AfterProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
        {
            if (this.AfterProbihaNacitaniDatEvent != null) this.AfterProbihaNacitaniDatEvent(uid, probihaNacitaniDat, text);
        }

        /// <summary>
        /// Refreshes the label txtPocetZaznamu from inGrid.GetPocetRadkuInfo; it is called after
        /// every selected-row change relayed below.
        /// </summary>
        private void nastavPopisekKPoctuZaznamu()
        {
            this.txtPocetZaznamu.Text = inGrid.GetPocetRadkuInfo();
        }

        /// <summary>
        /// This and the following properties read and write the matching member of inGrid directly,
        /// so setting them here and setting them on inGrid have the same effect.
        /// </summary>
        public DataGridSelectionUnit SelectionUnit
        {
            get
            {
                return inGrid.SelectionUnit;
            }
            set
            {
                inGrid.SelectionUnit = value;
            }
        }

        public Brush AlternatingRowBackground
        {
            get
            {
                return inGrid.AlternatingRowBackground;
            }
            set
            {
                inGrid.AlternatingRowBackground = value;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return inGrid.IsReadOnly;
            }
            set
            {
                inGrid.IsReadOnly = value;
            }
        }

        public bool AutoGenerateColumns
        {
            get
            {
                return inGrid.AutoGenerateColumns;
            }
            set
            {
                inGrid.AutoGenerateColumns = value;
            }
        }

        /// <summary>
        /// Returns inGrid's own column collection rather than a copy, so adding or removing columns
        /// here changes inGrid immediately.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<DataGridColumn> Columns
        {
            get
            { return inGrid.Columns; }
        }

        /// <summary>
        /// inicializujGrid and UlozNastaveniPredRefresh cast this source to System.Data.DataView,
        /// so paths that go through them require a DataView (or null) here.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get
            { return inGrid.ItemsSource; }
            set
            { inGrid.ItemsSource = value; }
        }

        public int SelectedIndex
        {
            get { return inGrid.SelectedIndex; }
            set { inGrid.SelectedIndex = value; }
        }

        public System.Collections.IList SelectedItems
        {
            get
            { return inGrid.SelectedItems; }
        }

        public object SelectedItem
        {
            get
            { return inGrid.SelectedItem; }
            set { inGrid.SelectedItem = value; }
        }

        public ItemCollection Items
        { get { return inGrid.Items; } }

        public object CurrentItem
        {
            get
            { return inGrid.CurrentItem; }
            set
            { inGrid.CurrentItem = value; }
        }

        /// <summary>
        /// UlozNastaveniPredRefresh reads this column from the current and selected rows to key
        /// them, so it must name a column present in the bound rows.
        /// </summary>
        public string IDColumnName
        {
            get
            { return inGrid.IDColumnName; }
            set
            {
                inGrid.IDColumnName = value;
            }
        }

        /// <summary>
        /// Saved next to the current row's id before a refresh and passed back to
        /// OznacNejblizsiRadek afterwards.
        /// </summary>
        public int CurrentRowNumber
        {
            get { return inGrid.CurrentRowNumber; }
            set
            {
                inGrid.CurrentRowNumber = value;
            }
        }

        public System.Data.DataTable GetDataTable()
        {
            return inGrid.GetDataTable();
        }

        public System.Data.DataRow GetCurrentDataRow()
        {
            return inGrid.GetCurrentDataRow();
        }

        /// <summary>
        /// NactiNastaveniPoRefresh calls this with a stored row number and id. The last argument
        /// decides whether the selection change is raised as an event: false for restored
        /// multi-selection, true for the current row.
        /// </summary>
        public void OznacNejblizsiRadek(int _cisloradku, string _idRadku, bool _vyvolejRowChange)
        {
            inGrid.OznacNejblizsiRadek(_cisloradku, _idRadku, _vyvolejRowChange);
        }


        public void RefreshRow(string uid, System.Data.DataRow _newDr)
        {
            inGrid.RefreshRow(uid, _newDr);
        }

        /// <summary>
        /// Raised with the sender and arguments that inGrid supplied, so handlers see inGrid's
        /// sender, not this control.
        /// </summary>
        public event EventHandler CYVETOSelectedRowChange;

        /// <summary>
        /// Outside listeners run first, and only then is the label beneath the grid refreshed.
        /// </summary>
        private void inGrid_CYVETOSelectedRowChange(object sender, EventArgs e)
        {
            if (CYVETOSelectedRowChange != null) CYVETOSelectedRowChange(sender, e);
            nastavPopisekKPoctuZaznamu();
        }

        public bool UsedForSSWRWGrid
        { get { return inGrid.UsedForSSWRWGrid; } set { inGrid.UsedForSSWRWGrid = value; } }

        #region Public Members

        /// <summary>
        /// When columns are reordered, every registered summary grid is re-initialised so its
        /// column DisplayIndex values follow the new source order.
        /// </summary>
        private void inGrid_ColumnDisplayIndexChanged(object sender, DataGridColumnEventArgs e)
        {
            InicializujVsechnyAgregacniGridy();
        }

        /// <summary>
        /// Counts GroupItem ancestors while walking up the visual tree. Counting starts at -1, so
        /// the outermost group maps to index 0. Example: a TextBlock inside two nested GroupItems
        /// gets groupingLevel 1 and shows ColumnHeaderTextsInGroups[1]. That list is filled in
        /// grouping order by ReadOptionFromXML.
        /// </summary>
        private void TextBlock_Loaded(object sender, RoutedEventArgs e)
        {
            int groupingLevel = -1;
            TextBlock tbl = (TextBlock)sender;

            DependencyObject o = tbl;

            while (o != null)
            {
                o = VisualTreeHelper.GetParent(o);
                if (o is GroupItem)
                    groupingLevel++;
            }

            System.ComponentModel.ICollectionView view = System.Windows.Data.CollectionViewSource.GetDefaultView(inGrid.Items);

            tbl.Text = inGrid.ColumnHeaderTextsInGroups[groupingLevel];
        }

        /// <summary>
        /// The group containers change with grouping, so grids registered inside old groups are
        /// dropped. Only the primary grid is re-initialised, and that re-registers it; other grids
        /// are added again when inicializujGrid runs on them, for example from
        /// AggregateGrid_Loaded.
        /// </summary>
        private void inGrid_CYVETOGroupingChanged(object sender, EventArgs e)
        {
            usedAggregateDataGrids.Clear();
            inicializujGrid(primaryAggregateGrid);
        }

        /// <summary>
        /// Column widths are copied again, so summary columns keep lining up with resized source
        /// headers.
        /// </summary>
        private void inGrid_CYVETOColumnHeaderSizeChanged(object sender, EventArgs e)
        {
            InicializujVsechnyAgregacniGridy();
        }

        /// <summary>
        /// Copies inGrid's horizontal scroll offset into each registered summary grid. Each grid's
        /// ScrollViewer is found as the child of its first visual child, taken as a Decorator.
        /// Grids with no visual children yet, or with a different template shape, are skipped
        /// without error. Neither argument is read, which is why AggregateGrid_Loaded can pass
        /// nulls.
        /// </summary>
        private void inGrid_Scroll(object sender, ScrollEventArgs e)
        {
            foreach (DataGrid aggregateGrid in usedAggregateDataGrids)
            {
                if (VisualTreeHelper.GetChildrenCount(aggregateGrid) > 0)
                {
                    Decorator border = VisualTreeHelper.GetChild(aggregateGrid, 0) as Decorator;
                    if (border != null)
                    {
                        ScrollViewer scrollHost = border.Child as ScrollViewer;
                        if (scrollHost != null)
                        {
                            scrollHost.ScrollToHorizontalOffset(inGrid.InnerScrollViewer.HorizontalOffset);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the grid's columns, data row and values first, then aligns its scroll position at
        /// once, so a grid that appears while inGrid is scrolled does not start at offset 0.
        /// </summary>
        private void AggregateGrid_Loaded(object sender, RoutedEventArgs e)
        {
            inicializujGrid((DataGrid)sender);
            inGrid_Scroll(null, null);
        }

        private void AggregateGrid_Initialized(object sender, EventArgs e)
        {
        }

        #endregion Public Members

        #region Internal Members

        /// <summary>
        /// Edits inGrid.AggregateColumns when kontrolovatExistenci is true. None removes an
        /// existing entry, any other function adds or replaces one, and None for a column that has
        /// no entry changes nothing. With kontrolovatExistenci false the map is left as is and only
        /// the registered grids are repainted for this column.
        /// </summary>
        internal void NastavAgregacniFunkci(DataGridColumn column, CYVETO.WinControls.Custom.SummaryType aggregateFunction, bool kontrolovatExistenci = true)
        {
            if (kontrolovatExistenci)
            {
                //pridani, nebo editace existujiciho ci remove nastaveni
                if (inGrid.AggregateColumns.ContainsKey(column))
                {
                    if (aggregateFunction == WinControls.Custom.SummaryType.None)
                    {
                        inGrid.AggregateColumns.Remove(column);
                    }
                    else
                    {
                        inGrid.AggregateColumns[column] = aggregateFunction;
                    }
                }
                else
                {
                    if (aggregateFunction != WinControls.Custom.SummaryType.None)
                        inGrid.AggregateColumns.Add(column, aggregateFunction);
                }
            }

            foreach (DataGrid aggregateGrid in this.usedAggregateDataGrids)
            {
                // Each summary grid is shown only while at least one column still has a function;
                // removing the last one collapses them all.
                aggregateGrid.Visibility = inGrid.AggregateColumns.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                // For None this call blanks the column's cell, so a removed function also
                // disappears from the displayed row.
                nastavAgregacniFunkciDoTabulky(column, aggregateGrid, aggregateFunction);
            }
        }

        /// <summary>
        /// Fills one cell of a summary grid. The nearest GroupItem ancestor decides whether the
        /// grid summarises all rows or only one group's rows. The values are read by the column's
        /// SortMemberPath, formatted with the column's StringFormat, prefixed with a symbol, and
        /// written into row 0 of the grid's summary table.
        /// </summary>
        private void nastavAgregacniFunkciDoTabulky(DataGridColumn column, DataGrid aggregateGrid, CYVETO.WinControls.Custom.SummaryType aggregateFunction)
        {
            //abych zjistil v jake grupe se nachazim..
            DependencyObject o = aggregateGrid;
            // Only the closest GroupItem matters, so the walk stops at the first one found; that
            // group's rows, including those of any nested subgroups, are summarised.
            GroupItem containingGroup = null;
            while (o != null)
            {
                o = VisualTreeHelper.GetParent(o);
                if (o is GroupItem)
                {
                    containingGroup = (GroupItem)o;
                    break;
                }
            }
            IList<System.Data.DataRowView> dataRows = new List<System.Data.DataRowView>();
            // With no enclosing group the grid is the top-level one, and every item currently in
            // inGrid.Items is used; each item is cast to DataRowView.
            if (containingGroup == null) // bez grupovani
            {
                foreach (System.Data.DataRowView drv in this.inGrid.Items)
                {
                    dataRows.Add(drv);
                }
            }
            else // neco v grupach
            {
                // The GroupItem's content is the CollectionViewGroup, which is flattened
                // recursively so that rows of nested subgroups count as well.
                CollectionViewGroup rootGroup = (CollectionViewGroup)containingGroup.Content;
                dataRows = getDataRowViewListFromCollectionViewGroup(rootGroup);
            }

            List<object> sourceValues = new List<object>();
            // The same SortMemberPath is used as the DataRowView column name and as the summary
            // table's column name, so both must exist under that name.
            string columnSortMemberPath = column.SortMemberPath;
            string formatString = "{0}";
            // Template columns are formatted with a plain "{0}". Other columns use the
            // StringFormat of the binding from GetBinding, or "{0}" when it has none. Example:
            // StringFormat "{0:F2}" with a sum of 5.5 gives "∑ 5.50" where the period is the
            // decimal separator.
            if (!(column is DataGridTemplateColumn))
            {
                System.Windows.Data.Binding columnBinding = column.GetBinding();
                formatString = columnBinding.StringFormat != null ? columnBinding.StringFormat : "{0}";
            }

            if (dataRows != null)
            {
                foreach (System.Data.DataRowView drView in dataRows)
                {
                    sourceValues.Add(drView[columnSortMemberPath]);
                }
            }

            // inicializujGrid creates this table with exactly one row and all-string columns, so
            // row 0 is the summary row and can hold symbol-prefixed text of any source type.
            System.Data.DataRow tbl = ((System.Data.DataView)(aggregateGrid.ItemsSource)).Table.Rows[0];
            // No function and the Custom function both leave the cell empty.
            if (aggregateFunction == WinControls.Custom.SummaryType.None || aggregateFunction == WinControls.Custom.SummaryType.Custom)
                tbl[columnSortMemberPath] = string.Empty;
            else
                switch (aggregateFunction)
                {
                    case WinControls.Custom.SummaryType.Min:
                        // getValuesForMin returns null when any value is null or prints as empty
                        // (DBNull does), so a single blank row reduces the result to just "▼ ".
                        // Otherwise Min compares the raw objects, for example 4, 7, 2 gives "▼ 2".
                        var nonNullValues = getValuesForMin(sourceValues);
                        if (nonNullValues == null || nonNullValues.Count == 0)
                            tbl[columnSortMemberPath] = "▼ ";
                        else
                            tbl[columnSortMemberPath] = "▼ " + string.Format(formatString, nonNullValues.Select(item => item).Min());
                        break;
                    case WinControls.Custom.SummaryType.Max:
                        {
                            // Unlike Min, Max drops blank values instead of giving up. Example: 4,
                            // DBNull, 9 gives "▲ 9", and an all-blank column gives "▲ ".
                            var nonNullMaxValues = getNonNullValuesForMax(sourceValues);

                            if (nonNullMaxValues == null || nonNullMaxValues.Count == 0)
                                tbl[columnSortMemberPath] = "▲ ";
                            else
                                tbl[columnSortMemberPath] = "▲ " + string.Format(formatString, nonNullMaxValues.Select(item => item).Max());
                            break;
                        }
                    case WinControls.Custom.SummaryType.Average:
                        {
                            // Only values that parse as double are averaged; nulls and DBNull are
                            // skipped. Example: 2, 4, DBNull averages 2 and 4 to "ø 3". Any
                            // non-numeric text empties the list and shows the "ø ▬▬▬" placeholder.
                            var averageValues = getValuesForAverageOrSum(sourceValues);
                            if (averageValues.Count > 0)
                                tbl[columnSortMemberPath] = "ø " + string.Format(formatString, averageValues.Select(item => item).Average());
                            else
                                tbl[columnSortMemberPath] = "ø ▬▬▬";
                            break;
                        }
                    case WinControls.Custom.SummaryType.Sum:
                        {
                            // Uses the same filtering as Average. Example: 2, 4, DBNull gives "∑
                            // 6"; one non-numeric value gives "∑ ▬▬▬".
                            var sumValues = getValuesForAverageOrSum(sourceValues);
                            if (sumValues.Count > 0)
                                tbl[columnSortMemberPath] = "∑ " + string.Format(formatString, sumValues.Select(item => item).Sum());
                            else
                                tbl[columnSortMemberPath] = "∑ ▬▬▬";
                            break;
                        }
                    case WinControls.Custom.SummaryType.Count:
                        {
                            // Reuses the Max filter to count the non-blank values, and applies no
                            // format string. Example: three rows with one DBNull give "≡ 2".
                            var countedValues = getNonNullValuesForMax(sourceValues);
                            tbl[columnSortMemberPath] = "≡ " + countedValues.Count.ToString();
                            break;
                        }
                    // Any other enum value stops painting with an exception that names the
                    // function.
                    default:
                        throw new Exception(string.Format("Agregační funkce '{0}' není podporována!", aggregateFunction));
                }
        }

        /// <summary>
        /// Depth-first flattening of a group. DataRowView items are kept in order, subgroups are
        /// expanded where they appear, and other item types are ignored. Example: a group holding
        /// row A, a subgroup with rows B and C, and then row D yields A, B, C, D.
        /// </summary>
        private IList<System.Data.DataRowView> getDataRowViewListFromCollectionViewGroup(CollectionViewGroup groupView)
        {
            List<System.Data.DataRowView> nonNullValues = new List<System.Data.DataRowView>();
            foreach (object item in groupView.Items)
            {
                if (item is System.Data.DataRowView)
                {
                    nonNullValues.Add((System.Data.DataRowView)item);
                }
                else if (item is CollectionViewGroup)
                {
                    nonNullValues.AddRange(getDataRowViewListFromCollectionViewGroup((CollectionViewGroup)item));
                }
            }
            return nonNullValues;
        }

        /// <summary>
        /// Skips null and DBNull, and parses each remaining value's text with double.TryParse in
        /// the current culture. The first value that fails clears the list and ends the loop, so a
        /// column with even one non-numeric entry yields an empty list. Example: "1.5", DBNull, "x"
        /// returns an empty list; "1.5", DBNull, "2" returns 1.5 and 2.
        /// </summary>
        private IList<double> getValuesForAverageOrSum(IList<object> originalValues)
        {
            var nonNullValues = new List<double>();
            double outDoubleVal;
            foreach (object item in originalValues)
            {
                if (item != null && !(item is DBNull))
                {
                    if (double.TryParse(item.ToString(), out outDoubleVal))
                    {
                        nonNullValues.Add(outDoubleVal);
                    }
                    else
                    {
                        nonNullValues.Clear();
                        break;
                    }
                }
            }
            return nonNullValues;
        }

        /// <summary>
        /// Keeps the original objects whose text is not empty. DBNull prints as an empty string, so
        /// DBNull values are dropped together with nulls and empty strings.
        /// </summary>
        private IList<object> getNonNullValuesForMax(IList<object> originalValues)
        {
            var nonNullValues = new List<object>();
            foreach (object item in originalValues)
            {
                if (item != null && !string.IsNullOrEmpty(item.ToString()))
                {
                    nonNullValues.Add(item);
                }
            }
            return nonNullValues;
        }

        /// <summary>
        /// All or nothing: returns the same list it was given when every value is present, and null
        /// as soon as one is null or prints empty. An empty input list comes back as is, and the
        /// Min branch treats that as count 0.
        /// </summary>
        private IList<object> getValuesForMin(IList<object> originalValues)
        {
            //vraci null, pokud je nektery prvek prazdny nebo null..
            foreach (object item in originalValues)
            {
                if (item == null || string.IsNullOrEmpty(item.ToString()))
                    return null;
            }
            return originalValues;
        }

        /// <summary>
        /// Makes a summary grid match inGrid and fills it. The grid is registered, its columns are
        /// built once, its DisplayIndex and widths are synced on every call, its one-row string
        /// table is created once, and then all configured functions are painted. Calling it again
        /// on the same grid only re-syncs layout, frozen count and values.
        /// </summary>
        private void inicializujGrid(DataGrid targetGrid)
        {
            // The Contains guard keeps each grid in the registry once; it also lets
            // InicializujVsechnyAgregacniGridy call this while looping over the registry, because
            // no new item is added to the list.
            if (!usedAggregateDataGrids.Contains(targetGrid)) usedAggregateDataGrids.Add(targetGrid);

            // One text column per source column. The header holds the source column object, and
            // Tag holds its SortMemberPath, which later finds the matching source column. The
            // binding uses the same path into the summary table.
            if (targetGrid.Columns.Count == 0)
            {
                foreach (DataGridColumn dgc in inGrid.Columns)
                {
                    var aggregateColumn = new TaggedDataGridTextColumn();
                    aggregateColumn.Header = dgc;

                    var columnSortMemberPath = dgc.SortMemberPath;
                    var binding = new System.Windows.Data.Binding(columnSortMemberPath);

                    aggregateColumn.Binding = binding;
                    aggregateColumn.Tag = columnSortMemberPath;
                    targetGrid.Columns.Add(aggregateColumn);
                }
            }

            foreach (TaggedDataGridTextColumn dgc in targetGrid.Columns)
            {
                var nazevSloupce = (string)dgc.Tag;
                // First throws if inGrid no longer has a column with this SortMemberPath, so
                // summary columns assume the source columns are still present under the same
                // paths.
                DataGridColumn srcColumn = inGrid.Columns.First(dgc0 => dgc0.SortMemberPath == nazevSloupce);

                // A DisplayIndex of -1 means the source column has no display position yet;
                // copying it is skipped rather than assigning an invalid index.
                if (srcColumn.DisplayIndex > -1)
                    dgc.DisplayIndex = srcColumn.DisplayIndex;
                // The rendered width of the source column is applied as a fixed width, so the
                // summary cells sit under their source columns; header size changes re-run this
                // step.
                dgc.Width = srcColumn.ActualWidth;
            }

            // Built only when the grid has no data yet and inGrid has a source. The clone copies
            // the source's column names without rows. Constraints are cleared so the source's keys
            // do not apply to the summary row. Every column becomes string to hold texts like "∑
            // 6". A single empty row is added to receive the values.
            if (targetGrid.ItemsSource == null && inGrid.ItemsSource != null)
            {
                var sourceTable = ((System.Data.DataView)(inGrid.ItemsSource)).Table;
                var summaryTable = sourceTable.Clone();
                summaryTable.Constraints.Clear();
                foreach (System.Data.DataColumn dc in summaryTable.Columns)
                {
                    dc.DataType = typeof(string);
                }
                summaryTable.Rows.Add(summaryTable.NewRow());
                targetGrid.ItemsSource = summaryTable.DefaultView;
            }
            // Keeps the same number of frozen leading columns as inGrid, so frozen summary cells
            // stay under frozen source columns when scrolling.
            targetGrid.FrozenColumnCount = inGrid.FrozenColumnCount;
            nastavVsechnyAgregacniFunkceDoAgregacniTabulky(targetGrid);
        }

        /// <summary>
        /// Sets the grid's visibility and repaints each column listed in inGrid.AggregateColumns;
        /// cells of columns without an entry keep whatever text they already hold.
        /// </summary>
        private void nastavVsechnyAgregacniFunkceDoAgregacniTabulky(DataGrid targetGrid)
        {
            targetGrid.Visibility = inGrid.AggregateColumns.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            foreach (KeyValuePair<DataGridColumn, CYVETO.WinControls.Custom.SummaryType> pair in inGrid.AggregateColumns)
            {
                nastavAgregacniFunkciDoTabulky(pair.Key, targetGrid, pair.Value);
            }
        }

        /// <summary>
        /// Only the frozen column count is pushed to the registered grids; columns, widths and
        /// values are not touched.
        /// </summary>
        internal void NastavFrozenColumnsAgregacnimGridum()
        {
            foreach (DataGrid aggregateGrid in this.usedAggregateDataGrids)
            {
                aggregateGrid.FrozenColumnCount = inGrid.FrozenColumnCount;
            }
        }

        internal void InicializujVsechnyAgregacniGridy()
        {
            foreach (DataGrid aggregateGrid in this.usedAggregateDataGrids)
            {
                inicializujGrid(aggregateGrid);
            }
        }

        #endregion Internal Members

        /// <summary>
        /// Persists the grid layout under "AbsDataGridTempSettings\" + guid; an empty guid saves
        /// nothing. Each setting is a pipe-separated list of name=value entries keyed by
        /// SortMemberPath. Example: columns Name and Price at positions 1 and 0 give
        /// ColumnsVisibleIndex "Name=1|Price=0". All keys are written in one SetProperty call.
        /// </summary>
        public void SaveOptionToXML(string guidForXml)
        {
            if (string.IsNullOrEmpty(guidForXml)) return;

            // Remembering the guid lets the parameterless SaveOptionToXML and ReadOptionFromXML
            // reuse it later.
            this.GuidForXML = guidForXml;
            string keyPrefix = "AbsDataGridTempSettings\\" + guidForXml;

            string columnsVisibleIndex = "";    // nazev=displayindex
            string columnsGroupIndex = "";      // nazev=poradi
            string columnsSortIndex = "";       // nazev=smer,poradi
            string columnsWidth = "";           // nazev=width
            string groupOpen = "";
            string fixedColumns = "";
            string agregacniFunkce = "";

            foreach (DataGridColumn dgc in inGrid.Columns)
            {
                string columnSortMemberPath = dgc.SortMemberPath;
                // The separator is decided from columnsVisibleIndex before anything is appended,
                // and the same separator goes into columnsWidth, so both lists list the columns in
                // the same order. Widths use the current culture's number format, which
                // double.Parse in ReadOptionFromXML expects as well.
                string pipe = !string.IsNullOrEmpty(columnsVisibleIndex) ? "|" : "";
                columnsVisibleIndex += pipe + columnSortMemberPath + "=" + dgc.DisplayIndex;
                columnsWidth += pipe + columnSortMemberPath + "=" + dgc.ActualWidth;
            }

            fixedColumns = inGrid.FrozenColumnCount.ToString();


            ICollectionView collectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(inGrid.ItemsSource);
            if (collectionView != null)
            {
                for (int i = 0; i < collectionView.GroupDescriptions.Count; i++)
                {
                    // Each grouping level is stored as property name and level position, for
                    // example "Customer=0|Year=1". The cast assumes every group description is a
                    // PropertyGroupDescription.
                    var itemGroupDesc = (PropertyGroupDescription)collectionView.GroupDescriptions[i];
                    string pipe = !string.IsNullOrEmpty(columnsGroupIndex) ? "|" : "";
                    columnsGroupIndex += pipe + itemGroupDesc.PropertyName + "=" + i;
                }

                for (int i = 0; i < collectionView.SortDescriptions.Count; i++)
                {
                    var itemSortDesc = collectionView.SortDescriptions[i];
                    string pipe = !string.IsNullOrEmpty(columnsSortIndex) ? "|" : "";
                    // Direction is encoded as "-1" for ascending and "0" for descending, followed
                    // by the sort key position. Example: descending Date as the second key gives
                    // "Date=0,1".
                    columnsSortIndex += pipe + itemSortDesc.PropertyName + "=" + (itemSortDesc.Direction == System.ComponentModel.ListSortDirection.Ascending ? "-1" : "0") + "," + i;
                }
            }

            foreach (KeyValuePair<DataGridColumn, CYVETO.WinControls.Custom.SummaryType> pair in inGrid.AggregateColumns)
            {
                string pipe = !string.IsNullOrEmpty(agregacniFunkce) ? "|" : "";
                // The function is stored by its enum name, for example "Price=Sum", which
                // Enum.Parse reads back.
                agregacniFunkce += pipe + pair.Key.SortMemberPath + "=" + pair.Value.ToString();
            }

            // Keys and values are collected in pairs, and VratPoleProSetProperty returns them as
            // two parallel string arrays, keys in [0] and values in [1].
            var poleProSetProperty = new CYVETO.CYVETOFramework.TransparentProxy.PoleProSetProperty();

            poleProSetProperty.PridejDoPoleProSetProperty(keyPrefix + "\\ColumnsVisibleIndex", columnsVisibleIndex);
            poleProSetProperty.PridejDoPoleProSetProperty(keyPrefix + "\\ColumnsGroupIndex", columnsGroupIndex);
            poleProSetProperty.PridejDoPoleProSetProperty(keyPrefix + "\\ColumnsSortIndex", columnsSortIndex);
            poleProSetProperty.PridejDoPoleProSetProperty(keyPrefix + "\\ColumnsWidth", columnsWidth);
            poleProSetProperty.PridejDoPoleProSetProperty(keyPrefix + "\\GroupOpen", groupOpen);
            poleProSetProperty.PridejDoPoleProSetProperty(keyPrefix + "\\FixedColumns", fixedColumns);
            poleProSetProperty.PridejDoPoleProSetProperty(keyPrefix + "\\SummaryItems", agregacniFunkce);

            var kliceAHodnoty = poleProSetProperty.VratPoleProSetProperty();
            CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty((string[])kliceAHodnoty[0], (string[])kliceAHodnoty[1]);

            // After a save the refresh snapshot is reset through VynulujNastaveni(true).
            nastaveniGriduProRefresh.VynulujNastaveni(true);
        }

        /// <summary>
        /// Restores what SaveOptionToXML stored under the same guid, in this order: display
        /// positions, grouping and sorting on inGrid's default view, widths, frozen count, and
        /// summary functions. Settings that are missing or empty are skipped one by one. A
        /// malformed number makes int.Parse or double.Parse throw.
        /// </summary>
        public void ReadOptionFromXML(string guidForXml)
        {
            if (string.IsNullOrEmpty(guidForXml)) return;

            this.GuidForXML = guidForXml;

            string keyPrefix = "AbsDataGridTempSettings\\" + guidForXml;

            string columnsVisibleIndex = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(keyPrefix + "\\ColumnsVisibleIndex", (object)null);
            string columnsGroupIndex = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(keyPrefix + "\\ColumnsGroupIndex", (object)null);
            string columnsSortIndex = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(keyPrefix + "\\ColumnsSortIndex", (object)null);
            string columnsWidth = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(keyPrefix + "\\ColumnsWidth", (object)null);
            string groupOpen = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(keyPrefix + "\\GroupOpen", (object)null);
            string fixedColumns = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(keyPrefix + "\\FixedColumns", (object)null);
            string agregacniFunkce = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(keyPrefix + "\\SummaryItems", (object)null);

            // DisplayIndex columns
            if (!string.IsNullOrEmpty(columnsVisibleIndex))
            {
                var polozky = columnsVisibleIndex.Split('|');
                foreach (var polozka in polozky)
                {
                    string nazev = polozka.Split('=')[0];
                    int displayIndex = int.Parse(polozka.Split('=')[1]);
                    // An entry is applied only when exactly one column has that SortMemberPath and
                    // the position lies between 0 and the column count minus one. Otherwise it is
                    // ignored, so renamed, duplicated or removed columns leave the current order
                    // alone.
                    int kolikKonkretnichSloupcu = inGrid.Columns.Count(dgc => dgc.SortMemberPath == nazev);
                    if (kolikKonkretnichSloupcu == 1 && inGrid.Columns.Count > displayIndex && displayIndex > -1)
                    {
                        DataGridColumn column = inGrid.Columns.First(dgc => dgc.SortMemberPath == nazev);
                        column.DisplayIndex = displayIndex;
                    }
                }
            }

            ICollectionView collectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(inGrid.ItemsSource);
            if (collectionView != null)
            {
                // Group columns
                if (!string.IsNullOrEmpty(columnsGroupIndex))
                {
                    var polozky = columnsGroupIndex.Split('|');
                    // The stored position is used as the array slot, so the levels come back in
                    // their saved order whatever order the entries appear in. Example:
                    // "Year=1|Customer=0" groups by Customer and then Year. Positions are expected
                    // to run 0 to n-1.
                    var nazvyPodlePoradi = new string[polozky.Length];
                    foreach (var polozka in polozky)
                    {
                        var casti = polozka.Split('=');
                        string nazev = casti[0];
                        int displayIndex = int.Parse(casti[1]);
                        nazvyPodlePoradi[displayIndex] = nazev;
                    }
                    foreach (var nazevSloupce in nazvyPodlePoradi)
                    {
                        // Levels are added to the descriptions the view already has. Each header
                        // text goes into ColumnHeaderTextsInGroups in level order, which is the
                        // list TextBlock_Loaded indexes by nesting depth. First throws if no
                        // column has that path.
                        collectionView.GroupDescriptions.Add(new PropertyGroupDescription(nazevSloupce));
                        string columnHeaderText = inGrid.Columns.First(d => d.SortMemberPath == nazevSloupce).Header.ToString();
                        inGrid.ColumnHeaderTextsInGroups.Add(columnHeaderText);
                    }

                }

                // Sort columns
                if (!string.IsNullOrEmpty(columnsSortIndex))
                {
                    var polozky = columnsSortIndex.Split('|');
                    KeyValuePair<string, System.ComponentModel.ListSortDirection>[] razeniPodlePoradi = new KeyValuePair<string, System.ComponentModel.ListSortDirection>[polozky.Length];
                    foreach (var polozka in polozky)
                    {
                        var casti = polozka.Split('=');
                        string nazev = casti[0];
                        var smerAPoradi = casti[1].Split(',');
                        // "-1" means ascending and any other code descending, the reverse of the
                        // encoding in SaveOptionToXML. Example: "Date=0,1" adds Date descending as
                        // the second sort key.
                        var sortDirection = smerAPoradi[0] == "-1" ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending;
                        int displayIndex = int.Parse(smerAPoradi[1]);
                        razeniPodlePoradi[displayIndex] = new KeyValuePair<string, System.ComponentModel.ListSortDirection>(nazev, sortDirection);
                    }
                    foreach (var razeni in razeniPodlePoradi)
                    {
                        collectionView.SortDescriptions.Add(new System.ComponentModel.SortDescription(razeni.Key, razeni.Value));
                    }
                }
            }

            // Column width
            if (!string.IsNullOrEmpty(columnsWidth))
            {
                var polozky = columnsWidth.Split('|');
                foreach (var polozka in polozky)
                {
                    string nazev = polozka.Split('=')[0];
                    double width = double.Parse(polozka.Split('=')[1]);
                    int kolikKonkretnichSloupcu = inGrid.Columns.Count(dgc => dgc.SortMemberPath == nazev);
                    // As with display positions, a width is applied only when exactly one column
                    // matches the name, and it becomes a fixed pixel width.
                    if (kolikKonkretnichSloupcu == 1)
                    {
                        DataGridColumn column = inGrid.Columns.First(dgc => dgc.SortMemberPath == nazev);
                        column.Width = width;
                    }
                }
            }

            // FixedColumns
            if (!string.IsNullOrEmpty(fixedColumns))
            {
                // The stored count is applied as is; NactiNastaveniPoRefresh, by contrast, caps it
                // at the column count.
                int kolikZmrazenych = int.Parse(fixedColumns);
                inGrid.FrozenColumnCount = kolikZmrazenych;
            }

            // AggregateFunction
            if (!string.IsNullOrEmpty(agregacniFunkce))
            {
                var polozky = agregacniFunkce.Split('|');
                foreach (var polozka in polozky)
                {
                    string nazevsloupce = polozka.Split('=')[0];
                    // If exactly one existing AggregateColumns key has this SortMemberPath, its
                    // function is replaced. With no match or several matches, a new text column
                    // bound to that path is added as a key. That key object is not one of
                    // inGrid.Columns.
                    CYVETO.WinControls.Custom.SummaryType aggregateFunction = (CYVETO.WinControls.Custom.SummaryType)Enum.Parse(typeof(CYVETO.WinControls.Custom.SummaryType), polozka.Split('=')[1]);
                    int kolikKonkretnichGridu = inGrid.AggregateColumns.Keys.Count(dgc => dgc.SortMemberPath == nazevsloupce);
                    if (kolikKonkretnichGridu == 1)
                    {
                        DataGridColumn key = inGrid.AggregateColumns.Keys.First(dgc => dgc.SortMemberPath == nazevsloupce);
                        inGrid.AggregateColumns[key] = aggregateFunction;
                    }
                    else
                    {
                        Binding binding = new Binding(nazevsloupce);
                        DataGridTextColumn novySloupec = new DataGridTextColumn();
                        novySloupec.Binding = binding;
                        inGrid.AggregateColumns.Add(novySloupec, aggregateFunction);
                    }
                }
            }

            // The restored layout is captured as the refresh snapshot right away, with the first
            // flag false and the second flag true.
            this.UlozNastaveniPredRefresh(false, true);
        }

        public System.Collections.Generic.Dictionary<string, Type> TypesForFilterTypeMapping
        {
            get { return inGrid.TypesForFilterTypeMapping; }
        }

        public System.Collections.Generic.Dictionary<string, object> ObjectsForFilterTypeMapping
        {
            get { return inGrid.ObjectsForFilterTypeMapping; }
        }

        public string[] LongDateTimeColumns
        {
            get { return inGrid.LongDateTimeColumns; }
            set { inGrid.LongDateTimeColumns = value; }
        }

        public string[] InvisibleColumns
        {
            get { return inGrid.InvisibleColumns; }
            set { inGrid.InvisibleColumns = value; }
        }

        public bool UzProbehlRequery
        {
            get { return inGrid.UzProbehlRequery; }
        }

        public string LoadKeyValue
        {
            get { return inGrid.LoadKeyValue; }
            set { inGrid.LoadKeyValue = value; }
        }

        #region ISeznamProMenu implementation

        public CYVETO.CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick
        {
            get { return inGrid.ItemForDoubleClick; }
            set { inGrid.ItemForDoubleClick = value; }
        }

        public void ZrusZebru()
        {
            inGrid.ZrusZebru();
        }


        #endregion ISeznamProMenu implementation

        #region ISeznamProLoad implementation

        public string GuidForXML
        {
            get { return inGrid.GuidForXML; }
            set { inGrid.GuidForXML = value; }
        }

        #endregion ISeznamProLoad implementation

        #region ISeznamROZGrid implementation

        public System.Collections.Generic.Dictionary<string, string> SQLColumnMapping
        {
            get { return inGrid.SQLColumnMapping; }
            set { inGrid.SQLColumnMapping = value; }
        }

        public void ShowSelectedRow()
        {
            inGrid.ShowSelectedRow();
        }

        public void FiltrujSe(string filter)
        {
            inGrid.FiltrujSe(filter);
        }

        public string[,] GetColumnMapping()
        {
            return inGrid.GetColumnMapping();
        }

        public System.Data.DataTable GetFilteredRows()
        {
            return inGrid.GetFilteredRows();
        }

        #endregion ISeznamROZGrid implementation

        #region IDataGridProAgendu implementation

        /// <summary>
        /// Uses the guid most recently set through GuidForXML or through either guid overload; an
        /// empty guid makes the call do nothing.
        /// </summary>
        public void ReadOptionFromXML()
        {
            this.ReadOptionFromXML(this.GuidForXML);
        }

        /// <summary>
        /// Saves under the current GuidForXML, which inGrid stores.
        /// </summary>
        public void SaveOptionToXML()
        {
            this.SaveOptionToXML(this.GuidForXML);
        }

        public void SetDataTable(System.Data.DataTable sourceTable)
        {
            inGrid.SetDataTable(sourceTable);
        }

        public void SetDataTable(System.Data.DataTable sourceTable, bool createColumns)
        {
            inGrid.SetDataTable(sourceTable, createColumns);
        }

        public void SetDataTable(System.Data.DataView sourceView, bool createColumns)
        {
            inGrid.SetDataTable(sourceView, createColumns);
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            inGrid.ColumnMapping(dataSetNames, publicNames);
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            inGrid.ColumnMapping(dataSetNames, publicNames, guidsProPravo);
        }

        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        {
            inGrid.SetColumnNumericFormat(nazevSloupce, pocetDesetin);
        }

        public void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin)
        {
            inGrid.SetColumnsNumericFormat(nazvySloupcu, pocetDesetin);
        }

        public string GetSort()
        {
            return inGrid.GetSort();
        }

        public System.Data.DataRow[] GetSelectedRowsSpojeneSGridem()
        {
            return inGrid.GetSelectedRowsSpojeneSGridem();
        }

        public void RefreshDataset(bool vzdyBezVlakna)
        {
            inGrid.RefreshDataset(vzdyBezVlakna);
        }

        public void FilterData()
        {
            inGrid.FilterData();
        }

        public void FilterData(bool vzdyBezVlakna)
        {
            inGrid.FilterData(vzdyBezVlakna);
        }
        #endregion IDataGridProAgendu implementation

        #region unknown
        public void Refresh()
        {
            inGrid.Refresh();
        }

        #endregion unknown

        #region ISeznamROZGrid 2nd implementation
        public void UnselectRow(int rowHandle)
        {
            inGrid.UnselectRow(rowHandle);
        }

        public int SelectRows(string sColumn, string sValue)
        {
            return inGrid.SelectRows(sColumn, sValue);
        }

        public void SelectRows(string sColumn, string[] sValues)
        {
            inGrid.SelectRows(sColumn, sValues);
        }

        public void SelectRows(int[] radky)
        {
            inGrid.SelectRows(radky);
        }

        public int[] GetSelectedRowsNumbers()
        {
            return inGrid.GetSelectedRowsNumbers();
        }

        public void Requery(int maxCount)
        {
            inGrid.Requery(maxCount);
        }

        public void RequeryVeVlakne(int maxCount)
        {
            inGrid.RequeryVeVlakne(maxCount);
        }

        public void RequeryVeVlakneBezCount()
        {
            inGrid.RequeryVeVlakneBezCount();
        }

        #endregion ISeznamROZGrid 2nd implementation

        #region summary implementation

        public void SetAggregateColumns(string[] names, CYVETO.WinControls.Custom.SummaryType[] functions)
        {
            inGrid.SetAggregateColumns(names, functions);
        }

        public void SetAggregateColumns(string[] names, CYVETO.WinControls.Custom.SummaryType[] functions, string[] inColumns, string[] texts)
        {
            inGrid.SetAggregateColumns(names, functions, inColumns, texts);
        }

        #endregion summary implementation

        #region ISeznamProInfoBar experimental stuff

        #region ISeznamProInfoBar Members

        public event CYVETO.WinControls.Agendy.EventHandlerAA SelectionChange;

        /// <summary>
        /// Rebuilds the status bar with txtPocetZaznamu first, so the record label always sits at
        /// index 0. Each text then becomes one status item at index 1, 2 and so on; null or empty
        /// input leaves only the label.
        /// </summary>
        public void InitializeInfoBar(string[] texty)
        {
            statusPodGridem.Items.Clear();
            statusPodGridem.Items.Add(this.txtPocetZaznamu);

            if (texty != null && texty.Length > 0)
            {
                foreach (var item in texty)
                {
                    CYVETOStatusBarItem statusItem = new CYVETOStatusBarItem();
                    statusItem.Text = item;
                    statusPodGridem.Items.Add(statusItem);

                }
            }
        }

        /// <summary>
        /// Index 0 is excluded because it holds the record label, not a status item. Valid indexes
        /// run from 1 to Count-1; anything else is ignored. Example: after InitializeInfoBar with
        /// two texts, index 2 changes the second text.
        /// </summary>
        public void SetInfoBarText(int index, string newText)
        {
            if (index > 0 && index < this.statusPodGridem.Items.Count)
            {
                var statusItem = (CYVETOStatusBarItem)this.statusPodGridem.Items[index];
                statusItem.Text = newText;
            }
        }

        #endregion ISeznamProInfoBar Members

        #endregion ISeznamProInfoBar experimental stuff

        #region ISeznamROZGrid 3rd implementation

        public bool PodporujeProbihaNacitaniDatEvent { get { return inGrid.PodporujeProbihaNacitaniDatEvent; } }
        /// <summary>
        /// Raised only through inGrid_ProbihaNacitaniDatEvent, which relays inGrid's event.
        /// </summary>
        public event CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent;
        public event CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent;


        #endregion ISeznamROZGrid 3rd implementation

        public CYVETO.WinControls.Custom.AvisGridStyle[] ColorStyles
        {
            get { return inGrid.ColorStyles; }
            set { inGrid.ColorStyles = value; }
        }

        public void SetSortOrder(string[] columns, CYVETO.WinControls.Custom.ColumnSortOrder[] order)
        {
            inGrid.SetSortOrder(columns, order);
        }

        public CYVETO.CYVETOFramework.IDataSource ObjektProLoad
        {
            get { return inGrid.ObjektProLoad; }
            set { inGrid.ObjektProLoad = value; }
        }

        public System.Data.DataRow CurrentDataRow
        {
            get { return inGrid.CurrentDataRow; }
        }

        public void RefreshDataset()
        {
            inGrid.RefreshDataset();
        }


        public System.Data.DataTable GetSelectedRows()
        {
            return inGrid.GetSelectedRows();
        }

        public bool IsMultiSelect
        {
            get { return inGrid.IsMultiSelect; }
            set { inGrid.IsMultiSelect = value; }
        }

        public void Requery()
        {
            inGrid.Requery();
        }

        public void RefreshRow(string uid, bool vzdyBezVlakna = false)
        {
            inGrid.RefreshRow(uid, vzdyBezVlakna);
        }

        public bool ProbihaNacitaniDat
        {
            get { return inGrid.ProbihaNacitaniDat; }
        }

        public void RequeryVeVlakne()
        {
            inGrid.RequeryVeVlakne();
        }

        #region ISeznamSynchro2 Members


        /// <summary>
        /// Raised through inGrid_SynchronizeEvent, which is attached only once
        /// ObjektProSynchronizaci has been assigned.
        /// </summary>
        public event CYVETO.WinControls.Interfaces.SynchronizeDelegate SynchronizeEvent;

        #endregion

        public void SetHeaderTooltip(string columnName, string newText)
        {
            inGrid.SetHeaderTooltip(columnName, newText);
        }

        #region Load

        public string[] ColumnMappingDataSetNames
        {
            get { return inGrid.ColumnMappingDataSetNames; }
            set { inGrid.ColumnMappingDataSetNames = value; }
        }

        public string[] ColumnMappingPublicNames
        {
            get { return inGrid.ColumnMappingPublicNames; }
            set { inGrid.ColumnMappingPublicNames = value; }
        }

        public System.Data.DataTable GetTable()
        {
            return inGrid.GetTable();
        }

        public bool ZobrazitFilterPriPrvnimNacteni
        {
            get { return inGrid.ZobrazitFilterPriPrvnimNacteni; }
            set { inGrid.ZobrazitFilterPriPrvnimNacteni = value; }
        }

        public Type[] ColumnMappingTypes
        {
            get { return inGrid.ColumnMappingTypes; }
        }
        #endregion

        #region cached metastuff
        /// <summary>
        /// Captures layout and selection into nastaveniGriduProRefresh so NactiNastaveniPoRefresh
        /// can restore them after a reload. Nothing is captured without a source or columns, and
        /// the previous snapshot then stays. It stores the current row's id and number, a
        /// multi-selection of two or more rows, grouping and sorting, column positions and widths,
        /// the frozen count and the two flags.
        /// </summary>
        public void UlozNastaveniPredRefresh(bool pristeNeukladatOznaceni = false, bool pristeNeukladatGrupyARazeni = false)
        {
            if (inGrid.ItemsSource != null && inGrid.Columns.Count > 0)
            {
                // The snapshot is cleared through VynulujNastaveni(false) before recording, so
                // values from an earlier capture do not mix with this one.
                nastaveniGriduProRefresh.VynulujNastaveni(false);
                if (this.CurrentDataRow != null)
                {
                    nastaveniGriduProRefresh.UlozVybranyRadek(this.CurrentDataRow[IDColumnName].ToString(), this.CurrentRowNumber);
                }

                ICollectionView collectionView;
                if (inGrid.ItemsSource != null)
                {
                    collectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(this.ItemsSource);
                    if (IsMultiSelect)
                    {
                        DataRow[] selectedRowsInGrid = GetSelectedRowsSpojeneSGridem();
                        // A single selected row is already covered by the current row, so only
                        // selections of two or more rows are stored. Each is keyed by its
                        // IDColumnName value together with its index in the underlying DataTable.
                        if (selectedRowsInGrid != null && selectedRowsInGrid.Length > 1)
                        {
                            var table = ((System.Data.DataView)(inGrid.ItemsSource)).Table;
                            foreach (DataRow row in selectedRowsInGrid)
                            {
                                nastaveniGriduProRefresh.PridejOznacenyRadek(row[IDColumnName].ToString(), table.Rows.IndexOf(row));
                            }
                        }
                    }
                    if (collectionView.GroupDescriptions.Count > 0)
                    {
                        // Descriptions are stored as they are, and restoring them later brings
                        // back the same levels and keys; the loop casts each group description to
                        // PropertyGroupDescription.
                        foreach (PropertyGroupDescription groupDescription in collectionView.GroupDescriptions)
                        {
                            nastaveniGriduProRefresh.PridejGrupovani(groupDescription);
                        }
                    }
                    if (collectionView.SortDescriptions.Count > 0)
                    {
                        foreach (SortDescription sortDescription in collectionView.SortDescriptions)
                        {
                            nastaveniGriduProRefresh.PridejSortovani(sortDescription);
                        }
                    }
                }

                string columnSortMemberPath;
                foreach (DataGridColumn column in inGrid.Columns)
                {
                    columnSortMemberPath = column.SortMemberPath;
                    nastaveniGriduProRefresh.PridejPoradiSloupce(columnSortMemberPath, column.DisplayIndex);
                    nastaveniGriduProRefresh.PridejSirkuSloupce(columnSortMemberPath, column.ActualWidth);
                }
                nastaveniGriduProRefresh.UlozZmrazeneSloupce(inGrid.FrozenColumnCount);
                nastaveniGriduProRefresh.PristeNeukladatOznaceneRadky = pristeNeukladatOznaceni;
                nastaveniGriduProRefresh.PristeNeukladatGrupyARazeni = pristeNeukladatGrupyARazeni;

                // Emptying the registry makes the summary grids register again after the refresh;
                // NactiNastaveniPoRefresh re-initialises the primary grid, which puts it back.
                this.usedAggregateDataGrids.Clear();
            }
        }

        /// <summary>
        /// Reapplies the snapshot after a reload. Column positions (when in range) and widths are
        /// matched by SortMemberPath. The frozen count is capped at the column count. Grouping and
        /// sorting replace whatever the view has. Then the selection is restored and the summary
        /// rows are rebuilt.
        /// </summary>
        public void NactiNastaveniPoRefresh()
        {
            string columnSortMemberPath;
            foreach (DataGridColumn column in inGrid.Columns)
            {
                columnSortMemberPath = column.SortMemberPath;
                foreach (KeyValuePair<string, int> polozkaNastaveni in nastaveniGriduProRefresh.PoradiSloupcu)
                {
                    if (columnSortMemberPath == polozkaNastaveni.Key && inGrid.Columns.Count > polozkaNastaveni.Value && polozkaNastaveni.Value > -1)
                    {
                        column.DisplayIndex = polozkaNastaveni.Value;
                    }
                }
                foreach (KeyValuePair<string, double> polozkaNastaveni in nastaveniGriduProRefresh.SirkaSloupcu)
                {
                    if (columnSortMemberPath == polozkaNastaveni.Key)
                    {
                        column.Width = polozkaNastaveni.Value;
                    }
                }
            }
            // The saved frozen count is capped at the available columns. Example: 5 saved with 3
            // columns now present gives 3.
            if (inGrid.Columns.Count >= nastaveniGriduProRefresh.ZmrazeneSloupce)
            {
                inGrid.FrozenColumnCount = nastaveniGriduProRefresh.ZmrazeneSloupce;
            }
            else
            {
                inGrid.FrozenColumnCount = inGrid.Columns.Count;
            }
            ICollectionView collectionView;

            if (inGrid.ItemsSource != null)
            {
                collectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(this.ItemsSource);
                // Clearing first keeps descriptions from the new view from doubling up with the
                // restored ones.
                collectionView.GroupDescriptions.Clear();
                if (nastaveniGriduProRefresh.Grupovani.Count > 0)
                {
                    foreach (PropertyGroupDescription groupDescription in nastaveniGriduProRefresh.Grupovani)
                    {
                        collectionView.GroupDescriptions.Add(groupDescription);
                    }
                }
                collectionView.SortDescriptions.Clear();
                if (nastaveniGriduProRefresh.Sortovani.Count > 0)
                {
                    foreach (SortDescription sortDescription in nastaveniGriduProRefresh.Sortovani)
                    {
                        collectionView.SortDescriptions.Add(sortDescription);
                    }
                }
                // Restored multi-selected rows do not raise selection events (false). Only the
                // current row restored next raises one, so listeners get a single notification.
                if (IsMultiSelect && nastaveniGriduProRefresh.OznaceneRadky.Count > 1)
                {
                    foreach (KeyValuePair<string, int> oznaceneRadky in nastaveniGriduProRefresh.OznaceneRadky)
                    {
                        OznacNejblizsiRadek(oznaceneRadky.Value, oznaceneRadky.Key, false);
                    }
                }
                if (!string.IsNullOrEmpty(nastaveniGriduProRefresh.VybranyRadek.Key))
                {
                    OznacNejblizsiRadek(nastaveniGriduProRefresh.VybranyRadek.Value, nastaveniGriduProRefresh.VybranyRadek.Key, true);
                }
                // If nothing could be reselected, for example because the saved row is gone, row 0
                // is selected with a change event, so the grid never comes back from a refresh
                // with no selection.
                if (SelectedItem == null) OznacNejblizsiRadek(0, null, true);

                // inGrid's aggregate columns are refreshed first, then the primary summary grid is
                // re-initialised; that re-registers it and repaints its values from the updated
                // map.
                this.inGrid.AktualizujAggregateColumns();
                inicializujGrid(primaryAggregateGrid); //aktualizace agregacnich sloupcu..
            }
        }
        #endregion

        #region AddMetaDataInfo

        /// <summary>
        /// Passes column metadata to inGrid unchanged, including the optional defaults.
        /// </summary>
        internal void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly = true, Type ColumnTypeForCell = null, System.Collections.Hashtable AdditionalParameters = null, int MaxAllowedColumnSize = -1, int MinAllowedColumnSize = -1, object columnDefaultEmptyValue = null, string ObjectName = null, string Polozka = null)
        {
            inGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, AdditionalParameters, MaxAllowedColumnSize, MinAllowedColumnSize, columnDefaultEmptyValue, ObjectName, Polozka);
        }
        #endregion
        #region helpers for synchronize
        public CYVETO.XAMLControls.Custom.SSWRWGrid2 ParentRWGrid
        {
            get { return inGrid.ParentRWGrid; }
            set { inGrid.ParentRWGrid = value; }
        }
        #endregion
        #region Doplnene cleny ISeznamSCudlySeVsemaVlastnostma a IDataGridProAgendu (predava se do inGrid)

        public string UID
        {
            get { return inGrid.UID; }
            set { inGrid.UID = value; }
        }

        public string IDIdentifier
        {
            get { return inGrid.IDIdentifier; }
            set { inGrid.IDIdentifier = value; }
        }

        /// <summary>
        /// Unsubscribing before subscribing keeps exactly one handler attached, so assigning the
        /// object several times does not raise SynchronizeEvent more than once per inGrid event.
        /// </summary>
        public CYVETO.WinControls.Interfaces.AvISynchronize ObjektProSynchronizaci
        {
            get { return inGrid.ObjektProSynchronizaci; }
            set
            {
                inGrid.SynchronizeEvent -= inGrid_SynchronizeEvent;
                inGrid.SynchronizeEvent += inGrid_SynchronizeEvent;
                inGrid.ObjektProSynchronizaci = value;
            }
        }

        /// <summary>
        /// Relays inGrid's synchronisation notification with the same uid and row.
        /// </summary>
        private void inGrid_SynchronizeEvent(string uid, System.Data.DataRow dr)
        {
            if (SynchronizeEvent != null) SynchronizeEvent(uid, dr);
        }

        public bool NevyvolavejSynchroEventy
        {
            get { return inGrid.NevyvolavejSynchroEventy; }
            set { inGrid.NevyvolavejSynchroEventy = value; }
        }

        public string[] CheckBoxColumns
        {
            get { return inGrid.CheckBoxColumns; }
            set { inGrid.CheckBoxColumns = value; }
        }

        public bool FilterEnabled
        {
            get { return inGrid.FilterEnabled; }
            set { inGrid.FilterEnabled = value; }
        }

        public string FilterExpression
        {
            get { return inGrid.FilterExpression; }
            set { inGrid.FilterExpression = value; }
        }

        public bool FilterTabPageVisible
        {
            get { return inGrid.FilterTabPageVisible; }
            set { inGrid.FilterTabPageVisible = value; }
        }

        public string FocusedColumnName
        {
            get { return inGrid.FocusedColumnName; }
            set { inGrid.FocusedColumnName = value; }
        }

        public bool GroupPanelShow
        {
            get { return inGrid.GroupPanelShow; }
            set { inGrid.GroupPanelShow = value; }
        }

        public bool GroupingEnabled
        {
            get { return inGrid.GroupingEnabled; }
            set { inGrid.GroupingEnabled = value; }
        }

        public string IdParentSQLColumnName
        {
            get { return inGrid.IdParentSQLColumnName; }
            set { inGrid.IdParentSQLColumnName = value; }
        }

        public string IdSqlColumnMaping
        {
            get { return inGrid.IdSqlColumnMaping; }
            set { inGrid.IdSqlColumnMaping = value; }
        }

        public string[,] PolozkyProGridReport
        {
            get { return inGrid.PolozkyProGridReport; }
            set { inGrid.PolozkyProGridReport = value; }
        }

        public string PrefixForGuidForXML
        {
            get { return inGrid.PrefixForGuidForXML; }
            set { inGrid.PrefixForGuidForXML = value; }
        }

        public bool SortEnabled
        {
            get { return inGrid.SortEnabled; }
            set { inGrid.SortEnabled = value; }
        }

        public string SqlPanelText
        {
            get { return inGrid.SqlPanelText; }
            set { inGrid.SqlPanelText = value; }
        }

        public string NazevNadrizAgendy
        {
            get { return inGrid.NazevNadrizAgendy; }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate are passed straight to inGrid, so any pairing rules between
        /// them come from inGrid.
        /// </summary>
        public void BeginUpdate()
        {
            inGrid.BeginUpdate();
        }

        public void BeginUpdate(bool odeberZdroj)
        {
            inGrid.BeginUpdate(odeberZdroj);
        }

        public void EndUpdate()
        {
            inGrid.EndUpdate();
        }

        public void ColumnsCustomization()
        {
            inGrid.ColumnsCustomization();
        }

        public void DruhyRefreshKvuliSumamPodruhe()
        {
            inGrid.DruhyRefreshKvuliSumamPodruhe();
        }

        public void StopniTimerOdeberEvent()
        {
            inGrid.StopniTimerOdeberEvent();
        }

        public void UpravSloupce()
        {
            inGrid.UpravSloupce();
        }

        public void SmazNastaveniZXml()
        {
            inGrid.SmazNastaveniZXml();
        }

        public string GetFilter()
        {
            return inGrid.GetFilter();
        }

        public string[,] GetFilterColumnMapping()
        {
            return inGrid.GetFilterColumnMapping();
        }

        public string[,] GetFilterTypeMapping()
        {
            return inGrid.GetFilterTypeMapping();
        }

        public string[,] GetGridColumns()
        {
            return inGrid.GetGridColumns();
        }

        public Type[] GetRealFilterTypeMapping()
        {
            return inGrid.GetRealFilterTypeMapping();
        }

        public string[,] GetSQLColumnMapping()
        {
            return inGrid.GetSQLColumnMapping();
        }

        public string[] GetSummaryItem()
        {
            return inGrid.GetSummaryItem();
        }

        public object LocateObject(System.Drawing.Point point)
        {
            return inGrid.LocateObject(point);
        }

        public bool VratFilterProPodSeznam(string guidProFrmWorking)
        {
            return inGrid.VratFilterProPodSeznam(guidProFrmWorking);
        }

        public void SetEnableOnMenuItem(string UID, bool enable)
        {
            inGrid.SetEnableOnMenuItem(UID, enable);
        }

        public void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter)
        {
            inGrid.SetFilterColumnMapping(nazevSloupecku, nazevProFilter);
        }

        public void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter)
        {
            inGrid.SetFilterColumnMapping(nazevSloupecku, nazevProFilter);
        }

        public void SetFilterTypeMapping(string _nazevSloupecku, Type _typ)
        {
            inGrid.SetFilterTypeMapping(_nazevSloupecku, _typ);
        }

        public void SetFilterTypeMapping(string _nazevSloupecku, object _object)
        {
            inGrid.SetFilterTypeMapping(_nazevSloupecku, _object);
        }

        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ)
        {
            inGrid.SetFilterTypeMapping(nazevSloupecku, typ);
        }

        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, Type[] realTypy)
        {
            inGrid.SetFilterTypeMapping(nazevSloupecku, typ, realTypy);
        }

        public void SetOnMouseClick(Action<object, System.Windows.Forms.MouseEventArgs> delegateClick)
        {
            inGrid.SetOnMouseClick(delegateClick);
        }

        public void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL)
        {
            inGrid.SetSQLColumnMapping(nazevSloupecku, nazevProSQL);
        }

        public void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL)
        {
            inGrid.SetSQLColumnMapping(nazevSloupecku, nazevProSQL);
        }

        #endregion
    }
}
