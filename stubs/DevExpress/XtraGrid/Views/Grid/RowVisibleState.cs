// Stand-in for DevExpress.XtraGrid.Views.Grid.RowVisibleState (DevExpress WinForms), written from its callers.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum RowVisibleState
    {
        Hidden,
        Visible,
        Partially
    }
}
