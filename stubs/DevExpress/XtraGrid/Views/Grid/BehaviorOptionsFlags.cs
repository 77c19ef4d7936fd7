// Stand-in for DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags (DevExpress WinForms, old options flags), written from its callers.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    [Flags]
    public enum BehaviorOptionsFlags
    {
        None = 0,
        AllowPixelScrolling = 1,
        AcceptsEmptyString = 2,
        AcceptsEscapeKey = 4,
        TabMovesToGridOutsideRows = 8,
        TabMovesToGridOutsideCols = 16,
        CopyToClipboardWithFieldNames = 32,
        SmartMouseSelection = 64,
        PopupMenuOnRightClick = 128
    }
}
