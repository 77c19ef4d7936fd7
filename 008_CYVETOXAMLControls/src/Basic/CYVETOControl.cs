/*
 * Plain WPF Control subclass with an empty constructor and no members of its own.
 */
namespace CYVETO.XAMLControls.Basic
{
    public class CYVETOControl : System.Windows.Controls.Control
    {
        public CYVETOControl()
        {
            
        }
    }
}
