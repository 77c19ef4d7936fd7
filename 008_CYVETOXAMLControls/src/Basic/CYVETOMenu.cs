using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Empty subclass, giving the menu its own type.
    /// </summary>
    public class CYVETOMenu : System.Windows.Controls.Menu
    {
        public CYVETOMenu()
        {
        }
    }
}
