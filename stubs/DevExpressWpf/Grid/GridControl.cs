// Stand-in for DevExpress.Xpf.Grid.GridControl (DevExpress WPF): a WPF DataGrid that takes DevExpress-style columns, sorting, summaries and row handles (a row handle is the row's index in the shown order).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    public class GridControl : DataGrid
    {
        private readonly GridColumnCollection columns = new GridColumnCollection();
        private readonly GridSortInfoCollection sortInfo = new GridSortInfoCollection();
        private readonly GridSummaryItemCollection totalSummary = new GridSummaryItemCollection();
        private readonly GridSummaryItemCollection groupSummary = new GridSummaryItemCollection();
        private readonly Dictionary<DataGridColumn, GridColumn> shown = new Dictionary<DataGridColumn, GridColumn>();
        private object itemsSource;
        private DataViewBase view;
        private MultiSelectMode selectionMode = MultiSelectMode.None;
        private int lockUpdate;
        private object lastSelected;

        public event SelectedItemChangedEventHandler SelectedItemChanged;

        public GridControl()
        {
            AutoGenerateColumns = false;
            CanUserAddRows = false;
            CanUserDeleteRows = false;
            SelectionUnit = DataGridSelectionUnit.FullRow;
            base.SelectionMode = DataGridSelectionMode.Single;
            columns.CollectionChanged += OnColumnsChanged;
            sortInfo.CollectionChanged += delegate { ApplySort(); };
            SelectionChanged += OnGridSelectionChanged;
            Sorting += OnGridSorting;
        }

        public new GridColumnCollection Columns { get { return columns; } }
        public GridSortInfoCollection SortInfo { get { return sortInfo; } }
        /// <summary>
        /// The summary items are only stored. This stub never calculates or shows any total or
        /// group summary, unlike DevExpress.
        /// </summary>
        public GridSummaryItemCollection TotalSummary { get { return totalSummary; } }
        public GridSummaryItemCollection GroupSummary { get { return groupSummary; } }

        /// <summary>
        /// The rows: a DataTable, a DataView or any list.
        /// </summary>
        public new object ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                IListSource ls = value as IListSource;
                base.ItemsSource = ls != null ? ls.GetList() : value as IEnumerable;
                RebuildColumns();
                ApplySort();
            }
        }

        public DataViewBase View
        {
            get { return view; }
            set
            {
                if (view != null)
                    view.Grid = null;
                view = value;
                if (view != null)
                    view.Grid = this;
            }
        }

        public new MultiSelectMode SelectionMode
        {
            get { return selectionMode; }
            set
            {
                selectionMode = value;
                base.SelectionMode = value == MultiSelectMode.None ? DataGridSelectionMode.Single : DataGridSelectionMode.Extended;
            }
        }

        public new GridColumn CurrentColumn
        {
            get
            {
                GridColumn c;
                return base.CurrentColumn != null && shown.TryGetValue(base.CurrentColumn, out c) ? c : null;
            }
            set { base.CurrentColumn = FindDataGridColumn(value); }
        }

        public int VisibleRowCount { get { return Items.Count; } }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < Items.Count ? Items[rowHandle] : null;
        }

        internal static object GetValue(object row, string fieldName)
        {
            DataRowView drv = row as DataRowView;
            if (drv != null)
                return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            PropertyDescriptor p = row == null ? null : TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return p == null ? null : p.GetValue(row);
        }

        /// <summary>
        /// The handle of the first row whose field equals the value; -1 when none does.
        /// </summary>
        public int FindRowByValue(string fieldName, object value)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                object v = GetValue(Items[i], fieldName);
                if (Equals(v, value) || (v != null && value != null && v.ToString() == value.ToString()))
                    return i;
            }
            return -1;
        }

        public int[] GetSelectedRowHandles()
        {
            return SelectedItems.Cast<object>().Select(o => Items.IndexOf(o)).Where(i => i >= 0).OrderBy(i => i).ToArray();
        }

        public void SelectItem(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null)
                return;
            if (base.SelectionMode == DataGridSelectionMode.Single)
                SelectedItem = row;
            else if (!SelectedItems.Contains(row))
                SelectedItems.Add(row);
        }

        public void UnselectItem(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null)
                return;
            if (base.SelectionMode == DataGridSelectionMode.Single)
            {
                if (SelectedItem == row)
                    SelectedItem = null;
            }
            else
                SelectedItems.Remove(row);
        }

        /// <summary>
        /// While locked, only column rebuilds are skipped. Sorting and row changes still apply at
        /// once, while DevExpress holds back data processing until EndDataUpdate.
        /// </summary>
        public void BeginDataUpdate()
        {
            lockUpdate++;
        }

        public void EndDataUpdate()
        {
            if (lockUpdate > 0)
                lockUpdate--;
            if (lockUpdate == 0)
                RefreshData();
        }

        public void RefreshData()
        {
            if (base.ItemsSource != null)
                Items.Refresh();
        }

        /// <summary>
        /// The stand-in shows no group rows, so only the rows are shown again.
        /// </summary>
        public void UpdateGroupSummary()
        {
            RefreshData();
        }

        internal Type GetFieldType(string fieldName)
        {
            object src = base.ItemsSource;
            if (src == null)
                return null;
            ITypedList typed = src as ITypedList;
            object first = Items.Count > 0 ? Items[0] : null;
            PropertyDescriptorCollection props = typed != null ? typed.GetItemProperties(null) : (first != null ? TypeDescriptor.GetProperties(first) : null);
            PropertyDescriptor p = props == null ? null : props.Find(fieldName, true);
            return p == null ? null : p.PropertyType;
        }

        internal DataGridColumn FindDataGridColumn(GridColumn column)
        {
            return shown.Where(kv => kv.Value == column).Select(kv => kv.Key).FirstOrDefault();
        }

        internal GridColumn FindGridColumn(DataGridColumn column)
        {
            GridColumn c;
            return column != null && shown.TryGetValue(column, out c) ? c : null;
        }

        private void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (GridColumn c in columns)
                c.Owner = this;
            RebuildColumns();
        }

        /// <summary>
        /// Shows the visible columns in VisibleIndex order, left-fixed ones frozen at the left.
        /// </summary>
        internal void RebuildColumns()
        {
            if (lockUpdate > 0)
                return;
            base.Columns.Clear();
            shown.Clear();
            List<GridColumn> visible = columns.Where(c => c.Visible)
                .OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : (c.Fixed == FixedStyle.None ? 1 : 2))
                .ThenBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex).ToList();
            foreach (GridColumn c in visible)
            {
                Binding b = new Binding(c.FieldName);
                if (c.ActualEditSettings.DisplayFormat.Length > 0)
                    b.StringFormat = "{0:" + c.ActualEditSettings.DisplayFormat + "}";
                // Every column is a text column, whatever its field type or edit settings.
                // DevExpress picks an editor to suit them, such as a check box for a bool field.
                DataGridTextColumn dc = new DataGridTextColumn { Binding = b, Header = c.Header, IsReadOnly = c.ReadOnly, SortMemberPath = c.FieldName };
                if (!double.IsNaN(c.Width))
                    dc.Width = c.Width;
                if (c.HeaderToolTip != null)
                    dc.HeaderStyle = new Style(typeof(System.Windows.Controls.Primitives.DataGridColumnHeader)) { Setters = { new Setter(ToolTipProperty, c.HeaderToolTip) } };
                shown[dc] = c;
                base.Columns.Add(dc);
            }
            FrozenColumnCount = visible.Count(c => c.Fixed == FixedStyle.Left);
        }

        /// <summary>
        /// Sorts the rows by the grouped columns, then by SortInfo, through the rows' collection view.
        /// </summary>
        internal void ApplySort()
        {
            if (base.ItemsSource == null)
                return;
            Items.SortDescriptions.Clear();
            // A grouped column always sorts ascending, and SortInfo for the same field is then
            // skipped. So a descending sort on a grouped column is lost here.
            foreach (GridColumn c in columns.Where(c => c.GroupIndex > -1).OrderBy(c => c.GroupIndex))
                Items.SortDescriptions.Add(new SortDescription(c.FieldName, ListSortDirection.Ascending));
            foreach (GridSortInfo s in sortInfo.OrderBy(s => s.SortIndex))
                if (!Items.SortDescriptions.Any(d => d.PropertyName == s.FieldName))
                    Items.SortDescriptions.Add(new SortDescription(s.FieldName, s.SortOrder));
        }

        /// <summary>
        /// Every header click replaces the whole sort with this column alone and toggles its
        /// direction. Shift-click does not add a column to the sort as it does in DevExpress, and
        /// Ctrl-click does not clear the sort.
        /// </summary>
        private void OnGridSorting(object sender, DataGridSortingEventArgs e)
        {
            e.Handled = true;
            GridColumn c = FindGridColumn(e.Column);
            if (c == null || (view != null && !view.AllowSorting))
                return;
            GridSortInfo s = sortInfo[c.FieldName];
            ListSortDirection order = s != null && s.SortOrder == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            sortInfo.Clear();
            sortInfo.Add(new GridSortInfo { FieldName = c.FieldName, SortOrder = order, SortIndex = 0 });
        }

        private void OnGridSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            object now = SelectedItem;
            if (now == lastSelected)
                return;
            object old = lastSelected;
            lastSelected = now;
            if (SelectedItemChanged != null)
                SelectedItemChanged(this, new SelectedItemChangedEventArgs(old, now));
        }
    }
}
