// Stand-in for DevExpress.Xpf.Grid.GridSortInfo (DevExpress WPF): one sorted field of a grid.
using System.ComponentModel;

namespace DevExpress.Xpf.Grid
{
    public class GridSortInfo
    {
        public string FieldName { get; set; }
        public ListSortDirection SortOrder { get; set; }
        public int SortIndex { get; set; }
    }
}
