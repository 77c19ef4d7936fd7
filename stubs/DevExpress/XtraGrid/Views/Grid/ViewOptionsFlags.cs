// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags (DevExpress WinForms, old options flags), written from its callers.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    [Flags]
    public enum ViewOptionsFlags
    {
        None = 0,
        Editable = 1,
        Footer = 2,
        ShowGroupedColumns = 4,
        UseSortGlyph = 8,
        EnableAppearanceEvenRow = 16,
        EnableAppearanceOddRow = 32
    }
}
