using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// GroupBox aplikace (ramecek skupiny prvku).
    /// </summary>
    public class AvGroupBox : GroupBox
    {
    }
}
