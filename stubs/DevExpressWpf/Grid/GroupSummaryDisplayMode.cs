// Stand-in for DevExpress.Xpf.Grid.GroupSummaryDisplayMode (DevExpress WPF), written from its callers.
namespace DevExpress.Xpf.Grid
{
    public enum GroupSummaryDisplayMode
    {
        Default,
        AlignByColumns
    }
}
