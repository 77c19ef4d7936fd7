// Stand-in for DevExpress.Xpf.Grid.CellValueChangedEventArgs and its handler (DevExpress WPF): a cell's value changing or changed.
using System;

namespace DevExpress.Xpf.Grid
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>
    /// This stub derives from EventArgs, while the DevExpress class is a routed event argument.
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, object row, GridColumn column, object oldValue, object value)
        {
            RowHandle = rowHandle;
            Row = row;
            Column = column;
            OldValue = oldValue;
            Value = value;
        }

        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public GridColumn Column { get; private set; }
        public object OldValue { get; private set; }
        public object Value { get; private set; }
    }
}
