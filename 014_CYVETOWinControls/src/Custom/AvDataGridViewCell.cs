using System.Collections.Generic;
using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Textova bunka AvGridView, ktera si pamatuje sloupce, jejichz bunky zamkla (read only pravidla).
    /// </summary>
    public class AvDataGridViewCell : DataGridViewTextBoxCell, ISupportAvReadOnlyCell
    {
        private List<string> readOnlyColumn;

        public List<string> ReadOnlyColumn
        {
            get { return readOnlyColumn; }
            set { readOnlyColumn = value; }
        }
    }
}
