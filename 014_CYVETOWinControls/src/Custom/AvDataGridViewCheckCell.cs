using System.Collections.Generic;
using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Zaskrtavaci bunka AvGridView pro sloupce typu bool.
    /// </summary>
    public class AvDataGridViewCheckCell : DataGridViewCheckBoxCell, ISupportAvReadOnlyCell
    {
        private List<string> readOnlyColumn;

        public List<string> ReadOnlyColumn
        {
            get { return readOnlyColumn; }
            set { readOnlyColumn = value; }
        }
    }
}
