/*
 * Combo box item that pairs a display text, held as the item's Content, with a separate Value
 * object.
 */
namespace CYVETO.XAMLControls.Basic
{
    public class CYVETOComboBoxItem : System.Windows.Controls.ComboBoxItem
    {
        object value = null;

        public CYVETOComboBoxItem()
        {
        }

        public CYVETOComboBoxItem(object value, string text)
        {
            this.value = value;
            Text = text;
        }

        public object Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        public string Text
        {
            get
            {
                // Returns Content's string form, so Content must first be set through Text or the
                // two-argument constructor.
                return this.Content.ToString();
            }
            set
            {
                this.Content = value;
            }
        }
    }
}
