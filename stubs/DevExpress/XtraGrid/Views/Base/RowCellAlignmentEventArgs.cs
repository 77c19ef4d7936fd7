// Stand-in for DevExpress.XtraGrid.Views.Base.RowCellAlignmentEventArgs and its handler (DevExpress WinForms): lets a handler choose a column's cell alignment.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellAlignmentEventHandler(object sender, RowCellAlignmentEventArgs e);

    public class RowCellAlignmentEventArgs : EventArgs
    {
        public RowCellAlignmentEventArgs(int rowHandle, GridColumn column, HorzAlignment horzAlignment)
        {
            RowHandle = rowHandle;
            Column = column;
            HorzAlignment = horzAlignment;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public HorzAlignment HorzAlignment { get; set; }
    }
}
