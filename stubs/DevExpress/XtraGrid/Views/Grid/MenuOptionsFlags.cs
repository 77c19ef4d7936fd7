// Stand-in for DevExpress.XtraGrid.Views.Grid.MenuOptionsFlags (DevExpress WinForms, old options flags), written from its callers.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    [Flags]
    public enum MenuOptionsFlags
    {
        None = 0,
        ShowColumnMenu = 1
    }
}
