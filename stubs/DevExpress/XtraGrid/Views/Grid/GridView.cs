// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView (DevExpress WinForms): maps its columns, focused row, selection, sorting, grouping (a header dropped on the group panel), column order (a header dropped on another), summaries and styles onto the GridControl's DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        private readonly GridColumnCollection columns;
        private readonly GridGroupSummaryItemCollection groupSummary = new GridGroupSummaryItemCollection();
        private readonly StyleFormatConditionCollection formatConditions;
        private readonly GridOptionsView optionsView;
        private readonly GridOptionsBehavior optionsBehavior;
        private readonly GridOptionsSelection optionsSelection;
        private readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
        private readonly GridOptionsMenu optionsMenu = new GridOptionsMenu();
        private readonly GridOptionsDetail optionsDetail = new GridOptionsDetail();
        private readonly GridOptionsNavigation optionsNavigation = new GridOptionsNavigation();
        private int lockUpdate;
        private bool building;
        private int lastFocusedRow = GridControl.InvalidRowHandle;
        private bool focusedRowBeforeSelection;
        private GridColumn lastFocusedColumn;
        private string groupPanelText = "";
        private Form customizationForm;
        private RepositoryItem editingItem;
        private Control editingControl;
        private GridColumn draggedColumn;

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event RowCellAlignmentEventHandler RowCellDefaultAlignment;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event EventHandler EndSorting;
        public event EventHandler ShowCustomizationForm;
        public event EventHandler HideCustomizationForm;

        public GridView()
        {
            columns = new GridColumnCollection(this);
            formatConditions = new StyleFormatConditionCollection(LayoutChanged);
            optionsView = new GridOptionsView(this);
            optionsBehavior = new GridOptionsBehavior(this);
            optionsSelection = new GridOptionsSelection(this);
            BestFitMaxRowCount = -1;
            GridLocalizer.ActiveChanged += OnLocalizerChanged;
        }

        #region options and properties
        public GridColumnCollection Columns { get { return columns; } }
        /// <summary>
        /// Group summaries are only kept in this stub; they are never calculated or painted.
        /// </summary>
        public GridGroupSummaryItemCollection GroupSummary { get { return groupSummary; } }
        public StyleFormatConditionCollection FormatConditions { get { return formatConditions; } }
        public GridOptionsView OptionsView { get { return optionsView; } }
        public GridOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public GridOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public GridOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public GridOptionsDetail OptionsDetail { get { return optionsDetail; } }
        public GridOptionsNavigation OptionsNavigation { get { return optionsNavigation; } }
        public ViewOptionsFlags ViewOptions { get; set; }
        public BehaviorOptionsFlags BehaviorOptions { get; set; }
        public MenuOptionsFlags MenuOptions { get; set; }
        /// <summary>
        /// BorderStyle and FocusRectStyle are only stored in this stub, so the DataGridView's
        /// border and focus rectangle do not follow them as they do in DevExpress's painting.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public RepositoryItem DefaultEdit { get; set; }
        /// <summary>
        /// Only stored in this stub, so no scroll tip is shown. DevExpress shows this field's value
        /// in a tip while the vertical scroll bar is dragged.
        /// </summary>
        public string VertScrollTipFieldName { get; set; }
        public int BestFitMaxRowCount { get; set; }

        public string GroupPanelText
        {
            get { return groupPanelText; }
            set { groupPanelText = value ?? ""; LayoutChanged(); }
        }

        /// <summary>
        /// The getter here returns the header's real height, and a value of zero or less is
        /// ignored. In DevExpress the default is -1, and setting -1 restores the automatic height.
        /// </summary>
        public int ColumnPanelRowHeight
        {
            get { return Grid == null ? -1 : Grid.ColumnHeadersHeight; }
            set
            {
                if (Grid != null && value > 0)
                {
                    Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                    Grid.ColumnHeadersHeight = value;
                }
            }
        }

        public object DataSource { get { return GridControl == null ? null : GridControl.DataSource; } }

        /// <summary>
        /// The rows in the order shown (a DataView for a DataTable source).
        /// </summary>
        private IList List
        {
            get
            {
                object ds = DataSource;
                return ds == null ? null : ListBindingHelper.GetList(ds) as IList;
            }
        }

        private DataGridView Grid { get { return GridControl == null ? null : GridControl.Mrizka; } }

        public IList<GridColumn> SortedColumns
        {
            get
            {
                return columns.Cast<GridColumn>().Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex).ToList();
            }
        }

        public IList<GridColumn> GroupedColumns
        {
            get
            {
                return columns.Cast<GridColumn>().Where(c => c.GroupIndex > -1).OrderBy(c => c.GroupIndex).ToList();
            }
        }

        public Form CustomizationForm { get { return customizationForm; } }
        #endregion

        #region binding and layout
        internal override void Attach(GridControl grid)
        {
            base.Attach(grid);
            DataGridView g = grid.Mrizka;
            g.CellFormatting += OnCellFormatting;
            g.CurrentCellChanged += OnCurrentCellChanged;
            g.SelectionChanged += OnGridSelectionChanged;
            g.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            g.CellValueChanged += OnGridCellValueChanged;
            g.CurrentCellDirtyStateChanged += OnGridDirtyStateChanged;
            g.EditingControlShowing += OnEditingControlShowing;
            g.DataError += OnGridDataError;
            g.ColumnWidthChanged += OnGridColumnWidthChanged;
            g.Scroll += OnGridScroll;
            g.DataBindingComplete += OnDataBindingComplete;
            g.MouseDown += OnGridMouseDown;
            g.MouseUp += OnGridMouseUp;
            g.RowPostPaint += OnGridRowPostPaint;
            grid.GroupPanel.ContextMenuStrip = new ContextMenuStrip();
            grid.GroupPanel.ContextMenuStrip.Opening += OnGroupPanelMenuOpening;
            OnDataSourceChanged();
        }

        internal override void Detach()
        {
            DataGridView g = Grid;
            if (g != null)
            {
                g.CellFormatting -= OnCellFormatting;
                g.CurrentCellChanged -= OnCurrentCellChanged;
                g.SelectionChanged -= OnGridSelectionChanged;
                g.ColumnHeaderMouseClick -= OnColumnHeaderMouseClick;
                g.CellValueChanged -= OnGridCellValueChanged;
                g.CurrentCellDirtyStateChanged -= OnGridDirtyStateChanged;
                g.EditingControlShowing -= OnEditingControlShowing;
                g.DataError -= OnGridDataError;
                g.ColumnWidthChanged -= OnGridColumnWidthChanged;
                g.Scroll -= OnGridScroll;
                g.DataBindingComplete -= OnDataBindingComplete;
                g.MouseDown -= OnGridMouseDown;
                g.MouseUp -= OnGridMouseUp;
                g.RowPostPaint -= OnGridRowPostPaint;
                GridControl.GroupPanel.ContextMenuStrip.Dispose();
                GridControl.GroupPanel.ContextMenuStrip = null;
                g.DataSource = null;
                g.Columns.Clear();
            }
            base.Detach();
        }

        internal override void OnDataSourceChanged()
        {
            DataGridView g = Grid;
            if (g == null)
                return;
            UpdateColumnTypes();
            building = true;
            try
            {
                g.DataSource = GridControl.DataSource;
            }
            finally
            {
                building = false;
            }
            ApplySort();
            ApplyFilter();
            LayoutChanged();
            RaiseFocusedRowChanged();
        }

        private void UpdateColumnTypes()
        {
            PropertyDescriptorCollection props = DataSource == null ? null : ListBindingHelper.GetListItemProperties(DataSource);
            foreach (GridColumn c in columns)
            {
                PropertyDescriptor p = props == null ? null : props.Find(c.FieldName, true);
                c.DataType = p == null ? null : (Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
        }

        public override void PopulateColumns()
        {
            BeginUpdate();
            try
            {
                columns.Clear();
                if (DataSource != null)
                {
                    int i = 0;
                    foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(DataSource))
                    {
                        GridColumn c = new GridColumn();
                        c.FieldName = p.Name;
                        c.Caption = p.DisplayName;
                        c.Name = "col" + p.Name;
                        c.SetVisibleIndexCore(i++);
                        columns.Add(c);
                    }
                }
                UpdateColumnTypes();
                ApplySort();
            }
            finally
            {
                EndUpdate();
            }
        }

        public void BeginUpdate()
        {
            lockUpdate++;
        }

        public void EndUpdate()
        {
            if (lockUpdate > 0)
                lockUpdate--;
            LayoutChanged();
        }

        /// <summary>
        /// Builds the DataGridView columns from the visible view columns, left-fixed first, right-fixed last.
        /// </summary>
        public override void LayoutChanged()
        {
            DataGridView g = Grid;
            if (g == null || lockUpdate > 0 || GridControl.IsUpdateLocked || building)
                return;
            building = true;
            try
            {
                GridColumn focusedColumn = FocusedColumn;
                int focusedRow = FocusedRowHandle;
                GridControl.Mrizka.PosunNaPrvniSloupec();
                g.Columns.Clear();
                // Grouped columns stay among the headers here. DevExpress hides a grouped column
                // from the column headers unless OptionsView.ShowGroupedColumns is set.
                List<GridColumn> visible = columns.Cast<GridColumn>().Where(c => c.Visible)
                    .OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : (c.Fixed == FixedStyle.None ? 1 : 2)).ThenBy(c => c.VisibleIndex).ToList();
                foreach (GridColumn c in visible)
                    g.Columns.Add(CreateGridColumn(c));
                g.ReadOnly = !optionsBehavior.Editable;
                g.MultiSelect = optionsSelection.MultiSelect;
                g.EditMode = optionsBehavior.EditorShowMode == EditorShowMode.Default ? DataGridViewEditMode.EditOnKeystrokeOrF2 : DataGridViewEditMode.EditOnEnter;
                g.AutoSizeColumnsMode = optionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                ApplyStyles(g);
                UpdateSortGlyphs();
                GridControl.GroupPanel.Visible = optionsView.ShowGroupPanel;
                IList<GridColumn> grouped = GroupedColumns;
                GridControl.GroupPanel.Text = grouped.Count == 0 ? groupPanelText : string.Join(" > ", grouped.Select(c => c.Caption).ToArray());
                string filter = RowFilter;
                GridControl.FilterPanel.Visible = optionsView.ShowFilterPanel && filter.Length > 0;
                GridControl.FilterPanel.Text = filter;
                GridControl.FooterPanel.Visible = optionsView.ShowFooter;
                GridControl.FooterPanel.Invalidate();
                if (focusedColumn != null && focusedColumn.Visible)
                    SetCurrentCell(focusedRow, focusedColumn);
            }
            finally
            {
                building = false;
            }
        }

        private DataGridViewColumn CreateGridColumn(GridColumn c)
        {
            DataGridViewColumn dc;
            RepositoryItemLookUpEdit lookUp = c.ColumnEdit as RepositoryItemLookUpEdit;
            if (c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && c.ColumnType == typeof(bool)))
                dc = new DataGridViewCheckBoxColumn();
            else if (lookUp != null)
            {
                DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                combo.DataSource = lookUp.DataSource;
                combo.ValueMember = lookUp.ValueMember;
                combo.DisplayMember = string.IsNullOrEmpty(lookUp.DisplayMember) ? lookUp.ValueMember : lookUp.DisplayMember;
                combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                dc = combo;
            }
            else
                dc = new DataGridViewTextBoxColumn();
            dc.Name = c.FieldName;
            dc.DataPropertyName = c.FieldName;
            dc.HeaderText = c.Caption;
            dc.ToolTipText = c.ToolTip;
            dc.Tag = c;
            dc.SortMode = DataGridViewColumnSortMode.Programmatic;
            dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || (c.ColumnEdit != null && c.ColumnEdit.ReadOnly);
            dc.Frozen = c.Fixed == FixedStyle.Left;
            dc.Resizable = c.OptionsColumn.FixedWidth || (c.Options & ColumnOptions.CanResized) == 0 ? DataGridViewTriState.False : DataGridViewTriState.True;
            if (!optionsView.ColumnAutoWidth)
                dc.Width = c.Width;
            HorzAlignment align = HorzAlignment.Default;
            if (RowCellDefaultAlignment != null)
            {
                // This stub raises RowCellDefaultAlignment once per column, with InvalidRowHandle,
                // while it builds the layout. DevExpress raises it for each cell, with that cell's
                // row handle, so the alignment cannot differ from row to row here.
                RowCellAlignmentEventArgs e = new RowCellAlignmentEventArgs(GridControl.InvalidRowHandle, c, align);
                RowCellDefaultAlignment(this, e);
                align = e.HorzAlignment;
            }
            dc.DefaultCellStyle.Alignment = align == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                : (align == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft);
            return dc;
        }

        private void ApplyStyles(DataGridView g)
        {
            ViewStyleHashtable styles = GridControl.Styles;
            ViewStyle header = styles["HeaderPanel"];
            g.EnableHeadersVisualStyles = header == null && GridControl.LookAndFeel.UseWindowsXPTheme;
            if (header != null)
            {
                if (header.Font != null)
                    g.ColumnHeadersDefaultCellStyle.Font = header.Font;
                if (!header.BackColor.IsEmpty)
                    g.ColumnHeadersDefaultCellStyle.BackColor = header.BackColor;
                if (!header.ForeColor.IsEmpty)
                    g.ColumnHeadersDefaultCellStyle.ForeColor = header.ForeColor;
            }
            ViewStyle row = styles["Row"];
            if (row != null && row.Font != null)
                g.DefaultCellStyle.Font = row.Font;
            ViewStyle empty = styles["Empty"];
            if (empty != null && !empty.BackColor.IsEmpty)
                g.BackgroundColor = empty.BackColor;
        }

        private void OnLocalizerChanged(object sender, EventArgs e)
        {
            if (customizationForm != null)
                customizationForm.Text = GridLocalizer.Active.GetLocalizedString(GridStringId.CustomizationCaption);
        }
        #endregion

        #region rows
        public int RowCount
        {
            get
            {
                IList list = List;
                return list == null ? 0 : list.Count;
            }
        }

        /// <summary>
        /// Equal to RowCount here because no group rows exist. In DevExpress, RowCount also counts
        /// group rows and DataRowCount does not.
        /// </summary>
        public int DataRowCount { get { return RowCount; } }

        public bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < RowCount;
        }

        /// <summary>
        /// The stand-in shows no group rows, so a row handle is always a data row.
        /// </summary>
        public bool IsGroupRow(int rowHandle)
        {
            // DevExpress gives group rows negative handles; here those give false as well.
            return false;
        }

        public int GetVisibleRowHandle(int rowVisibleIndex)
        {
            return IsValidRowHandle(rowVisibleIndex) ? rowVisibleIndex : GridControl.InvalidRowHandle;
        }

        internal object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? List[rowHandle] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView drv = GetRow(rowHandle) as DataRowView;
            return drv == null ? null : drv.Row;
        }

        private static object GetValue(object row, string fieldName)
        {
            if (row == null)
                return null;
            DataRowView drv = row as DataRowView;
            if (drv != null)
                return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return p == null ? null : p.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return GetValue(GetRow(rowHandle), fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null)
                return;
            DataRowView drv = row as DataRowView;
            if (drv != null)
                drv.Row[column.FieldName] = value ?? DBNull.Value;
            else
            {
                PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
                if (p == null)
                    return;
                p.SetValue(row, value);
            }
            if (Grid != null)
                Grid.InvalidateRow(rowHandle);
            if (CellValueChanged != null)
                CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        /// <summary>
        /// Ends the open cell editor and writes the focused row into its data source.
        /// </summary>
        public void UpdateCurrentRow()
        {
            DataGridView g = Grid;
            if (g == null || DataSource == null)
                return;
            if (g.IsCurrentCellInEditMode)
                g.EndEdit();
            g.BindingContext[DataSource].EndCurrentEdit();
        }

        /// <summary>
        /// No group rows exist here to expand, so only the layout is rebuilt.
        /// </summary>
        public void ExpandAllGroups()
        {
            LayoutChanged();
        }

        /// <summary>
        /// The expanded argument is ignored in this stub: a valid row is only scrolled into view.
        /// DevExpress expands or collapses the group row instead.
        /// </summary>
        public void SetRowExpanded(int rowHandle, bool expanded)
        {
            if (IsValidRowHandle(rowHandle))
                MakeRowVisible(rowHandle, false);
        }
        #endregion

        #region focus and selection
        public int FocusedRowHandle
        {
            get
            {
                DataGridView g = Grid;
                if (g == null || g.CurrentCell == null)
                    return GridControl.InvalidRowHandle;
                return g.CurrentCell.RowIndex;
            }
            set
            {
                SetCurrentCell(value, FocusedColumn);
                if (!optionsSelection.MultiSelect && Grid != null && IsValidRowHandle(value))
                {
                    Grid.ClearSelection();
                    Grid.Rows[value].Selected = true;
                }
                RaiseFocusedRowChanged();
            }
        }

        private void SetCurrentCell(int rowHandle, GridColumn column)
        {
            DataGridView g = Grid;
            if (g == null || !IsValidRowHandle(rowHandle) || rowHandle >= g.Rows.Count)
                return;
            DataGridViewColumn dc = column != null && g.Columns.Contains(column.FieldName) ? g.Columns[column.FieldName] : g.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (dc == null)
                return;
            try
            {
                g.CurrentCell = g.Rows[rowHandle].Cells[dc.Index];
            }
            catch (InvalidOperationException)
            {
            }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                DataGridView g = Grid;
                if (g == null || g.CurrentCell == null)
                    return lastFocusedColumn;
                return g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn;
            }
            set
            {
                if (value == null)
                    return;
                int row = FocusedRowHandle;
                if (IsValidRowHandle(row))
                    SetCurrentCell(row, value);
                lastFocusedColumn = value;
            }
        }

        public object FocusedValue { get { return GetRowCellValue(FocusedRowHandle, FocusedColumn); } }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (building)
                return;
            RaiseFocusedRowChanged();
        }

        private void RaiseFocusedRowChanged()
        {
            DataGridView g = Grid;
            int row = g == null || g.CurrentCell == null ? GridControl.InvalidRowHandle : g.CurrentCell.RowIndex;
            GridColumn column = g == null || g.CurrentCell == null ? lastFocusedColumn : g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn;
            if (row != lastFocusedRow)
            {
                int prev = lastFocusedRow;
                lastFocusedRow = row;
                // multi-select: the DataGridView (its binding too) moves the current cell before it selects the row;
                // the row reported while nothing is selected is reported again once it is selected (OnGridSelectionChanged)
                focusedRowBeforeSelection = optionsSelection.MultiSelect && row >= 0 && g.SelectedRows.Count == 0;
                if (FocusedRowChanged != null)
                    FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, row));
            }
            if (column != null)
                lastFocusedColumn = column;
        }

        /// <summary>
        /// The selected row handles in ascending order; without multi-select that is the focused row.
        /// </summary>
        public int[] GetSelectedRows()
        {
            DataGridView g = Grid;
            if (g == null)
                return new int[0];
            if (!optionsSelection.MultiSelect)
            {
                int f = FocusedRowHandle;
                return IsValidRowHandle(f) ? new int[] { f } : new int[0];
            }
            return g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public void SelectRow(int rowHandle)
        {
            DataGridView g = Grid;
            if (g == null || !IsValidRowHandle(rowHandle) || rowHandle >= g.Rows.Count)
                return;
            if (optionsSelection.MultiSelect)
                g.Rows[rowHandle].Selected = true;
            else
                FocusedRowHandle = rowHandle;
        }

        public void UnselectRow(int rowHandle)
        {
            DataGridView g = Grid;
            if (g != null && IsValidRowHandle(rowHandle) && rowHandle < g.Rows.Count)
                g.Rows[rowHandle].Selected = false;
        }

        public void SelectAll()
        {
            if (Grid != null && optionsSelection.MultiSelect)
                Grid.SelectAll();
        }

        public void ClearSelection()
        {
            if (Grid != null)
                Grid.ClearSelection();
        }

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            if (building)
                return;
            DataGridView g = Grid;
            if (focusedRowBeforeSelection && g != null && g.CurrentCell != null && g.CurrentCell.RowIndex == lastFocusedRow && g.Rows[lastFocusedRow].Selected)
            {
                focusedRowBeforeSelection = false;
                if (FocusedRowChanged != null)
                    FocusedRowChanged(this, new FocusedRowChangedEventArgs(lastFocusedRow, lastFocusedRow));
            }
            // This stub always reports Refresh with no row. DevExpress also reports Add or Remove
            // together with the row whose selection changed.
            if (SelectionChanged != null)
                SelectionChanged(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        public int TopRowIndex
        {
            get { return Grid == null ? 0 : Math.Max(Grid.FirstDisplayedScrollingRowIndex, 0); }
            set
            {
                if (Grid != null && value >= 0 && value < Grid.Rows.Count)
                {
                    try
                    {
                        Grid.FirstDisplayedScrollingRowIndex = value;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
        }

        public RowVisibleState IsRowVisible(int rowHandle)
        {
            DataGridView g = Grid;
            if (g == null || !IsValidRowHandle(rowHandle) || rowHandle >= g.Rows.Count || g.FirstDisplayedScrollingRowIndex < 0)
                return RowVisibleState.Hidden;
            int first = g.FirstDisplayedScrollingRowIndex;
            int full = g.DisplayedRowCount(false);
            if (rowHandle >= first && rowHandle < first + full)
                return RowVisibleState.Visible;
            return rowHandle >= first && rowHandle < first + g.DisplayedRowCount(true) ? RowVisibleState.Partially : RowVisibleState.Hidden;
        }

        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            if (IsRowVisible(rowHandle) != RowVisibleState.Visible)
                TopRowIndex = rowHandle;
            if (invalidate && Grid != null)
                Grid.Invalidate();
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            // Only Column and InRow are filled in here. DevExpress's hit info also gives the row
            // handle and the exact area that was hit.
            GridHitInfo info = new GridHitInfo(pt);
            DataGridView g = Grid;
            if (g == null)
                return info;
            Point p = g.PointToClient(GridControl.PointToScreen(pt));
            DataGridView.HitTestInfo hit = g.HitTest(p.X, p.Y);
            info.Column = hit.ColumnIndex >= 0 ? g.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            info.InRow = hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader;
            return info;
        }
        #endregion

        #region sorting and filtering
        internal void OnSortChanged(GridColumn changed)
        {
            if (changed != null && changed.SortOrder != ColumnSortOrder.None && changed.SortIndex < 0)
                changed.SetSortCore(changed.SortOrder, columns.Cast<GridColumn>().Count(c => c.SortOrder != ColumnSortOrder.None) - 1);
            int i = 0;
            foreach (GridColumn c in SortedColumns)
                c.SetSortCore(c.SortOrder, i++);
            ApplySort();
            if (EndSorting != null)
                EndSorting(this, EventArgs.Empty);
        }

        public void ClearSorting()
        {
            foreach (GridColumn c in columns)
                c.SetSortCore(ColumnSortOrder.None, -1);
            OnSortChanged(null);
        }

        /// <summary>
        /// Sorts the rows by the grouped columns, then by the sorted columns, through the data view.
        /// </summary>
        private void ApplySort()
        {
            // Only a DataView source is sorted in this stub. Any other IBindingListView only has
            // its sort removed when no column is sorted, and a plain list keeps its order.
            // DevExpress sorts every kind of data source itself.
            IBindingListView blv = List as IBindingListView;
            DataView dv = List as DataView;
            List<string> parts = new List<string>();
            foreach (GridColumn c in GroupedColumns.Concat(SortedColumns.Where(c => c.GroupIndex < 0)))
                parts.Add("[" + c.FieldName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : ""));
            if (dv != null)
            {
                string sort = string.Join(",", parts.ToArray());
                if (dv.Sort != sort)
                    dv.Sort = sort;
            }
            else if (blv != null && blv.SupportsSorting && parts.Count == 0)
                blv.RemoveSort();
            UpdateSortGlyphs();
        }

        private void UpdateSortGlyphs()
        {
            DataGridView g = Grid;
            if (g == null)
                return;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                GridColumn c = dc.Tag as GridColumn;
                dc.HeaderCell.SortGlyphDirection = c == null || c.SortOrder == ColumnSortOrder.None ? SortOrder.None
                    : (c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending);
            }
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null)
                return;
            if (e.Button == MouseButtons.Right)
            {
                if (optionsMenu.EnableColumnMenu)
                    ShowColumnMenu(c, Grid.PointToClient(Cursor.Position));
                return;
            }
            if (e.Button == MouseButtons.Left && draggedColumn != null && draggedColumn != c)
            {
                // a header pressed on another column and let go here moves that column to this place
                if ((draggedColumn.Options & ColumnOptions.CanMoved) != 0)
                    draggedColumn.VisibleIndex = c.VisibleIndex;
                return;
            }
            if (e.Button != MouseButtons.Left || !optionsCustomization.AllowSort || (c.Options & ColumnOptions.CanSorted) == 0)
                return;
            // A click here only switches the column between ascending and descending. The
            // Ctrl+click that removes a column's sort in DevExpress is not handled.
            ColumnSortOrder order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            if ((Control.ModifierKeys & Keys.Shift) == 0)
                foreach (GridColumn other in columns)
                    if (other != c)
                        other.SetSortCore(ColumnSortOrder.None, -1);
            c.SortOrder = order;
        }

        private void ShowColumnMenu(GridColumn c, Point p)
        {
            GridLocalizer loc = GridLocalizer.Active;
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(loc.GetLocalizedString(GridStringId.MenuColumnSortAscending), null, delegate { c.SortOrder = ColumnSortOrder.Ascending; });
            menu.Items.Add(loc.GetLocalizedString(GridStringId.MenuColumnSortDescending), null, delegate { c.SortOrder = ColumnSortOrder.Descending; });
            menu.Items.Add(loc.GetLocalizedString(GridStringId.MenuColumnClearSorting), null, delegate { ClearSorting(); });
            if (optionsCustomization.AllowGroup)
                menu.Items.Add(loc.GetLocalizedString(c.GroupIndex < 0 ? GridStringId.MenuColumnGroup : GridStringId.MenuColumnUnGroup), null,
                    delegate { c.GroupIndex = c.GroupIndex < 0 ? GroupedColumns.Count : -1; });
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(loc.GetLocalizedString(GridStringId.MenuColumnBestFit), null, delegate { BestFitColumn(c); });
            menu.Items.Add(loc.GetLocalizedString(GridStringId.MenuColumnBestFitAllColumns), null, delegate { BestFitColumns(); });
            menu.Items.Add(loc.GetLocalizedString(GridStringId.MenuColumnColumnCustomization), null, delegate { ColumnsCustomization(); });
            foreach (ToolStripItem item in menu.Items)
                item.Enabled = item is ToolStripSeparator || optionsCustomization.AllowSort || menu.Items.IndexOf(item) > 2;
            menu.Closed += delegate { menu.BeginInvoke(new MethodInvoker(menu.Dispose)); };
            menu.Show(Grid, p);
        }

        /// <summary>
        /// The custom filter strings of the columns, joined with AND.
        /// </summary>
        public string RowFilter
        {
            get
            {
                List<string> parts = new List<string>();
                foreach (GridColumn c in columns)
                    if (c.FilterInfo.Type != ColumnFilterType.None && !string.IsNullOrEmpty(c.FilterInfo.FilterString))
                        parts.Add("(" + c.FilterInfo.FilterString + ")");
                return string.Join(" AND ", parts.ToArray());
            }
        }

        // the filter the view itself gave the list: a filter the list got from its owner (AvROGrid.FiltrujSe) stays
        private string appliedFilter = "";

        internal void ApplyFilter()
        {
            IBindingListView blv = List as IBindingListView;
            string filter = RowFilter;
            bool own = filter.Length > 0 || appliedFilter.Length > 0;
            appliedFilter = filter;
            if (own && blv != null && blv.SupportsFiltering && (blv.Filter ?? "") != filter)
            {
                if (filter.Length == 0)
                    blv.RemoveFilter();
                else
                    blv.Filter = filter;
            }
            LayoutChanged();
        }
        #endregion

        #region columns
        internal void SetVisibleIndex(GridColumn column, int value)
        {
            List<GridColumn> visible = columns.Cast<GridColumn>().Where(c => c.Visible && c != column).OrderBy(c => c.VisibleIndex).ToList();
            if (value > -1)
                visible.Insert(Math.Min(value, visible.Count), column);
            else
                column.SetVisibleIndexCore(-1);
            for (int i = 0; i < visible.Count; i++)
                visible[i].SetVisibleIndexCore(i);
            LayoutChanged();
        }

        internal void SetGroupIndex(GridColumn column, int value)
        {
            List<GridColumn> grouped = GroupedColumns.Where(c => c != column).ToList();
            if (value > -1)
                grouped.Insert(Math.Min(value, grouped.Count), column);
            else
                column.SetGroupIndexCore(-1);
            for (int i = 0; i < grouped.Count; i++)
                grouped[i].SetGroupIndexCore(i);
            ApplySort();
            LayoutChanged();
        }

        public void ClearGrouping()
        {
            foreach (GridColumn c in GroupedColumns)
                c.SetGroupIndexCore(-1);
            ApplySort();
            LayoutChanged();
        }

        /// <summary>
        /// A column header pressed and let go over the group panel groups the rows by that column (after those already grouped);
        /// let go over another header, it moves the column there (OnColumnHeaderMouseClick).
        /// </summary>
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = Grid.HitTest(e.X, e.Y);
            draggedColumn = e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.ColumnHeader ? Grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
        }

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            GridColumn c = draggedColumn;
            draggedColumn = null;
            Label panel = GridControl.GroupPanel;
            if (c != null && c.GroupIndex < 0 && optionsCustomization.AllowGroup && panel.Visible
                && panel.RectangleToScreen(panel.ClientRectangle).Contains(Grid.PointToScreen(e.Location)))
                c.GroupIndex = GroupedColumns.Count;
        }

        /// <summary>
        /// The group panel's own menu (the grid's menu does not open over it) ungroups the rows.
        /// </summary>
        private void OnGroupPanelMenuOpening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            menu.Items.Clear();
            menu.Items.Add(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuGroupPanelClearGrouping), null, delegate { ClearGrouping(); });
            e.Cancel = GroupedColumns.Count == 0;
        }

        /// <summary>
        /// The stand-in shows no group rows: a line above the first row of each group marks where it starts.
        /// </summary>
        private void OnGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            IList<GridColumn> grouped = GroupedColumns;
            if (e.RowIndex > 0 && grouped.Any(c => !Equals(GetRowCellValue(e.RowIndex, c), GetRowCellValue(e.RowIndex - 1, c))))
                using (Pen pero = new Pen(SystemColors.ControlDarkDark, 2))
                    e.Graphics.DrawLine(pero, e.RowBounds.Left, e.RowBounds.Top, e.RowBounds.Right, e.RowBounds.Top);
        }

        public void BestFitColumns()
        {
            foreach (GridColumn c in columns)
                if (c.Visible)
                    BestFitColumn(c);
        }

        /// <summary>
        /// Widens the column to its caption and the shown texts of its first BestFitMaxRowCount rows (all when not set).
        /// </summary>
        private void BestFitColumn(GridColumn c)
        {
            DataGridView g = Grid;
            if (g == null || !g.Columns.Contains(c.FieldName))
                return;
            DataGridViewColumn dc = g.Columns[c.FieldName];
            Font font = g.ColumnHeadersDefaultCellStyle.Font ?? g.Font;
            int width = TextRenderer.MeasureText(c.Caption, font).Width + 24;
            int rows = BestFitMaxRowCount > 0 ? Math.Min(BestFitMaxRowCount, g.Rows.Count) : g.Rows.Count;
            for (int i = 0; i < rows; i++)
            {
                object value = g.Rows[i].Cells[dc.Index].FormattedValue;
                width = Math.Max(width, TextRenderer.MeasureText(Convert.ToString(value), g.DefaultCellStyle.Font ?? g.Font).Width + 8);
            }
            c.SetWidthCore(width);
            if (!optionsView.ColumnAutoWidth)
                dc.Width = width;
        }

        private void OnGridColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            GridColumn c = e.Column.Tag as GridColumn;
            if (!building && c != null && !optionsView.ColumnAutoWidth)
                c.SetWidthCore(e.Column.Width);
            GridControl.FooterPanel.Invalidate();
        }

        private void OnGridScroll(object sender, ScrollEventArgs e)
        {
            GridControl.FooterPanel.Invalidate();
        }

        /// <summary>
        /// Opens the window listing the columns the user may show; a tick shows the column.
        /// </summary>
        public void ColumnsCustomization()
        {
            if (customizationForm != null)
            {
                customizationForm.Activate();
                return;
            }
            Form f = new Form();
            f.Text = GridLocalizer.Active.GetLocalizedString(GridStringId.CustomizationCaption);
            f.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            f.StartPosition = FormStartPosition.Manual;
            f.Size = new Size(200, 260);
            if (GridControl != null)
                f.Location = GridControl.PointToScreen(new Point(Math.Max(GridControl.Width - f.Width, 0), 0));
            // DevExpress's customization form lists only the hidden columns, which the user drags
            // onto the headers. Here every column that may be shown is listed, and a tick marks
            // the shown ones.
            CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            foreach (GridColumn c in columns)
                if ((c.Options & ColumnOptions.CanShowed) != 0)
                    list.Items.Add(c, c.Visible);
            list.ItemCheck += delegate(object s, ItemCheckEventArgs e)
            {
                GridColumn c = (GridColumn)list.Items[e.Index];
                c.Visible = e.NewValue == CheckState.Checked;
            };
            f.Controls.Add(list);
            f.FormClosed += delegate
            {
                customizationForm = null;
                if (HideCustomizationForm != null)
                    HideCustomizationForm(this, EventArgs.Empty);
            };
            customizationForm = f;
            f.Show(GridControl == null ? null : GridControl.FindForm());
            if (ShowCustomizationForm != null)
                ShowCustomizationForm(this, EventArgs.Empty);
        }
        #endregion

        #region summaries
        public void UpdateSummary()
        {
            if (GridControl != null)
                GridControl.FooterPanel.Invalidate();
        }

        public void UpdateTotalSummary()
        {
            UpdateSummary();
        }

        /// <summary>
        /// Group rows are not shown by the stand-in, so only the row colours are painted again.
        /// </summary>
        public void UpdateGroupSummary()
        {
            if (Grid != null)
                Grid.Invalidate();
        }

        /// <summary>
        /// The footer text of a column's summary over all rows.
        /// </summary>
        internal string GetFooterText(GridColumn c)
        {
            if (c.SummaryItem.SummaryType == SummaryItemType.None)
                return "";
            return c.SummaryItem.GetDisplayText(c.SummaryItem.Calculate(List, GetValue));
        }
        #endregion

        #region cells: formatting, editing
        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridView g = Grid;
            GridColumn c = g.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c != null && c.DisplayFormat.FormatType != FormatType.None && !(g.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                && !(g.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
            {
                e.Value = c.DisplayFormat.GetDisplayText(e.Value);
                e.FormattingApplied = true;
            }
            ViewStyleHashtable styles = GridControl.Styles;
            ViewStyle stripe = null;
            if (e.RowIndex % 2 == 0 && optionsView.EnableAppearanceOddRow)
                stripe = styles["OddRow"];
            else if (e.RowIndex % 2 == 1 && optionsView.EnableAppearanceEvenRow)
                stripe = styles["EvenRow"];
            ApplyStyle(e.CellStyle, stripe);
            foreach (StyleFormatCondition fc in formatConditions)
            {
                if (fc.Column == null || (!fc.ApplyToRow && fc.Column != c))
                    continue;
                if (fc.IsFit(GetRowCellValue(e.RowIndex, fc.Column)))
                    ApplyStyle(e.CellStyle, styles[fc.StyleName]);
            }
            ViewStyle selected = styles[e.RowIndex == FocusedRowHandle && c == FocusedColumn ? "FocusedCell" : (e.RowIndex == FocusedRowHandle ? "FocusedRow" : "SelectedRow")];
            if (selected != null)
            {
                if (!selected.BackColor.IsEmpty)
                    e.CellStyle.SelectionBackColor = selected.BackColor;
                if (!selected.ForeColor.IsEmpty)
                    e.CellStyle.SelectionForeColor = selected.ForeColor;
            }
        }

        private static void ApplyStyle(DataGridViewCellStyle cellStyle, ViewStyle style)
        {
            if (style == null)
                return;
            if (!style.BackColor.IsEmpty)
                cellStyle.BackColor = style.BackColor;
            if (!style.ForeColor.IsEmpty && (style.Options & StyleOptions.UseForeColor) != 0)
                cellStyle.ForeColor = style.ForeColor;
            if (style.Font != null && (style.Options & StyleOptions.UseFont) != 0)
                cellStyle.Font = style.Font;
        }

        private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (building || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            GridColumn c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c != null && CellValueChanged != null)
                CellValueChanged(this, new CellValueChangedEventArgs(e.RowIndex, c, Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            UpdateSummary();
        }

        /// <summary>
        /// DataGridView raises CurrentCellDirtyStateChanged only when the dirty state flips, so a
        /// text edit reports CellValueChanging once, not on every keystroke as in DevExpress. Check
        /// and combo cells are committed at once, so each of their changes is reported.
        /// </summary>
        private void OnGridDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView g = Grid;
            if (!g.IsCurrentCellDirty || g.CurrentCell == null)
                return;
            GridColumn c = g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn;
            if (c != null && CellValueChanging != null)
            {
                object value = g.EditingControl is IDataGridViewEditingControl
                    ? ((IDataGridViewEditingControl)g.EditingControl).GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting)
                    : g.CurrentCell.EditedFormattedValue;
                ComboBox combo = g.EditingControl as ComboBox;
                if (combo != null)
                    value = combo.SelectedValue;
                CellValueChanging(this, new CellValueChangedEventArgs(g.CurrentCell.RowIndex, c, value));
            }
            if (g.CurrentCell is DataGridViewCheckBoxCell || g.CurrentCell is DataGridViewComboBoxCell)
                g.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            GridColumn c = Grid.CurrentCell == null ? null : Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn;
            RepositoryItem item = c == null ? null : (c.ColumnEdit ?? DefaultEdit);
            if (editingItem != null)
                editingItem.DetachEditor(editingControl);
            editingItem = item;
            editingControl = e.Control;
            if (item != null)
                item.AttachEditor(e.Control);
            TextBox tb = e.Control as TextBox;
            if (tb != null && optionsBehavior.AutoSelectAllInEditor)
                tb.BeginInvoke(new MethodInvoker(tb.SelectAll));
        }

        private void OnGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            if ((e.Context & DataGridViewDataErrorContexts.Commit) != 0 && e.Exception != null)
                MessageBox.Show(Grid, e.Exception.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void OnDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            GridControl.FooterPanel.Invalidate();
            if (GridControl.FilterPanel.Visible || (optionsView.ShowFilterPanel && RowFilter.Length > 0))
                GridControl.FilterPanel.Text = RowFilter;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                GridLocalizer.ActiveChanged -= OnLocalizerChanged;
                if (customizationForm != null)
                    customizationForm.Close();
            }
            base.Dispose(disposing);
        }
    }
}
