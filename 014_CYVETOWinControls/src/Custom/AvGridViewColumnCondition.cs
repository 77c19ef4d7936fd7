namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Podminka pravidla pro barveni radku nebo read only bunky v seznamu (AvGridView, AbsDataGrid, AbsDataGridC1Base).
    /// Starsi i novejsi jmena podminek vedle sebe.
    /// </summary>
    public enum AvGridViewColumnCondition
    {
        NONE,
        BETWEEN,
        NOT_BETWEEN,
        EQUAL_TO,
        NOT_EQUAL_TO,
        GREATER_THAN,
        GREATER_THAN_EQUAL,
        LESS_THAN,
        LESS_THAN_EQUAL,
        Between,
        NotBetwenn,
        Equal,
        NotEqual,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        EmptyValue,
        Is,
        IsNot,
        IsNull,
        IsGreaterThan,
        IsGreaterThanOrEqualTo,
        IsLessThan,
        IsLessThanOrEqualTo,
        IsInRangeEx,
        IsRangeEx
    }
}
