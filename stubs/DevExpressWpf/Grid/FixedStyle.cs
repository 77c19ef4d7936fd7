// Stand-in for DevExpress.Xpf.Grid.FixedStyle (DevExpress WPF): where a column stays when the grid scrolls sideways.
namespace DevExpress.Xpf.Grid
{
    public enum FixedStyle
    {
        None,
        Left,
        Right
    }
}
