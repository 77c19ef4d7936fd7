// Stand-in for DevExpress.XtraGrid.Columns.ColumnOptions (DevExpress WinForms, old options flags), written from its callers.
using System;

namespace DevExpress.XtraGrid.Columns
{
    [Flags]
    public enum ColumnOptions
    {
        None = 0,
        CanMoved = 1,
        CanShowed = 2,
        CanSorted = 4,
        CanGrouped = 8,
        CanResized = 16,
        CanFiltered = 32,
        Default = CanMoved | CanShowed | CanSorted | CanGrouped | CanResized | CanFiltered
    }
}
