// Stand-in for DevExpress.Data.Filtering.FilterCondition (DevExpress): how a search text matches a cell's text.
namespace DevExpress.Data.Filtering
{
    public enum FilterCondition
    {
        Contains,
        StartsWith,
        Like,
        Equals
    }
}
