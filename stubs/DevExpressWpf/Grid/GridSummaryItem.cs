// Stand-in for DevExpress.Xpf.Grid.GridSummaryItem (DevExpress WPF): a total or group summary of a field.
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    public class GridSummaryItem
    {
        public string FieldName { get; set; }
        public SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; }
    }
}
