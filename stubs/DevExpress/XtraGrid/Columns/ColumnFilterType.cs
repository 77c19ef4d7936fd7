// Stand-in for DevExpress.XtraGrid.Columns.ColumnFilterType (DevExpress WinForms), as 007's ColumnFilterInfo and its callers use it.
namespace DevExpress.XtraGrid.Columns
{
    public enum ColumnFilterType
    {
        None,
        Value,
        Custom
    }
}
