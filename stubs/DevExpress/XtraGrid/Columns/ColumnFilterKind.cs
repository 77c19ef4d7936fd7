// Stand-in for DevExpress.XtraGrid.Columns.ColumnFilterKind (DevExpress WinForms), as 007's ColumnFilterInfo uses it.
namespace DevExpress.XtraGrid.Columns
{
    public enum ColumnFilterKind
    {
        User,
        Predefined
    }
}
