using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Bunka AvGridView pro sloupec s ddBoxem (ISupportDDAvGridView): drzi kod polozky, ukaze jeji text (KeyDisplay gridu
    /// z DDDItems typu sloupce). V editaci je bunkou ddBox typu sloupce (DropDownComboBox) s jeho polozkami.
    /// </summary>
    public class AvDDVirtualCell : AvDataGridViewCell
    {
        /// <summary>
        /// Editor bunky je ddBox typu sloupce (AddMetaDataInfo).
        /// </summary>
        public override Type EditType
        {
            get { return ((AvGridView)DataGridView).GetAvTypeForCell(OwningColumn.DataPropertyName); }
        }

        /// <summary>
        /// Editaci mimo ni zacne i F4 a Alt+sipka dolu (otevrou seznam).
        /// </summary>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            return e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down) || base.KeyEntersEditMode(e);
        }

        /// <summary>
        /// DdBox v bunce vybere polozku s kodem bunky (kod mimo polozky ukaze v poli).
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            IDataGridViewEditingControl ddBox = (IDataGridViewEditingControl)DataGridView.EditingControl;
            ddBox.EditingControlDataGridView = DataGridView;
            ddBox.EditingControlFormattedValue = Convert.ToString(GetValue(rowIndex));
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            AvGridView grid = this.DataGridView as AvGridView;
            object text;
            if (grid != null && grid.KeyDisplay != null && value != null && value != DBNull.Value
                && grid.KeyDisplay.TryGetValue(value.ToString().Trim().ToUpper(), out text))
                return Convert.ToString(text);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }
    }
}
