/*
 * A WPF binding converter that rounds a double source to int and turns an int back into a double.
 * GetConverter returns a new instance on each read.
 */
using System;
using System.Windows.Data;

namespace CYVETO.XAMLControls.Reports.Controls
{
    public class DoubleToIntConverter : IValueConverter
    {
        public static IValueConverter GetConverter
        {
            get
            {
                return (new DoubleToIntConverter());
            }
        }


        #region IValueConverter Members

        /// <summary>
        /// The value must be a boxed double or the cast throws. Math.Round uses banker's rounding,
        /// so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double val = (double)value;
            return ((int)Math.Round(val));
        }

        /// <summary>
        /// The value must be a boxed int or the cast throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int val = (int)value;
            return ((double)val);
        }

        #endregion
    }
}
