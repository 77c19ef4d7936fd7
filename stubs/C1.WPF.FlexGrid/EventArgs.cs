// Stand-in for the event arguments of C1.WPF.FlexGrid (ComponentOne FlexGrid for WPF): CellRangeEventArgs and CellEditEventArgs.
using System.ComponentModel;
using System.Windows;

namespace C1.WPF.FlexGrid
{
    public class CellRangeEventArgs : CancelEventArgs
    {
        public CellRangeEventArgs(GridPanel panel, CellRange range)
        {
            Panel = panel;
            CellRange = range;
        }

        public GridPanel Panel { get; private set; }
        public CellRange CellRange { get; private set; }
        public int Row { get { return CellRange.Row; } }
        public int Column { get { return CellRange.Column; } }
    }

    public class CellEditEventArgs : CellRangeEventArgs
    {
        public CellEditEventArgs(GridPanel panel, CellRange range, FrameworkElement editor)
            : base(panel, range)
        {
            Editor = editor;
        }

        /// <summary>The element that edited the cell.</summary>
        public FrameworkElement Editor { get; private set; }
    }
}
