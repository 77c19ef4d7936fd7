// Stand-in for DevExpress.Xpf.Grid.GridViewNavigationStyle (DevExpress WPF), written from its callers.
namespace DevExpress.Xpf.Grid
{
    public enum GridViewNavigationStyle
    {
        None,
        Row,
        Cell
    }
}
