using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using CYVETO.XAMLControls.Utils;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.CYVETOFramework.Security;
using System.Windows.Media.Effects;


namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// User control that holds a Brush in the Color dependency property. Setting it goes through
    /// SetValue, which also runs OnColorPropertyChange, and that callback only casts the target to
    /// CYVETOOdkaz.
    /// </summary>
    public class CYVETOOdkaz : CYVETOUserControl
    {
        #region Properties

        /// <summary>
        /// Registered without a default value, so Color reads null until it is set.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register(
                "Color",
                typeof(Brush),
                typeof(CYVETOOdkaz),
                new PropertyMetadata(OnColorPropertyChange));

        #endregion

        public CYVETOOdkaz()
        {
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
        }

        /// <summary>
        /// Runs on every change of Color; the cast throws if the target is not a CYVETOOdkaz.
        /// </summary>
        public static void OnColorPropertyChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CYVETOOdkaz odkaz = (CYVETOOdkaz)d;
        }

        /// <summary>
        /// CLR wrapper over ColorProperty; bindings and XAML set the dependency property directly
        /// and do not go through this setter.
        /// </summary>
        public Brush Color
        {
            get
            {
                return (Brush)this.GetValue(ColorProperty);
            }
            set
            {
                this.SetValue(ColorProperty, value);


            }
        }

    }
}
