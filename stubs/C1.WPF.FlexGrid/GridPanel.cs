// Stand-in for C1.WPF.FlexGrid.GridPanel (ComponentOne FlexGrid for WPF): one area of the grid (cells, headers, footers).
using System.Windows;
using System.Windows.Controls;

namespace C1.WPF.FlexGrid
{
    public class GridPanel : Panel
    {
        /// <summary>Headers and footers share the columns of the cells.</summary>
        internal GridPanel(C1FlexGrid grid, ColumnCollection columns)
        {
            Grid = grid;
            Rows = new RowCollection(grid);
            Columns = columns ?? new ColumnCollection();
        }

        public C1FlexGrid Grid { get; private set; }
        public RowCollection Rows { get; private set; }
        public ColumnCollection Columns { get; private set; }

        /// <summary>The element that shows the cell, or null when the cell is not on screen (this stand-in shows none).</summary>
        public FrameworkElement GetCellElement(CellRange range)
        {
            return null;
        }
    }
}
