// Stand-in for DevExpress.Xpf.Grid.GridSummaryItemCollection (DevExpress WPF): the total or group summaries of a grid.
using System.Collections.ObjectModel;
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    public class GridSummaryItemCollection : ObservableCollection<GridSummaryItem>
    {
        public GridSummaryItem Add(SummaryItemType summaryType, string fieldName)
        {
            GridSummaryItem item = new GridSummaryItem { SummaryType = summaryType, FieldName = fieldName };
            Add(item);
            return item;
        }
    }
}
