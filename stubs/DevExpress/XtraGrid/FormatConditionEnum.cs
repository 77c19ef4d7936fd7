// Stand-in for DevExpress.XtraGrid.FormatConditionEnum (DevExpress WinForms), written from its callers.
namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum
    {
        None,
        Equal,
        NotEqual,
        Between,
        NotBetween,
        Less,
        Greater,
        GreaterOrEqual,
        LessOrEqual
    }
}
