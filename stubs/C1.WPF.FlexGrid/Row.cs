// Stand-in for C1.WPF.FlexGrid.Row, BoundRow, GroupRow and RowCollection (ComponentOne FlexGrid for WPF).
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Media;

namespace C1.WPF.FlexGrid
{
    public class Row
    {
        public Row()
        {
            Visible = true;
        }

        public Row(object dataItem)
            : this()
        {
            DataItem = dataItem;
        }

        public object DataItem { get; set; }
        public Brush Background { get; set; }
        public bool Selected { get; set; }
        public bool Visible { get; set; }
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
        public C1FlexGrid Grid { get { return Collection == null ? null : Collection.Grid; } }
        internal RowCollection Collection { get; set; }

        /// <summary>The value of this row in the column with the given index, read from the data item by the column's name.</summary>
        public object this[int columnIndex]
        {
            get
            {
                Column c = Grid.Columns[columnIndex];
                if (DataItem == null || string.IsNullOrEmpty(c.ColumnName))
                    return null;
                PropertyDescriptor pd = TypeDescriptor.GetProperties(DataItem)[c.ColumnName];
                return pd == null ? null : pd.GetValue(DataItem);
            }
        }

        private readonly Dictionary<string, object> unboundValues = new Dictionary<string, object>();

        /// <summary>The value of this row in the named column: from the data item, or kept in the row itself when it has none (footer rows).</summary>
        public object this[string columnName]
        {
            get
            {
                if (DataItem == null)
                {
                    object v;
                    return unboundValues.TryGetValue(columnName, out v) ? v : null;
                }
                PropertyDescriptor pd = TypeDescriptor.GetProperties(DataItem)[columnName];
                return pd == null ? null : pd.GetValue(DataItem);
            }
            set
            {
                if (DataItem == null)
                {
                    unboundValues[columnName] = value;
                    return;
                }
                PropertyDescriptor pd = TypeDescriptor.GetProperties(DataItem)[columnName];
                if (pd != null)
                    pd.SetValue(DataItem, value);
            }
        }
    }

    /// <summary>A row that shows one data item.</summary>
    public class BoundRow : Row
    {
        public BoundRow()
        {
        }

        public BoundRow(object dataItem)
            : base(dataItem)
        {
        }
    }

    /// <summary>A group header row; its data rows are the bound rows below it up to the next group row of the same or a higher level.</summary>
    public class GroupRow : Row
    {
        public int Level { get; set; }
        public CollectionViewGroup Group { get; set; }

        public IEnumerable GetDataItems()
        {
            List<object> items = new List<object>();
            if (Collection == null)
                return items;
            for (int i = Index + 1; i < Collection.Count; i++)
            {
                GroupRow g = Collection[i] as GroupRow;
                if (g != null && g.Level <= Level)
                    break;
                if (g == null && Collection[i].DataItem != null)
                    items.Add(Collection[i].DataItem);
            }
            return items;
        }
    }

    public class RowCollection : ObservableCollection<Row>
    {
        internal RowCollection(C1FlexGrid grid)
        {
            Grid = grid;
        }

        internal C1FlexGrid Grid { get; private set; }

        /// <summary>The selected rows.</summary>
        public IList<Row> Selected
        {
            get
            {
                List<Row> selected = new List<Row>();
                foreach (Row r in this)
                    if (r.Selected)
                        selected.Add(r);
                return selected;
            }
        }

        protected override void InsertItem(int index, Row item)
        {
            item.Collection = this;
            base.InsertItem(index, item);
        }
    }
}
