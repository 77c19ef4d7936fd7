// Stand-in for DevExpress.Xpf.Grid.MultiSelectMode (DevExpress WPF), written from its callers.
namespace DevExpress.Xpf.Grid
{
    public enum MultiSelectMode
    {
        None,
        Row,
        Cell
    }
}
