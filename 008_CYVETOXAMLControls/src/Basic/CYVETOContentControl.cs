/*
 * Wraps either a WPF element or a Windows Forms control as its single content, hosting the latter
 * in AbsWindowsFormsHost.
 */
using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    using System.Windows.Forms;
    using CYVETO.Sys.XamlPrizpusobeni;

    /// <summary>
    /// prvek obalovací na controly WindowsFormsHost 
    /// taky pro přespůsobení pro MDA reporty
    /// s funkcionalitou z CoonfigurationControl
    /// </summary>
    [MDANameAttribute("CYVETOBasic:CYVETOContentControl")]
    public class CYVETOContentControl : ContentControl
    {
        public CYVETOContentControl()
            : base()
        {
            // The wrapper itself is not a tab stop, so keyboard focus moves on to its content.
            IsTabStop = false;
        }

        public bool Visible
        {
            get { return (Visibility == Visibility.Visible); }
            // false maps to Hidden, not Collapsed, so the element keeps its layout space.
            set { if (value) Visibility = Visibility.Visible; else Visibility = Visibility.Hidden; }
        }

        public void CYVETOAddControl(object _child)
        {
            if (_child is UIElement)
            {
                Content = (UIElement)_child;
            }
            // Control here resolves to System.Windows.Forms.Control through the inner using. The
            // host is named "host" plus the control's name; any other kind of object leaves
            // Content unchanged.
            if (_child is Control)
            {
                AbsWindowsFormsHost host = new AbsWindowsFormsHost();
                host.Name = "host" + ((Control)_child).Name;
                host.Child = (Control)_child;
                Content = host;
            }
        }

    }
}
