// Stand-in for DevExpress.XtraGrid.Columns.GridColumnCollection (DevExpress WinForms): the columns of a GridView, found by index or field name.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Add and Clear are internal here and only enumeration is public, unlike DevExpress, whose
    /// GridColumnCollection is a CollectionBase with public Add and Clear.
    /// </summary>
    public class GridColumnCollection : IEnumerable
    {
        private readonly List<GridColumn> list = new List<GridColumn>();
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public GridView View { get { return view; } }

        public int Count { get { return list.Count; } }

        public GridColumn this[int index] { get { return list[index]; } }

        /// <summary>
        /// The column of that field name; null when there is none.
        /// </summary>
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in list)
                if (string.Equals(c.FieldName, fieldName, System.StringComparison.OrdinalIgnoreCase))
                    return c;
            return null;
        }

        internal void Add(GridColumn column)
        {
            column.view = view;
            list.Add(column);
            view.LayoutChanged();
        }

        internal void Clear()
        {
            foreach (GridColumn c in list)
                c.view = null;
            list.Clear();
            view.LayoutChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
