// Stand-in for DevExpress.XtraGrid.Columns.FixedStyle (DevExpress WinForms), written from its callers.
namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle
    {
        None,
        Left,
        Right
    }
}
