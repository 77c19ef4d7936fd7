/*
 * GroupBox with a WinForms-style Visible and a write-only Text that sets the Header.
 */
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    public class CYVETOGroupBox : System.Windows.Controls.GroupBox
    {
        public new bool Visible
        {
            get
            {
                return (this.Visibility == System.Windows.Visibility.Visible);
            }
            set
            {
                // False gives Hidden, so the group keeps its space in the layout.
                if (value)
                    this.Visibility = System.Windows.Visibility.Visible;
                else
                    this.Visibility = System.Windows.Visibility.Hidden;

            }
        }

        /// <summary>
        /// Write-only; the text can be read back through Header.
        /// </summary>
        new public string Text
        {
            set
            {
                this.Header = value;
            }
        }
    }
}
