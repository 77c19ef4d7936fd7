/*
 * Empty control whose static constructor points DefaultStyleKey at its own type, so WPF applies a
 * theme style keyed by CustomControl1 instead of Control's.
 */
namespace CYVETO.XAMLControls.Basic
{
    public class CustomControl1 : System.Windows.Controls.Control
    {
        static CustomControl1()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl1), new System.Windows.FrameworkPropertyMetadata(typeof(CustomControl1)));
        }
    }
}
