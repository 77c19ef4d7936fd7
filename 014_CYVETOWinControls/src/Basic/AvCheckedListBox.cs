using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Seznam polozek se zaskrtavatky.
    /// </summary>
    public class AvCheckedListBox : CheckedListBox
    {
    }
}
