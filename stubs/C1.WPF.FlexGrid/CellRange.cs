// Stand-in for C1.WPF.FlexGrid.CellRange (ComponentOne FlexGrid for WPF): a cell by row and column index.

namespace C1.WPF.FlexGrid
{
    public struct CellRange
    {
        public CellRange(int row, int column)
            : this()
        {
            Row = row;
            Column = column;
        }

        public int Row { get; set; }
        public int Column { get; set; }
    }
}
