/*
 * Formats grid cell values for display. Numbers in a column for which the owning AvGridView's
 * FormatOptions define options get that column's decimal places in group-separated form. DateTime
 * values become short dates in the current culture, and all other values fall back to the base
 * cell formatting.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Textova bunka AvGridView pro cisla a datumy: cisla se zobrazi s poctem desetinnych mist
    /// z FormatOptions gridu, datum kratce.
    /// </summary>
    public class AvVirtualTextBoxCell : AvDataGridViewCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            AvGridView grid = this.DataGridView as AvGridView;
            // Only decimal, int and double are matched; other numeric types, such as long or
            // float, go to the base formatting.
            if (grid != null && grid.FormatOptions != null && this.OwningColumn != null
                && (value is decimal || value is int || value is double)
                && grid.FormatOptions.IsOptionForColumnDefined(this.OwningColumn.DataPropertyName))
            {
                int mista = grid.FormatOptions.Get(this.OwningColumn.DataPropertyName).DecimalPlaces;
                // The "N" format rounds to the given places. For example, 1234.5 with 2 places
                // gives "1,234.50" under an English culture.
                return Convert.ToDecimal(value).ToString("N" + mista, CultureInfo.CurrentCulture);
            }
            if (value is DateTime)
            {
                // This applies to every DateTime, even without a format option, and the time part
                // is not shown.
                return ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }
    }
}
