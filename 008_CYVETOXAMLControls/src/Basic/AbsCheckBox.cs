/*
 * A CheckBox that registers a bool attached property, CYVETOZvyraznit, which defaults to false. It
 * adds static get and set accessors for that property and an instance wrapper that reads and
 * writes it on the control itself.
 */
using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    public class AbsCheckBox : CheckBox
    {
        /// <summary>
        /// This is registered as an attached property, so GetCYVETOZvyraznit and SetCYVETOZvyraznit
        /// work on any DependencyObject, not only on AbsCheckBox.
        /// </summary>
        internal static readonly DependencyProperty CYVETOZvyraznitProperty = DependencyProperty.RegisterAttached("CYVETOZvyraznit", typeof(bool), typeof(AbsCheckBox), new UIPropertyMetadata(false));

        internal static bool GetCYVETOZvyraznit(DependencyObject obj)
        {
            return (bool)obj.GetValue(CYVETOZvyraznitProperty);
        }

        internal static void SetCYVETOZvyraznit(DependencyObject obj, bool value)
        {
            obj.SetValue(CYVETOZvyraznitProperty, value);
        }

        internal bool CYVETOZvyraznit { get { return GetCYVETOZvyraznit(this); } set { SetCYVETOZvyraznit(this, value); } }

        public AbsCheckBox() { }
    }
}
