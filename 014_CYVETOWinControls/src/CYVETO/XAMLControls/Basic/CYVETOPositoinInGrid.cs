/*
 * Holds where a control sits in a grid: its row, column, row and column spans, and a horizontal
 * alignment kept as text. Row and column default to 0, spans default to 1 and the alignment
 * defaults to null. The setters store any value unchecked, including zero or negative spans. The
 * Grid_* property names are the targets listed in the attribute map of Utils.
 */
namespace CYVETO.XAMLControls.Basic
{
    public class CYVETOPositoinInGrid
    {
        private string horizontalAlignment;
        private int grid_Column = 0;
        private int grid_ColumnSpan = 1;
        private int grid_Row = 0;
        private int grid_RowSpan = 1;

        public int Grid_Row
        {
            get
            {
                return this.grid_Row;
            }
            set
            {
                this.grid_Row = value;
            }
        }

        public int Grid_Column
        {
            get
            {
                return this.grid_Column;
            }
            set
            {
                this.grid_Column = value;
            }
        }

        public int Grid_RowSpan
        {
            get
            {
                return this.grid_RowSpan;
            }
            set
            {
                this.grid_RowSpan = value;
            }
        }

        public int Grid_ColumnSpan
        {
            get
            {
                return this.grid_ColumnSpan;
            }
            set
            {
                this.grid_ColumnSpan = value;
            }
        }

        public string HorizontalAlignment
        {
            get
            {
                return this.horizontalAlignment;
            }
            set
            {
                this.horizontalAlignment = value;
            }
        }
    }
}
