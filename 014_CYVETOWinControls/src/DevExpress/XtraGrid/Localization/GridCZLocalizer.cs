/*
 * Supplies Czech captions for the DevExpress XtraGrid by overriding its localizer. The grid calls
 * GetLocalizedString with a GridStringId for each text it draws, and a switch returns a fixed
 * string for the ids listed here. The ids covered are the filter popups, the custom filter dialog,
 * the column and group panel menus, the footer summaries and the report designer captions. Some
 * entries keep English wording. The format entries keep .NET composite placeholders, which the
 * grid fills in when it builds the text.
 */
namespace DevExpress.XtraGrid.Localization
{
    /// <summary>
    /// Derives from GridLocalizer and overrides only the two members below, so everything else
    /// about localization stays with the base class.
    /// </summary>
    public class GridCZLocalizer : GridLocalizer
    {
        public GridCZLocalizer()
        {
        }

        /// <summary>
        /// This is the name the localizer reports for itself. It has no effect on which strings
        /// GetLocalizedString returns.
        /// </summary>
        public override string Language
        {
            get { return "Czech"; }
        }

        /// <summary>
        /// Ids without a case get the base class text, so any grid text not listed here comes
        /// from the default localizer.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            // Only the default branch assigns this variable; every listed case returns its literal
            // directly.
            string ret = "";
            switch (id)
            {
                // When the grid formats this message, it puts the missing file's name in place of
                // {0}.
                case GridStringId.FileIsNotFoundError: return "Soubor {0} nebyl nalezen";
                case GridStringId.ColumnViewExceptionMessage: return " Do you want to correct the value ?";
                case GridStringId.CustomizationCaption: return "Skryté sloupce";
                case GridStringId.CustomizationColumns: return "Sloupce";
                case GridStringId.CustomizationBands: return "Bands";
                case GridStringId.PopupFilterAll: return "(Vše)";
                case GridStringId.PopupFilterCustom: return "(Vlastní)";
                case GridStringId.PopupFilterBlanks: return "(Prázdné)";
                case GridStringId.PopupFilterNonBlanks: return "(Neprázdné)";
                case GridStringId.CustomFilterDialogFormCaption: return "Vlastní filtr";
                case GridStringId.CustomFilterDialogCaption: return "Ukázat řádky kde:";
                // The ampersand makes the next letter the keyboard access key of the radio button
                // or button, so Alt plus that letter selects it. The ampersand itself is not
                // drawn.
                case GridStringId.CustomFilterDialogRadioAnd: return "&A";
                case GridStringId.CustomFilterDialogRadioOr: return "&Nebo";
                case GridStringId.CustomFilterDialogOkButton: return "&Ok";
                case GridStringId.CustomFilterDialogCancelButton: return "&Zpět";
                case GridStringId.CustomFilterDialog2FieldCheck: return "Sloupec";
                case GridStringId.CustomFilterDialogConditionEQU: return "je rovno (=)";
                case GridStringId.CustomFilterDialogConditionNEQ: return "je různé (<>)";
                case GridStringId.CustomFilterDialogConditionGT: return "je větší (>)";
                case GridStringId.CustomFilterDialogConditionGTE: return "je větší nebo rovno (>=)";
                case GridStringId.CustomFilterDialogConditionLT: return "je menší (<)";
                case GridStringId.CustomFilterDialogConditionLTE: return "je menší nebo rovno (<=)";
                // The SQL-like hints in parentheses in these condition captions are only text
                // shown in the operator list; nothing parses them.
                case GridStringId.CustomFilterDialogConditionBlanks: return "je prázdné (is null)";
                case GridStringId.CustomFilterDialogConditionNonBlanks: return "není prázdné (is not null)";
                case GridStringId.CustomFilterDialogConditionLike: return "obsahuje (like)";
                case GridStringId.CustomFilterDialogConditionNotLike: return "neobsahuje (not like)";
                case GridStringId.MenuFooterSum: return "Sum";
                case GridStringId.MenuFooterMin: return "Min";
                case GridStringId.MenuFooterMax: return "Max";
                case GridStringId.MenuFooterCount: return "Count";
                case GridStringId.MenuFooterAverage: return "Average";
                case GridStringId.MenuFooterNone: return "None";
                // The summary value is formatted into {0} with the custom pattern #.##, which
                // keeps at most two decimals and adds no zeros. So 12.345 shows as SUM=12.35 and 3
                // shows as SUM=3. A sum of 0 shows as just SUM=, because every # digit is
                // optional.
                case GridStringId.MenuFooterSumFormat: return "SUM={0:#.##}";
                case GridStringId.MenuFooterMinFormat: return "MIN={0}";
                case GridStringId.MenuFooterMaxFormat: return "MAX={0}";
                // The count caption is the bare number, so a footer over 17 rows shows 17 with no
                // prefix.
                case GridStringId.MenuFooterCountFormat: return "{0}";
                // Uses the same #.## pattern as the sum, so an average of 2.5 shows as AVR=2.5.
                case GridStringId.MenuFooterAverageFormat: return "AVR={0:#.##}";
                case GridStringId.MenuColumnSortAscending: return "Řadit vzestupně";
                case GridStringId.MenuColumnSortDescending: return "Řadit sestupně";
                case GridStringId.MenuColumnGroupBox: return "Panel pro seskupení";
                case GridStringId.MenuColumnGroup: return "Seskupit podle tohoto políčka";
                case GridStringId.MenuColumnUnGroup: return "Zrušit seskupení";
                case GridStringId.MenuColumnColumnCustomization: return "Skryté sloupečky";
                case GridStringId.MenuColumnBestFit: return "Upravit šířku sloupce";
                case GridStringId.MenuColumnFilter: return "Umožnit filtr";
                case GridStringId.MenuColumnClearFilter: return "Zrušit filtr";
                case GridStringId.MenuColumnClearSorting: return "Zrušit řazení";
                case GridStringId.MenuColumnFilterEditor: return "Ukotvit sloupec";
                case GridStringId.MenuColumnBestFitAllColumns: return "Upravit šířky všech sloupců";
                case GridStringId.MenuGroupPanelFullExpand: return "Rozbalit všechny skupiny";
                case GridStringId.MenuGroupPanelFullCollapse: return "Sbalit všechny skupiny";
                case GridStringId.MenuGroupPanelClearGrouping: return "Zrušit seskupení";
                case GridStringId.PrintDesignerBandedView: return "Report Designer (Banded View)";
                case GridStringId.PrintDesignerGridView: return "Report Designer (Grid View)";
                case GridStringId.PrintDesignerCardView: return "Report Designer (Card View)";
                case GridStringId.PrintDesignerBandHeader: return "BandHeader";
                // Falls back to the base localizer, so removing a case here restores the default
                // text rather than leaving the caption empty.
                default:
                    ret = base.GetLocalizedString(id);
                    return ret;
            }
        }
    }
}
