using System;
using System.Windows.Data;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Dokuje vracet jako popisek pro sloupeček výchozí hodnotu (Indikátor), pokud je ale nastavena vlastní hodnota, vrací tuto hodnotu.
    /// </summary>
    public class ColumnLabelConverter : IMultiValueConverter
    {
        /// <summary>
        /// Převádí hodnoty.
        /// </summary>
        /// <param name="values">Pole hodnot. Očekává se, že hodnota je pole [CustomLabel/1 - [Column.Indicator.Description/2.</param>
        /// <param name="targetType">Typ, do kterého se má hodnota převést.</param>
        /// <param name="parameter">Parametry konvertoru.</param>
        /// <param name="culture">Jazyková kultura.</param>
        /// <returns>Vrací [CustomLabel/1], pokud je vyplněna, jinak [Column.Indicator.Description/2]</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects at least two values. Anything that is not a string counts as null.
            string label = values[0] as string;
            string defaultLabel = values[1] as string;

            // A custom label that is empty or only whitespace falls back to the default. "  "
            // shows the default, " A " is kept as it is.
            return string.IsNullOrWhiteSpace(label) ? defaultLabel : label;
        }

        /// <summary>
        /// Zda je podporována zpětná konverze. Tuto metodu nepoužívat.
        /// </summary>
        /// <param name="value">Hodnota ,která má být převedena zpět.</param>
        /// <param name="targetTypes">Pole typů, do kterých se má hodnota převést.</param>
        /// <param name="parameter">Parametry konvertoru.</param>
        /// <param name="culture">Jazyková kultura.</param>
        /// <returns>nepoužívat</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings can use this converter.
            throw new NotSupportedException();
        }


    }
}
