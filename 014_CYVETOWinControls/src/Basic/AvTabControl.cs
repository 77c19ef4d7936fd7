using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Zalozky aplikace (filtry, sestavy).
    /// </summary>
    public class AvTabControl : TabControl
    {
    }
}
