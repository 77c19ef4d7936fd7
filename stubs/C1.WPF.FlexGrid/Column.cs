// Stand-in for C1.WPF.FlexGrid.Column and ColumnCollection (ComponentOne FlexGrid for WPF).
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;

namespace C1.WPF.FlexGrid
{
    public class Column
    {
        public Column()
        {
            Visible = true;
            Width = GridLength.Auto;
            MaxWidth = double.PositiveInfinity;
        }

        public string ColumnName { get; set; }
        public string Header { get; set; }
        public Type DataType { get; set; }
        public bool Visible { get; set; }
        public bool IsReadOnly { get; set; }
        public GridLength Width { get; set; }
        public double MinWidth { get; set; }
        public double MaxWidth { get; set; }
        public IValueConverter ValueConverter { get; set; }
        /// <summary>
        /// This stub gives 0 for Auto and star widths; the real column reports its rendered width
        /// in pixels.
        /// </summary>
        public double ActualWidth { get { return Width.IsAbsolute ? Width.Value : 0; } }
        public Aggregate GroupAggregate { get; set; }
        public string Format { get; set; }
        public Binding Binding { get; set; }
        public DataTemplate CellTemplate { get; set; }
        public DataTemplate CellEditingTemplate { get; set; }
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
        internal ColumnCollection Collection { get; set; }
    }

    public class ColumnCollection : ObservableCollection<Column>
    {
        /// <summary>The number of columns at the left that do not scroll.</summary>
        public int Frozen { get; set; }

        public Column this[string columnName]
        {
            get
            {
                foreach (Column c in this)
                    if (c.ColumnName == columnName)
                        return c;
                return null;
            }
        }

        public bool Contains(string columnName)
        {
            return this[columnName] != null;
        }

        protected override void InsertItem(int index, Column item)
        {
            item.Collection = this;
            base.InsertItem(index, item);
        }
    }
}
