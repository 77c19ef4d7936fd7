// Stand-in for DevExpress.Xpf.Grid.GridColumnCollection (DevExpress WPF): the columns of a GridControl, found by field name.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.Xpf.Grid
{
    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
        /// <summary>
        /// The column of that field name; null when there is none.
        /// </summary>
        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }
    }
}
