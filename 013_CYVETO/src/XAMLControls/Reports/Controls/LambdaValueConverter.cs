/*
 * One-way WPF binding converter whose source-to-target conversion is the delegate passed in. The
 * target type, parameter and culture are ignored.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Jednosmerny prevodnik vazby, jehoz prevod dava volajici jako funkci.
    /// </summary>
    public class LambdaValueConverter : IValueConverter
    {
        private readonly Func<object, object> convert;

        public LambdaValueConverter(Func<object, object> convert)
        {
            this.convert = convert;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return convert(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing leaves the source unchanged, so edits in the target never flow
            // back.
            return Binding.DoNothing;
        }
    }
}
