using DevExpress.Data;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Prevod souhrnne funkce seznamu (SummaryType) na souhrn sloupce XtraGridu; varianty souctu
    /// (SumAbs, Sum_NoDecimals) jsou v gridu soucet.
    /// </summary>
    public static class SummaryTypePrevod
    {
        public static SummaryItemType NaSummaryItemType(this SummaryType typ)
        {
            switch (typ)
            {
                case SummaryType.Count: return SummaryItemType.Count;
                case SummaryType.Average: return SummaryItemType.Average;
                case SummaryType.Min: return SummaryItemType.Min;
                case SummaryType.Max: return SummaryItemType.Max;
                case SummaryType.Custom: return SummaryItemType.Custom;
                case SummaryType.None: return SummaryItemType.None;
                default: return SummaryItemType.Sum;
            }
        }
    }
}
