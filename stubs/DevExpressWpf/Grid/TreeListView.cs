// Stand-in for DevExpress.Xpf.Grid.TreeListView (DevExpress WPF): the tree view of a GridControl, with its focused node.
namespace DevExpress.Xpf.Grid
{
    public class TreeListView : DataViewBase
    {
        public TreeListNode FocusedNode { get; set; }
    }
}
