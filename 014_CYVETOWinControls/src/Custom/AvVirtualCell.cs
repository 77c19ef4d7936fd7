using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Bunka AvGridView pro sloupec s ciselnikem (AvCiselnik): drzi klic (id), popis je ve skrytem sloupci "_helper_".
    /// Zobrazi a prijme kod ciselniku (KeyDisplay gridu); v editaci je bunkou ciselnik typu sloupce se seznamem k vyberu.
    /// </summary>
    public class AvVirtualCell : AvDataGridViewCell
    {
        /// <summary>
        /// Editor bunky je ciselnik typu sloupce (AddMetaDataInfo).
        /// </summary>
        public override Type EditType
        {
            get { return ((AvGridView)DataGridView).GetAvTypeForCell(OwningColumn.DataPropertyName); }
        }

        /// <summary>
        /// Editaci mimo ni zacne i F4 (otevre seznam).
        /// </summary>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            return e.KeyCode == Keys.F4 || base.KeyEntersEditMode(e);
        }

        /// <summary>
        /// Novy ciselnik dostane data sloupce (CiselnikDataViewInColumn, s filtrem sloupce); ukaze klic bunky.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            AvGridView grid = (AvGridView)DataGridView;
            AvCiselnik ciselnik = (AvCiselnik)grid.EditingControl;
            bool novy = !ciselnik.Loaded;
            if (novy)
                ciselnik.LoadSeznam(grid.CiselnikDataViewInColumn(OwningColumn.DataPropertyName, false).ToTable());
            ciselnik.Key = Convert.ToString(GetValue(rowIndex));
            grid.CurrentAvCiselnikDataRow = ciselnik.CurrentDataRow;
            if (novy)
            {
                ciselnik.AfterKeyChangeEvent += new KeyChangeEventHandler(ciselnik_AfterKeyChangeEvent);
                grid.FireUpCiselnikCreated(ciselnik);
            }
        }

        /// <summary>
        /// Vybrany radek ciselniku: jeho klic jde do bunky, radek do CurrentAvCiselnikDataRow.
        /// </summary>
        private static void ciselnik_AfterKeyChangeEvent(object sender, string newKey)
        {
            AvCiselnik ciselnik = (AvCiselnik)sender;
            AvGridView grid = (AvGridView)ciselnik.EditingControlDataGridView;
            grid.CurrentAvCiselnikDataRow = ciselnik.CurrentDataRow;
            DataGridViewCell bunka = grid.CurrentCell;
            bunka.Value = bunka.ParseFormattedValue(Convert.ToString(newKey), bunka.InheritedStyle, null, null);
        }

        /// <summary>
        /// Konec editace bunky zavre seznam jejiho ciselniku (nezustane otevreny bez bunky).
        /// </summary>
        public override void DetachEditingControl()
        {
            AvCiselnik ciselnik = DataGridView.EditingControl as AvCiselnik;
            if (ciselnik != null)
                ciselnik.ClosePopupForm();
            base.DetachEditingControl();
        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            AvGridView grid = (AvGridView)DataGridView;
            AvCiselnik ciselnik = (AvCiselnik)grid.EditingControl;
            // pole s kodem necha v bunce misto tlacitku seznamu (ctverec o vysce ciselniku)
            ciselnik.DisplayWidth = Math.Max(0, cellBounds.Width - grid.DefaultColumnHeightForAvCiselnik);
            ciselnik.Bounds = new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Width, grid.DefaultColumnHeightForAvCiselnik);
        }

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
