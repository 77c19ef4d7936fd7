/*
 * Maps DirectionSwitcher directions to a nullable bool for three-state bool bindings, and maps
 * such bools back to directions.
 */
namespace CYVETO.XAMLControls.Reports.Controls
{
    using System;
    using System.Windows.Data;

    public class DirectionTo3StateBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool? result = null;
            // Down gives true and Up gives false, while None or any value that is not a direction
            // gives null.
            if (value is DirectionSwitcher.DirectionEnum)
            {
                var dir = (DirectionSwitcher.DirectionEnum)value;
                if (dir == DirectionSwitcher.DirectionEnum.Down) result = true;
                else if (dir == DirectionSwitcher.DirectionEnum.Up) result = false;
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var result = DirectionSwitcher.DirectionEnum.None;
            // true gives Down and false gives Up, while null or a value that is not a bool gives
            // None, so None, Up and Down all round-trip through Convert.
            if (value != null && value is bool)
            {
                var bVal = (bool?)value;
                result = bVal.GetValueOrDefault() && bVal.HasValue ? DirectionSwitcher.DirectionEnum.Down : DirectionSwitcher.DirectionEnum.Up;
            }
            return result;
        }
    }
}
