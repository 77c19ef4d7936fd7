/*
 * DataGrid column whose cells hold a stored value but show the matching display text from a lookup
 * table. Editing uses one hidden drop-down-list ComboBox, which is placed over the edited cell and
 * shown there. Edit selects the cell's current value and sets the editing flag. A committed
 * selection tells the grid the cell changed, and Commit writes the selected value back; Abort only
 * hides the box. Painting and sizing translate the stored value to its text through the same row
 * search.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Sloupec DataGridu, který hodnotu edituje výběrem z ComboBoxu nad tabulkou (valueMember = uložená hodnota,
    /// displayMember = zobrazený text) a v buňce zobrazuje text vybrané položky.
    /// </summary>
    public class DataGridComboBoxColumn : DataGridColumnStyle
    {
        /// <summary>
        /// One combo serves every row; Edit moves it over whichever cell is being edited.
        /// </summary>
        private readonly ComboBox comboBox = new ComboBox();
        private readonly DataTable dataSource;
        private readonly string displayMember;
        private readonly string valueMember;
        /// <summary>
        /// Set only by Edit and cleared by Commit and Abort, so Commit never writes a value unless
        /// an edit was actually started.
        /// </summary>
        private bool editing;

        public DataGridComboBoxColumn(string colName, DataTable dataSource, string displayMember, string valueMember, DataGrid dataGrid)
        {
            if (colName != null)
                MappingName = colName;
            this.dataSource = dataSource;
            this.displayMember = displayMember;
            this.valueMember = valueMember;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Visible = false;
            comboBox.DataSource = dataSource;
            comboBox.DisplayMember = displayMember;
            comboBox.ValueMember = valueMember;
            // The user's choice has to reach the grid through ColumnStartedEditing; otherwise the
            // grid would not treat the cell as changed and would not call Commit.
            comboBox.SelectionChangeCommitted += new EventHandler(comboBox_SelectionChangeCommitted);
            // Without a grid the combo is never added to any control, so it can never be
            // displayed.
            if (dataGrid != null)
                dataGrid.Controls.Add(comboBox);
        }

        private void comboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ColumnStartedEditing(comboBox);
        }

        protected override void Abort(int rowNum)
        {
            editing = false;
            comboBox.Hide();
            Invalidate();
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            if (editing)
            {
                // No selection is stored as DBNull rather than null.
                SetColumnValueAtRow(dataSource, rowNum, comboBox.SelectedValue ?? DBNull.Value);
                editing = false;
                comboBox.Hide();
                Invalidate();
            }
            // Reports success even when there was nothing to write.
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
            // For a read-only cell or column the editing flag stays false, so a later Commit
            // writes nothing.
            if (readOnly || ReadOnly)
                return;
            // A value missing from the table gives index -1, which leaves the combo with no
            // selection.
            comboBox.SelectedIndex = indexHodnoty(GetColumnValueAtRow(source, rowNum));
            if (cellIsVisible)
            {
                comboBox.Bounds = bounds;
                comboBox.Show();
                comboBox.Focus();
            }
            else
            {
                comboBox.Hide();
            }
            editing = true;
        }

        protected override int GetMinimumHeight()
        {
            return comboBox.PreferredHeight;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return comboBox.PreferredHeight;
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            // The extra scroll-bar width leaves room for the drop-down arrow next to the text.
            Size text = Size.Ceiling(g.MeasureString(zobrazenyText(value), comboBox.Font));
            return new Size(text.Width + SystemInformation.VerticalScrollBarWidth, comboBox.PreferredHeight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            g.FillRectangle(backBrush, bounds);
            // Text is drawn in the grid's font, while sizing measures it with the combo's font.
            g.DrawString(zobrazenyText(GetColumnValueAtRow(source, rowNum)), DataGridTableStyle.DataGrid.Font, foreBrush, bounds);
        }

        /// <summary>
        /// Řádek tabulky položek s danou hodnotou; prázdná hodnota (null, DBNull) odpovídá položce s prázdnou hodnotou.
        /// </summary>
        private int indexHodnoty(object value)
        {
            bool prazdna = value == null || value == DBNull.Value;
            for (int i = 0; i < dataSource.Rows.Count; i++)
            {
                object polozka = dataSource.Rows[i][valueMember];
                // Equals on boxed values also compares types, so an int 5 does not match a long 5
                // in the table.
                if (prazdna ? (polozka == null || polozka == DBNull.Value) : value.Equals(polozka))
                    return i;
            }
            return -1;
        }

        private string zobrazenyText(object value)
        {
            int i = indexHodnoty(value);
            // A value with no table row is shown as its own text, and null becomes an empty
            // string.
            return i < 0 ? Convert.ToString(value) : Convert.ToString(dataSource.Rows[i][displayMember]);
        }
    }
}
