// Stand-in for C1.WPF.FlexGrid.HitTestInfo (ComponentOne FlexGrid for WPF): which cell lies under a point.
using System.Windows;

namespace C1.WPF.FlexGrid
{
    /// <summary>
    /// The stand-in lays no cells out on screen, so a point hits no cell: Row and Column are -1.
    /// </summary>
    public class HitTestInfo
    {
        internal HitTestInfo(C1FlexGrid grid, Point point)
        {
            Point = point;
            Row = -1;
            Column = -1;
            Panel = grid.Cells;
        }

        public Point Point { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        public GridPanel Panel { get; private set; }
    }
}
