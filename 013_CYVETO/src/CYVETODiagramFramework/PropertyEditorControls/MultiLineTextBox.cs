/*
 * A property-editor control for long text: a wrapping, multi-line TextBox bound two ways to the
 * control's own Value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETODiagramFramework.PropertyEditorControls
{
    /// <summary>
    /// Editor vlastnosti pro delsi text: viceradkovy TextBox svazany s hodnotou vlastnosti (Value).
    /// </summary>
    public class MultiLineTextBox : PropertyListBoxBaseEditControl
    {
        public MultiLineTextBox()
        {
            TextBox textBox = new TextBox()
            {
                AcceptsReturn = true,
                TextWrapping = TextWrapping.Wrap,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                MinHeight = 60,
                MaxHeight = 200
            };
            // The binding source is this control, not the DataContext. With LostFocus, edited text
            // reaches Value only when the box loses focus, not on every keystroke.
            textBox.SetBinding(TextBox.TextProperty, new Binding("Value") { Source = this, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.LostFocus });
            Content = textBox;
        }
    }
}
