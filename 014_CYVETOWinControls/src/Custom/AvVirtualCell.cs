using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Bunka AvGridView pro sloupec s ciselnikem (AvCiselnik): drzi klic (id), popis je ve skrytem sloupci "_helper_".
    /// Zobrazi a prijme kod ciselniku (KeyDisplay gridu).
    /// </summary>
    public class AvVirtualCell : AvDataGridViewCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            AvGridView grid = this.DataGridView as AvGridView;
            object kod;
            if (grid != null && grid.KeyDisplay != null && value != null && value != DBNull.Value
                && grid.KeyDisplay.TryGetValue(value.ToString().ToLower(), out kod))
                return Convert.ToString(kod);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            string text = Convert.ToString(formattedValue).Trim();
            AvGridView grid = this.DataGridView as AvGridView;
            if (text.Length > 0 && grid != null && grid.KeyDisplay != null)
            {
                foreach (KeyValuePair<string, object> par in grid.KeyDisplay)
                {
                    if (string.Equals(Convert.ToString(par.Value), text, StringComparison.OrdinalIgnoreCase))
                        return this.ValueType == typeof(Guid) ? (object)new Guid(par.Key) : par.Key;
                }
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
