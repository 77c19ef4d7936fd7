// Stand-in for DevExpress.Xpf.Grid.TableViewHitInfo (DevExpress WPF): what grid part an element under the mouse belongs to.
namespace DevExpress.Xpf.Grid
{
    public class TableViewHitInfo
    {
        public bool InRowCell { get; internal set; }
        public bool InColumnHeader { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
    }
}
