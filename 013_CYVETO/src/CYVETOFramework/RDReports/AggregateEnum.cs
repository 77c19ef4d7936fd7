namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Souhrn sloupce sestavy za skupinu.
    /// </summary>
    public enum AggregateEnum
    {
        None,
        Sum,
        Count,
        sum = Sum
    }
}
