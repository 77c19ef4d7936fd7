using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Oddelovac v menu a toolbarech aplikace.
    /// </summary>
    public class AvToolStripSeparator : ToolStripSeparator
    {
    }
}
