// Stand-in for C1.WPF.FlexGrid.CellFactory (ComponentOne FlexGrid for WPF): builds the content of a cell.
using System.Windows.Controls;
using System.Windows.Data;

namespace C1.WPF.FlexGrid
{
    public class CellFactory
    {
        /// <summary>Puts the cell value, as text, into the border.</summary>
        public virtual void CreateCellContent(C1FlexGrid grid, Border bdr, CellRange rng)
        {
            Row row = grid.Rows[rng.Row];
            Column column = grid.Columns[rng.Column];
            TextBlock tb = new TextBlock();
            if (row.DataItem != null && !string.IsNullOrEmpty(column.ColumnName))
                tb.SetBinding(TextBlock.TextProperty, column.Binding ?? new Binding("[" + column.ColumnName + "]") { Source = row.DataItem, StringFormat = column.Format });
            bdr.Child = tb;
        }
    }
}
