/*
 * Event data for formatting one DataGrid cell. The row and column are fixed when the object is
 * created, while the font and brushes can be replaced by a handler. The drawing code then uses
 * whatever values the handler left in them.
 */
using System;
using System.Drawing;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Formát buňky DataGridu, který může obsluha události SetCellFormat (CellFormat) před vykreslením změnit.
    /// </summary>
    public class DataGridFormatCellEventArgs : EventArgs
    {
        public DataGridFormatCellEventArgs(int row, int column, Font textFont, Brush backBrush, Brush foreBrush)
        {
            Row = row;
            Column = column;
            TextFont = textFont;
            BackBrush = backBrush;
            ForeBrush = foreBrush;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        public Font TextFont { get; set; }
        public Brush BackBrush { get; set; }
        public Brush ForeBrush { get; set; }
    }
}
