/*
 * Plain WPF ContextMenu subclass that adds no behaviour of its own.
 */
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.XAMLControls.Basic
{
    public class CYVETOContextMenu : System.Windows.Controls.ContextMenu
    {
        public CYVETOContextMenu()
        {
            
        }
    }
}
