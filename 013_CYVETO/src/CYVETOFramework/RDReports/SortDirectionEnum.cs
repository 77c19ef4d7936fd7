namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Smer razeni sloupce sestavy; Disabled (NONE) = sloupec se neradi.
    /// </summary>
    public enum SortDirectionEnum
    {
        NONE,
        ASC,
        DESC,
        Disabled = NONE
    }
}
