namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Podminka pravidla pro barveni radku nebo read only bunky v seznamu (AvGridView, AbsDataGrid, AbsDataGridC1Base).
    /// Starsi i novejsi jmena podminek vedle sebe; jmena tehoz vyznamu maji stejnou hodnotu.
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
        EmptyValue,
        Between = BETWEEN,
        NotBetwenn = NOT_BETWEEN,
        Equal = EQUAL_TO,
        NotEqual = NOT_EQUAL_TO,
        GreaterThan = GREATER_THAN,
        GreaterThanOrEqual = GREATER_THAN_EQUAL,
        LessThan = LESS_THAN,
        LessThanOrEqual = LESS_THAN_EQUAL,
        Is = EQUAL_TO,
        IsNot = NOT_EQUAL_TO,
        IsNull = EmptyValue,
        IsGreaterThan = GREATER_THAN,
        IsGreaterThanOrEqualTo = GREATER_THAN_EQUAL,
        IsLessThan = LESS_THAN,
        IsLessThanOrEqualTo = LESS_THAN_EQUAL,
        IsInRangeEx = BETWEEN,
        IsRangeEx = NOT_BETWEEN
    }
}
