/*
 * A stack panel with a Visible flag that hides without collapsing. Its add method accepts both WPF
 * elements and Windows Forms controls, and places each Windows Forms control in an
 * AbsWindowsFormsHost, which is added in its place.
 */
namespace CYVETO.XAMLControls.Basic
{
    using System.Windows;
    using System.Windows.Controls;
    using CYVETO.Sys.XamlPrizpusobeni;

    [MDAName("CYVETOBasic:CYVETOStackPanel")]
    public class CYVETOStackPanel : StackPanel
    {
        public CYVETOStackPanel()
        {
        }

        public bool Visible
        {
            get
            {
                return (this.Visibility == Visibility.Visible);
            }
            set
            {
                if (value)
                {
                    this.Visibility = Visibility.Visible;
                }
                else
                {
                    // Hidden keeps the panel's space in the layout.
                    this.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// WPF elements are added as they are; a Windows Forms control goes into a new host, which
        /// is added instead; any other object is ignored.
        /// </summary>
        public void CYVETOAddControl(object _child)
        {
            UIElement element = null;
            if (_child is UIElement)
            {
                element = (UIElement)_child;
            }
            if (_child is System.Windows.Forms.Control)
            {
                CYVETOContentControl contentControl = new CYVETOContentControl();
                contentControl.Name = "cc" + ((System.Windows.Forms.Control)_child).Name;
                contentControl.CYVETOAddControl(_child);
                AbsWindowsFormsHost host = new AbsWindowsFormsHost();
                host.Child = (System.Windows.Forms.Control)_child;
                element = host;
            }
            if (element != null)
            {
                this.Children.Add(element);
            }
        }
    }
}
