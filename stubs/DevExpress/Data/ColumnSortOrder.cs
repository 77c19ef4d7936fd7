// Stand-in for DevExpress.Data.ColumnSortOrder (DevExpress), written from its callers.
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
