/*
 * Turns a bound value into display text by mapping Style to a .NET format string. The three
 * properties carry [Stored] as values, so templates keep them as plain text.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace JalveVex.Basics.Text
{
    // How a bound value is shown as text.
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class TextFormat : ICloneable
    {
        private TextFormatStyle style = TextFormatStyle.General;
        private int decimalDigits = 2;
        private string formatString = string.Empty;

        [Stored(StoredModes.Value), DefaultValue(TextFormatStyle.General)]
        public TextFormatStyle Style { get { return style; } set { style = value; } }

        [Stored(StoredModes.Value), DefaultValue(2)]
        public int DecimalDigits { get { return decimalDigits; } set { decimalDigits = value; } }

        // The .NET format string used by the Custom style, e.g. "#,##0.00" or "dd.MM.yyyy".
        [Stored(StoredModes.Value), DefaultValue("")]
        public string FormatString { get { return formatString; } set { formatString = value; } }

        public string FormatValue(object value)
        {
            // Null and DBNull both give an empty string, whatever the style.
            if (value == null || value == DBNull.Value)
                return string.Empty;
            string f;
            switch (style)
            {
                // The digit count is appended to the standard specifier: with DecimalDigits 2,
                // Number gives "N2", and 1234.5 shows as "1,234.50" in an en-US culture.
                case TextFormatStyle.Number: f = "N" + decimalDigits; break;
                case TextFormatStyle.Currency: f = "C" + decimalDigits; break;
                case TextFormatStyle.Percentage: f = "P" + decimalDigits; break;
                case TextFormatStyle.Date: f = "d"; break;
                case TextFormatStyle.Time: f = "T"; break;
                case TextFormatStyle.Custom: f = formatString; break;
                // General and any unknown style use the value's own ToString.
                default: return value.ToString();
            }
            IFormattable fv = value as IFormattable;
            // Values that cannot take a format string, such as a string, ignore the style.
            if (fv == null)
                return value.ToString();
            // CurrentCulture, not the invariant one, so separators and currency follow the machine
            // the report runs on.
            return fv.ToString(f, CultureInfo.CurrentCulture);
        }

        public object Clone()
        {
            // A shallow copy is enough, because every field is a value or an immutable string.
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return style.ToString();
        }
    }
}
