// Stand-in for DevExpress.Data.SummaryItemType (DevExpress), written from its callers.
namespace DevExpress.Data
{
    public enum SummaryItemType
    {
        Sum,
        Min,
        Max,
        Count,
        Average,
        Custom,
        None
    }
}
