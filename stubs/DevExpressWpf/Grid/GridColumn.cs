// Stand-in for DevExpress.Xpf.Grid.GridColumn (DevExpress WPF): a grid column bound to a field of the rows.
using System;
using DevExpress.Data;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Grid
{
    public class GridColumn
    {
        private readonly BaseEditSettings editSettings = new BaseEditSettings();
        private string fieldName = "";
        private object header;
        private object headerToolTip;
        private bool readOnly;
        private bool visible = true;
        private int visibleIndex = -1;
        private int groupIndex = -1;
        private double width = double.NaN;
        private FixedStyle fixedStyle = FixedStyle.None;

        internal GridControl Owner;

        public GridColumn()
        {
            editSettings.Changed += delegate { Changed(); };
        }

        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public object Header { get { return header ?? fieldName; } set { header = value; Changed(); } }
        public object HeaderToolTip { get { return headerToolTip; } set { headerToolTip = value; Changed(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Changed(); } }
        /// <summary>
        /// The grouped column only sorts the rows here. The stub builds no group rows, while
        /// DevExpress groups the rows by it.
        /// </summary>
        public int GroupIndex { get { return groupIndex; } set { groupIndex = value; if (Owner != null) Owner.ApplySort(); } }
        public double Width { get { return width; } set { width = value; Changed(); } }
        /// <summary>
        /// A right-fixed column is only placed last by GridControl. It is not pinned to the right
        /// edge as in DevExpress.
        /// </summary>
        public FixedStyle Fixed { get { return fixedStyle; } set { fixedStyle = value; Changed(); } }

        /// <summary>
        /// The shown width: the grid column's when the column is shown, else the set width.
        /// </summary>
        public double ActualWidth
        {
            get
            {
                System.Windows.Controls.DataGridColumn dc = Owner == null ? null : Owner.FindDataGridColumn(this);
                return dc != null ? dc.ActualWidth : width;
            }
        }

        public ColumnSortOrder SortOrder
        {
            get
            {
                GridSortInfo info = Owner == null ? null : Owner.SortInfo[fieldName];
                return info == null ? ColumnSortOrder.None : (info.SortOrder == System.ComponentModel.ListSortDirection.Descending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending);
            }
        }

        /// <summary>
        /// The type of the field in the grid's rows; null while unbound.
        /// </summary>
        public Type FieldType { get { return Owner == null ? null : Owner.GetFieldType(fieldName); } }

        public BaseEditSettings ActualEditSettings { get { return editSettings; } }

        private void Changed()
        {
            if (Owner != null)
                Owner.RebuildColumns();
        }
    }
}
