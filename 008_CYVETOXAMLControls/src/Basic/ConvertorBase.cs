/*
 * Converts a bound value to a background for WPF bindings. The public IValueConverter Convert
 * ignores target type, parameter and culture and passes only the value to a protected overridable
 * Convert. The base version returns null for every value, and the alternate converter replaces
 * that null with the brush it was built with. ProvideValue and ConvertBack throw, so neither XAML
 * markup-extension use nor two-way binding is supported.
 */
using System;
using System.Text;
using System.Windows.Markup;
using System.Windows.Data;
using System.Windows.Media;
using CYVETO.WinControls.Custom;
using System.Globalization;
 

namespace CYVETO.XAMLControls.Basic
{
    internal class BackgroundConvertor : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Stored for subclasses; the base Convert does not read it.
        /// </summary>
        protected AvisGridStyle[] colorStyles;

        public BackgroundConvertor(AvisGridStyle[] colorStyles)
        {
            this.colorStyles = colorStyles;
        }


        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value);
        }

        /// <summary>
        /// Subclasses override this one-argument form, which receives every value from the public
        /// Convert.
        /// </summary>
        protected virtual object Convert(object value)
        {
  
            return null;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            throw new NotImplementedException("ProvideValue není definován");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("ConvertBack není definován");
        }
        #endregion
    }

    internal class AlternateBackgroundConvertor : BackgroundConvertor
    {
        private Brush backgroundColor;

        public AlternateBackgroundConvertor(AvisGridStyle[] colorStyles, Brush backgroundColor)
            : base(colorStyles)
        {
            this.backgroundColor = backgroundColor;
        }

        protected override object Convert(object value)
        {
            object back = base.Convert(value);
            // Because the base always returns null here, every value yields backgroundColor, e.g.
            // any cell value maps to the constructor's brush.
            if (back == null)
                back = backgroundColor;
            return back;
        }
    }
}
