// Stand-in for DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle (DevExpress WinForms), written from its callers.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus
    }
}
