namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Souhrnna funkce sloupce seznamu. Vychozi hodnota (0) je soucet; nektera jmena jsou dalsi
    /// zapisy tehoz (SUM = Sum, Avg = Average, NoSummary = None).
    /// </summary>
    public enum SummaryType
    {
        Sum = 0,
        SUM = Sum,
        Count,
        Average,
        Avg = Average,
        Min,
        Max,
        SumAbs,
        Sum_NoDecimals,
        Custom,
        None,
        NoSummary = None
    }
}
