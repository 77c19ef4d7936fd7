using System.Collections.Generic;
using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Textova bunka AvGridView, ktera si pamatuje sloupce, jejichz bunky zamkla (read only pravidla).
    /// </summary>
    public class AvDataGridViewCell : DataGridViewTextBoxCell, ISupportAvReadOnlyCell
    {
        private List<string> readOnlyColumn;

        public List<string> ReadOnlyColumn
        {
            get { return readOnlyColumn; }
            set { readOnlyColumn = value; }
        }

        /// <summary>
        /// Prazdny text bunky (i jen z mezer) se ulozi jako prazdna hodnota zdroje dat ze stylu bunky (DataSourceNullValue);
        /// jiny text prevede zakladni trida.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            if (formattedValue is string && ((string)formattedValue).Trim().Length == 0 && cellStyle != null)
                return cellStyle.DataSourceNullValue;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
