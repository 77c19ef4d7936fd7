/*
 * Converts a bound value to its text, and converts text back to an int, where input that does not
 * parse, e.g. "abc", gives 0.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace CYVETO.XAMLControls.Custom
{
    public class StringToIntConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int outInt = 0;
            int.TryParse(value.ToString(), out outInt);
           
            return outInt;
        }
    }
}
