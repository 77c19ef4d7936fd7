/*
 * Multi-binding converter that returns Visible when any bound value is true and Hidden otherwise,
 * a logical OR over the inputs.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace CYVETO.XAMLControls.Reports.Controls
{
    public class OrOperatorToVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Hidden, not Collapsed, so the element keeps its layout space; an empty values array
            // also gives Hidden.
            var visibility = Visibility.Hidden;
            foreach (var value in values)
            {
                // Every value is unboxed as bool: a null input throws NullReferenceException and a
                // non-bool input throws InvalidCastException.
                bool isAfter = (bool)value;
                if (isAfter)
                {
                    visibility = Visibility.Visible;
                    break;
                }
            }
            return visibility;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
