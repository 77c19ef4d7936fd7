// Stand-in for DevExpress.Xpf.Grid.DataViewBase (DevExpress WPF): the view settings and editing events of a GridControl.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// This stub is a plain class, while the DevExpress DataViewBase is a WPF control.
    /// </summary>
    public abstract class DataViewBase
    {
        private GridControl grid;
        private string searchString = "";
        private string searchColumns = "";

        public event EditorEventHandler ShownEditor;
        public event EditorEventHandler HiddenEditor;
        public event CellValueChangedEventHandler CellValueChanging;

        protected DataViewBase()
        {
            AllowEditing = true;
            AllowSorting = true;
            AllowGrouping = true;
            SearchPanelFindFilter = FilterCondition.Contains;
        }

        public GridControl Grid
        {
            get { return grid; }
            internal set
            {
                if (grid != null)
                {
                    grid.PreparingCellForEdit -= OnPreparingCellForEdit;
                    grid.CellEditEnding -= OnCellEditEnding;
                }
                grid = value;
                if (grid != null)
                {
                    grid.PreparingCellForEdit += OnPreparingCellForEdit;
                    grid.CellEditEnding += OnCellEditEnding;
                    Apply();
                }
            }
        }

        private bool allowEditing, showIndicator = true;
        private int alternationCount;

        public bool AllowEditing { get { return allowEditing; } set { allowEditing = value; Apply(); } }
        public bool AllowSorting { get; set; }
        public bool AllowGrouping { get; set; }
        /// <summary>
        /// This value is only stored and the stub never shows a group panel, while DevExpress shows
        /// one by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Apply(); } }
        public int AlternationCount { get { return alternationCount; } set { alternationCount = value; Apply(); } }
        public GridViewNavigationStyle NavigationStyle { get; set; }
        public GroupSummaryDisplayMode GroupSummaryDisplayMode { get; set; }
        public bool SearchPanelAllowFilter { get; set; }
        public FilterCondition SearchPanelFindFilter { get; set; }
        public Style RowStyle { get; set; }

        /// <summary>
        /// The element editing a cell now; null while no cell is edited.
        /// </summary>
        public FrameworkElement ActiveEditor { get; private set; }

        public int FocusedRowHandle
        {
            get { return grid == null ? -1 : grid.SelectedIndex; }
            set
            {
                if (grid != null && value >= 0 && value < grid.Items.Count)
                    grid.SelectedIndex = value;
            }
        }

        /// <summary>
        /// The getter gives the focused row, not the topmost shown row as in DevExpress. The setter
        /// only scrolls that row into view.
        /// </summary>
        public int TopRowIndex
        {
            get { return FocusedRowHandle; }
            set
            {
                object row = grid == null ? null : grid.GetRow(value);
                if (row != null)
                    grid.ScrollIntoView(row);
            }
        }

        /// <summary>
        /// Field names, separated by ';', that the search looks in; empty means all shown columns.
        /// </summary>
        public string SearchColumns
        {
            get { return searchColumns; }
            set { searchColumns = value ?? ""; }
        }

        /// <summary>
        /// Finds the first row matching the text and, with SearchPanelAllowFilter, shows only matching rows.
        /// </summary>
        public string SearchString
        {
            get { return searchString; }
            set
            {
                searchString = value ?? "";
                if (grid == null || grid.ItemsSource == null)
                    return;
                string[] fields = searchColumns.Length > 0 ? searchColumns.Split(';') : grid.Columns.Where(c => c.Visible).Select(c => c.FieldName).ToArray();
                Predicate<object> match = row => searchString.Length == 0 || fields.Any(f => Matches(GridControl.GetValue(row, f)));
                if (SearchPanelAllowFilter && grid.Items.CanFilter)
                    grid.Items.Filter = searchString.Length == 0 ? null : match;
                for (int i = 0; i < grid.Items.Count; i++)
                {
                    if (match(grid.Items[i]))
                    {
                        FocusedRowHandle = i;
                        TopRowIndex = i;
                        break;
                    }
                }
            }
        }

        private bool Matches(object value)
        {
            string text = value == null ? "" : value.ToString();
            switch (SearchPanelFindFilter)
            {
                case FilterCondition.StartsWith: return text.StartsWith(searchString, StringComparison.CurrentCultureIgnoreCase);
                case FilterCondition.Equals: return string.Equals(text, searchString, StringComparison.CurrentCultureIgnoreCase);
                default: return text.IndexOf(searchString, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
        }

        private void Apply()
        {
            if (grid == null)
                return;
            grid.IsReadOnly = !allowEditing;
            grid.HeadersVisibility = showIndicator ? DataGridHeadersVisibility.All : DataGridHeadersVisibility.Column;
            grid.AlternationCount = alternationCount;
        }

        public void BestFitColumns()
        {
            if (grid == null)
                return;
            foreach (DataGridColumn c in grid.Columns.Cast<DataGridColumn>().ToList())
                c.Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
        }

        /// <summary>
        /// Opens a window with a tick for each column; a tick shows the column.
        /// </summary>
        public void ShowColumnChooser()
        {
            if (grid == null)
                return;
            StackPanel panel = new StackPanel { Margin = new Thickness(6) };
            foreach (GridColumn c in grid.Columns)
            {
                GridColumn column = c;
                CheckBox box = new CheckBox { Content = c.Header, IsChecked = c.Visible, Margin = new Thickness(2) };
                box.Click += delegate { column.Visible = box.IsChecked == true; };
                panel.Children.Add(box);
            }
            Window w = new Window { Title = "Sloupce", Content = new ScrollViewer { Content = panel }, Width = 220, Height = 320, Owner = Window.GetWindow(grid), WindowStyle = WindowStyle.ToolWindow };
            w.Show();
        }

        private void OnPreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            ActiveEditor = e.EditingElement;
            GridColumn c = grid.FindGridColumn(e.Column);
            if (ShownEditor != null && c != null)
                ShownEditor(this, new EditorEventArgs(e.Row.GetIndex(), e.Row.Item, c));
        }

        private void OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            GridColumn c = grid.FindGridColumn(e.Column);
            int handle = e.Row.GetIndex();
            object row = e.Row.Item;
            // The event fires only once, at commit, and gives the TextBox text as a string, or the
            // old value for other editors. In DevExpress, CellValueChanging fires while the
            // editor's value is being changed.
            if (c != null && e.EditAction == DataGridEditAction.Commit)
            {
                TextBox tb = e.EditingElement as TextBox;
                object old = GridControl.GetValue(row, c.FieldName);
                object value = tb != null ? (object)tb.Text : old;
                if (CellValueChanging != null)
                    CellValueChanging(this, new CellValueChangedEventArgs(handle, row, c, old, value));
            }
            ActiveEditor = null;
            if (HiddenEditor != null && c != null)
                HiddenEditor(this, new EditorEventArgs(handle, row, c));
        }

        /// <summary>
        /// The grid cell, header or row that holds the element.
        /// </summary>
        public TableViewHitInfo CalcHitInfo(DependencyObject element)
        {
            TableViewHitInfo info = new TableViewHitInfo { RowHandle = -1 };
            for (DependencyObject d = element; d != null && d != grid; d = d is Visual ? VisualTreeHelper.GetParent(d) : LogicalTreeHelper.GetParent(d))
            {
                DataGridCell cell = d as DataGridCell;
                System.Windows.Controls.Primitives.DataGridColumnHeader header = d as System.Windows.Controls.Primitives.DataGridColumnHeader;
                DataGridRow row = d as DataGridRow;
                if (cell != null && info.Column == null)
                {
                    info.InRowCell = true;
                    info.Column = grid.FindGridColumn(cell.Column);
                }
                else if (header != null)
                {
                    info.InColumnHeader = true;
                    info.Column = grid.FindGridColumn(header.Column);
                    break;
                }
                else if (row != null)
                {
                    info.RowHandle = row.GetIndex();
                    break;
                }
            }
            return info;
        }
    }
}
