namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Podminka pravidla ReadOnlyConditions: porovnani hodnoty sloupce ColumnName s Hodnota1 (a Hodnota2),
    /// ktere rozhoduje o editovatelnosti sloupce ReadOnlyColumnName. Anglicka jmena vyhodnocuje
    /// WinForms grid, ceska WPF grid.
    /// </summary>
    public enum ColumnsConditionsEnum
    {
        AEqualsB,
        AIsNotNull,
        AIsNull,
        AIsLargerThanB,
        AIsLargerOrEquals,
        AIsLowerOrEquals,
        AIsBeetweenConditional,
        AIsBeetweenConditionalInvese,
        NotNEquale,
        SameAsString,
        SetDbReadOnly,
        BigAndsmall,
        Not,
        rovna,
        neni,
        jeVetsiNez,
        jeVeNeboVetsiNez,
        jeMensi,
        jeMensiNeboRovna,
        jeVIntervaluZa,
        jeMimoIntervalu,
        prazdna
    }
}
