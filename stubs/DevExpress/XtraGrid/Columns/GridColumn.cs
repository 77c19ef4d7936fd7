// Stand-in for DevExpress.XtraGrid.Columns.GridColumn (DevExpress WinForms): one column of a GridView, bound to a field of the data source.
using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        internal GridView view;
        private string fieldName = "";
        private string caption;
        private int visibleIndex = -1;
        private int width = 75;
        private ColumnSortOrder sortOrder = ColumnSortOrder.None;
        private int sortIndex = -1;
        private int groupIndex = -1;
        private FixedStyle fixedStyle = FixedStyle.None;
        private RepositoryItem columnEdit;
        private string toolTip = "";
        private ColumnFilterInfo filterInfo = ColumnFilterInfo.Empty;
        private ColumnOptions options = ColumnOptions.Default;
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly GridSummaryItem summaryItem;
        private readonly OptionsColumn optionsColumn;

        public GridColumn()
        {
            optionsColumn = new OptionsColumn(this);
            summaryItem = new GridSummaryItem(this);
            displayFormat.Changed += delegate { Changed(); };
        }

        internal Type DataType { get; set; }

        public GridView View { get { return view; } }

        [DefaultValue("")]
        public string Name { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; Changed(); }
        }

        public string Caption
        {
            get { return caption ?? fieldName; }
            set { caption = value; Changed(); }
        }

        /// <summary>
        /// Type of the bound field; object while the column is bound to nothing.
        /// </summary>
        public Type ColumnType { get { return DataType ?? typeof(object); } }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                if (view != null)
                    view.SetVisibleIndex(this, value);
                else
                    visibleIndex = value;
            }
        }

        internal void SetVisibleIndexCore(int value)
        {
            visibleIndex = value;
        }

        public bool Visible
        {
            get { return visibleIndex > -1; }
            set
            {
                if (value != Visible)
                    VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(value, 10); Changed(); }
        }

        internal void SetWidthCore(int value)
        {
            width = value;
        }

        public int VisibleWidth { get { return Visible ? width : 0; } }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                if (sortOrder == value)
                    return;
                sortOrder = value;
                if (view != null)
                    view.OnSortChanged(this);
            }
        }

        public int SortIndex
        {
            get { return sortOrder == ColumnSortOrder.None ? -1 : sortIndex; }
            set { sortIndex = value; if (view != null) view.OnSortChanged(null); }
        }

        internal void SetSortCore(ColumnSortOrder order, int index)
        {
            sortOrder = order;
            sortIndex = index;
        }

        public int GroupIndex
        {
            get { return groupIndex; }
            set
            {
                if (groupIndex == value)
                    return;
                if (view != null)
                    view.SetGroupIndex(this, value);
                else
                    groupIndex = value;
            }
        }

        internal void SetGroupIndexCore(int value)
        {
            groupIndex = value;
        }

        /// <summary>
        /// FixedStyle.Right only moves the column to the end in this stub. It is not held at the
        /// right edge while scrolling, as DevExpress holds it.
        /// </summary>
        public FixedStyle Fixed
        {
            get { return fixedStyle; }
            set { fixedStyle = value; Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; Changed(); }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value ?? ""; Changed(); }
        }

        public ColumnOptions Options
        {
            get { return options; }
            set { options = value; Changed(); }
        }

        public OptionsColumn OptionsColumn { get { return optionsColumn; } }

        public FormatInfo DisplayFormat { get { return displayFormat; } }

        public GridSummaryItem SummaryItem { get { return summaryItem; } }

        /// <summary>
        /// The column's filter; a custom filter string is applied to the rows at once and a wrong one throws.
        /// </summary>
        public ColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set
            {
                ColumnFilterInfo old = filterInfo;
                filterInfo = value ?? ColumnFilterInfo.Empty;
                if (view == null)
                    return;
                try
                {
                    view.ApplyFilter();
                }
                catch
                {
                    filterInfo = old;
                    view.ApplyFilter();
                    throw;
                }
            }
        }

        internal void Changed()
        {
            if (view != null)
                view.LayoutChanged();
        }

        public override string ToString()
        {
            return Caption;
        }
    }
}
