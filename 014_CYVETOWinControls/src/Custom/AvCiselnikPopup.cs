/*
 * Lists the rows of an AvCiselnik in a read-only grid so the user can pick one row. The
 * constructor builds columns from the codelist's DataSetNames and PopupColumns, sizes the window
 * from their widths and binds a copy of the given view. When the form is shown, the row whose
 * KeyField matches the codelist's Key is selected. Double-click and Enter both go through Vyber,
 * which stores the key of the row and closes the form. Escape or loss of activation closes it with
 * VybranyKlic left null, and the caller reads VybranyKlic after the form has closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Popup seznam ciselniku: sloupce z AddPopupColumn, vyber radku dvojklikem nebo Enterem,
    /// Escape nebo ztrata aktivace zavre bez vyberu.
    /// </summary>
    public class AvCiselnikPopup : Form
    {
        private readonly AvCiselnik ciselnik;
        private readonly DataGridView grid;

        public AvCiselnikPopup(AvCiselnik ciselnik, DataView data)
        {
            this.ciselnik = ciselnik;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            // KeyPreview lets popup_KeyDown see Enter and Escape before the focused grid consumes
            // them.
            KeyPreview = true;
            Text = ciselnik.Name;

            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.RowHeadersVisible = false;
            grid.AutoGenerateColumns = false;

            int sirka = 0;
            foreach (string sloupec in ciselnik.DataSetNames)
            {
                // Names in DataSetNames that the bound table lacks get no column, so a codelist
                // can list fields that only some queries return.
                if (!data.Table.Columns.Contains(sloupec))
                    continue;
                // Index 0 of the values is the header text and the optional index 1 is the width;
                // a width that is not numeric makes Convert.ToInt32 throw here.
                string[] hodnoty = ciselnik.PopupColumns.GetValues(sloupec);
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.DataPropertyName = sloupec;
                col.Name = sloupec;
                col.HeaderText = hodnoty[0];
                int w = hodnoty.Length > 1 ? Convert.ToInt32(hodnoty[1]) : 0;
                // AutoWidth, or a missing or non-positive width, sizes the column to its content
                // instead of to a fixed width.
                if (ciselnik.AutoWidth || w <= 0)
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                else
                    col.Width = w;
                // Auto-sized columns count as 100 pixels in the width estimate. For example,
                // widths 80 and none give 180, and with the 20-pixel margin the window is 200
                // wide.
                sirka += w > 0 ? w : 100;
                grid.Columns.Add(col);
            }
            // vlastni pohled na data: obsluha vyberu (napr. BeforeKeyChangeEvent) muze razeni sdileneho pohledu
            // ciselniku zmenit, zatimco se popup zavira
            grid.DataSource = new DataView(data.Table, data.RowFilter, data.Sort, data.RowStateFilter);
            Controls.Add(grid);
            // The width never drops below 200 pixels, and the height is always 250.
            ClientSize = new Size(Math.Max(200, sirka + 20), 250);

            grid.CellDoubleClick += new DataGridViewCellEventHandler(grid_CellDoubleClick);
            KeyDown += new KeyEventHandler(popup_KeyDown);
            Deactivate += new EventHandler(popup_Deactivate);
            Shown += new EventHandler(popup_Shown);
        }

        /// <summary>
        /// Klic vybraneho radku; null, kdyz se popup zavrel bez vyberu.
        /// </summary>
        public string VybranyKlic { get; private set; }

        private void popup_Shown(object sender, EventArgs e)
        {
            // vybrany radek ciselniku se oznaci
            if (ciselnik.Key == null || ciselnik.KeyField == null)
                return;
            // Keys are compared as text ignoring case, and the first matching row wins.
            foreach (DataGridViewRow r in grid.Rows)
            {
                DataRowView drv = r.DataBoundItem as DataRowView;
                if (drv != null && string.Equals(Convert.ToString(drv.Row[ciselnik.KeyField]), ciselnik.Key, StringComparison.OrdinalIgnoreCase))
                {
                    r.Selected = true;
                    if (r.Cells.Count > 0)
                        grid.CurrentCell = r.Cells[0];
                    break;
                }
            }
        }

        /// <summary>
        /// Vybere radek s indexem v seznamu (poradi zobrazeni) a zavre popup.
        /// </summary>
        public void Vyber(int radek)
        {
            // radek is a display index in the grid and must exist there.
            DataRowView drv = grid.Rows[radek].DataBoundItem as DataRowView;
            if (drv != null)
                VybranyKlic = Convert.ToString(drv.Row[ciselnik.KeyField]);
            Close();
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click reports RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
                Vyber(e.RowIndex);
        }

        private void popup_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with no current row is left unhandled and does not close the popup.
            if (e.KeyCode == Keys.Enter && grid.CurrentRow != null)
            {
                Vyber(grid.CurrentRow.Index);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
                e.Handled = true;
            }
        }

        private void popup_Deactivate(object sender, EventArgs e)
        {
            // Closing is deferred with BeginInvoke so that it runs after the deactivation message
            // finishes. BeginInvoke needs a window handle, which is why the handle check comes
            // first.
            if (!IsDisposed && IsHandleCreated)
                BeginInvoke(new MethodInvoker(zavriPoDeaktivaci));
        }

        private void zavriPoDeaktivaci()
        {
            // A selection may already have closed the form before the deferred call runs, so the
            // state is checked again here.
            if (!IsDisposed && Visible)
                Close();
        }
    }
}
