// Stand-in for DevExpress.Xpf.Grid.TableView (DevExpress WPF): the table view of a GridControl.
namespace DevExpress.Xpf.Grid
{
    public class TableView : DataViewBase
    {
    }
}
