/*
 * Canvas with WinForms-style members: Visible, AutoScroll, TabIndex and a Controls collection that
 * is the panel's own Children.
 */
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    public class CYVETOCanvas : Canvas
    {
        /// <summary>
        /// AutoScroll and TabIndex are only stored in fields; no code here reads them to scroll or
        /// to change focus order.
        /// </summary>
        bool autoScroll;
        int tabIndex;

        public new bool Visible
        {
            get
            {
                return (this.Visibility == System.Windows.Visibility.Visible);
            }
            set
            {
                // False maps to Hidden rather than Collapsed, so the canvas keeps its space in the
                // layout.
                if (value)
                    this.Visibility = System.Windows.Visibility.Visible;
                else
                    this.Visibility = System.Windows.Visibility.Hidden;

            }
        }

        public bool AutoScroll
        {
            get
            {
                return autoScroll;
            }
            set
            {
                autoScroll = value;
            }
        }

        public int TabIndex
        {
            get
            {
                return tabIndex;
            }
            set
            {
                tabIndex = value;
            }
        }

        /// <summary>
        /// The same collection as Children, so adding an element here places it on the canvas.
        /// </summary>
        new public System.Windows.Controls.UIElementCollection Controls
        {
            get
            {
                return this.Children;
            }
        }
    }
}
