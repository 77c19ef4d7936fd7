namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Datovy typ sloupce sestavy; Number a Money jsou starsi nazvy pro Integer a Decimal.
    /// </summary>
    public enum DataTypeEnum
    {
        String,
        Integer,
        Decimal,
        Uzivatelska,
        Number = Integer,
        Money = Decimal
    }
}
