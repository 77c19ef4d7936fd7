using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Seznam polozek.
    /// </summary>
    public class AvListBox : ListBox
    {
    }
}
