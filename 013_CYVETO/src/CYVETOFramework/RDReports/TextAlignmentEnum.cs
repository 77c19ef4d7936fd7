namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Zarovnani textu sloupce sestavy (nabizi je editor vlastnosti sloupce).
    /// </summary>
    public enum TextAlignmentEnum
    {
        Left,
        Center,
        Right
    }
}
