// Stand-in for DevExpress.Xpf.Grid.GridSortInfoCollection (DevExpress WPF): the sorted fields of a grid, in sort order.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.Xpf.Grid
{
    public class GridSortInfoCollection : ObservableCollection<GridSortInfo>
    {
        public GridSortInfo this[string fieldName]
        {
            get { return this.FirstOrDefault(s => s.FieldName == fieldName); }
        }
    }
}
