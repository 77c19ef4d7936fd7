/*
 * Supplies Czech text for eight DevExpress grid string ids: the column menu's sort, clear-sort and
 * best-fit items, the column chooser message, the history window label and the filter editor
 * caption. Any other id falls back to the base localizer.
 */
using DevExpress.Xpf.Grid;

namespace CYVETO.XAMLControls.Basic
{
    public class GridLocalizerCZ : GridControlLocalizer
    {
        public override string GetLocalizedString(GridControlStringId id)
        {
            switch (id)
            {
                case GridControlStringId.AscSortMenuItem:
                    return "Řadit vzestupně";
                case GridControlStringId.DescSortMenuItem:
                    return "Řadit sestupně";
                case GridControlStringId.ClearSortMenuItem:
                    return "Zrušit řazení";
                case GridControlStringId.ColumnCustomizationFormMessage:
                    return "Zobrazit výběr sloupečků";
                // The best-fit ids differ in scope, one column versus all columns.
                case GridControlStringId.MenuColumnBestFit:
                    return "Upravit šířku sloupce";
                case GridControlStringId.MenuColumnBestFitAllColumns:
                    return "Upravit šířku sloupců";
                case GridControlStringId.CloseHistoryWindowLabel:
                    return "Zavřít hledání";
                case GridControlStringId.FilterEditorDialogCaption:
                    return "Filtr editor...";
            }
            // Ids with no case above reach this line and get the library's default text.
            return base.GetLocalizedString(id);
        }
    }
}
