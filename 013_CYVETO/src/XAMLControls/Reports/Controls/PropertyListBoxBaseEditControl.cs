/*
 * WPF user control base exposing one untyped Value dependency property, so derived edit controls
 * can be data-bound and styled through it.
 */
namespace CYVETO.XAMLControls.Reports.Controls
{
    public class PropertyListBoxBaseEditControl : System.Windows.Controls.UserControl
    {
        public static readonly System.Windows.DependencyProperty ValueProperty = System.Windows.DependencyProperty.Register("Value", typeof(object), typeof(PropertyListBoxBaseEditControl));
        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }
}
