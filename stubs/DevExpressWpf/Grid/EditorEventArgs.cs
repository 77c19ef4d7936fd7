// Stand-in for DevExpress.Xpf.Grid.EditorEventArgs and its handler (DevExpress WPF): a cell editor shown or hidden.
using System;

namespace DevExpress.Xpf.Grid
{
    public delegate void EditorEventHandler(object sender, EditorEventArgs e);

    public class EditorEventArgs : EventArgs
    {
        public EditorEventArgs(int rowHandle, object row, GridColumn column)
        {
            RowHandle = rowHandle;
            Row = row;
            Column = column;
        }

        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public GridColumn Column { get; private set; }
    }
}
