/*
 * Each public overload only prepares the detail control, and ukaz then builds the form around it.
 * The detail control can be a read-only multiline text box, a panel with a grid and optional text
 * above it, or a control passed in by the caller. ukaz traces the short message, then lays out a
 * top label, the detail filling the middle, and a bottom bar with OK. Modal forms are disposed
 * after closing.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Okno s informaci pro uzivatele: kratka zprava nahore, pod ni podrobny text, tabulka nebo
    /// predany prvek; tlacitko OK. Modalne nebo nemodalne.
    /// </summary>
    public static class InfoWindows
    {
        public static void UserInfo(string shortInfoMessage, string detailInfoMessage, DBGuid sessionId, bool modalni)
        {
            // The detail text fills the area at default height.
            ukaz(shortInfoMessage, detailTextBox(detailInfoMessage, -1), sessionId, modalni);
        }

        public static void UserInfo(string shortInfoMessage, string detailInfoMessage, string textProOdeslani, DataTable table, Hashtable htColumnNames, int vyskaTextu, DBGuid sessionId, bool modalni)
        {
            UserInfo(shortInfoMessage, detailInfoMessage, textProOdeslani, table, htColumnNames, vyskaTextu, -1, sessionId, modalni);
        }

        /// <summary>
        /// Podrobny text (vyska vyskaTextu, -1 = vychozi) nad tabulkou; htColumnNames prevadi jmena
        /// sloupcu na nadpisy (sloupce, ktere v nem nejsou, se nezobrazi, je-li zadan); sirkaSloupcu
        /// je sirka sloupcu tabulky (-1 = podle obsahu). textProOdeslani doplni podrobny text, kdyz chybi.
        /// </summary>
        public static void UserInfo(string shortInfoMessage, string detailInfoMessage, string textProOdeslani, DataTable table, Hashtable htColumnNames, int vyskaTextu, int sirkaSloupcu, DBGuid sessionId, bool modalni)
        {
            // The panel holds the grid, the text or both; if the table is null and there is no
            // text, it stays empty.
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            if (table != null)
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.RowHeadersVisible = false;
                // A negative width lets columns size to their contents; otherwise auto-sizing is
                // off so the fixed width set below is kept.
                grid.AutoSizeColumnsMode = sirkaSloupcu < 0 ? DataGridViewAutoSizeColumnsMode.AllCells : DataGridViewAutoSizeColumnsMode.None;
                // Column setup waits for DataBindingComplete because the grid generates its
                // columns from the table only when binding completes.
                grid.DataBindingComplete += delegate
                {
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (htColumnNames != null)
                        {
                            // When a name table is given, a column missing from it is hidden; e.g.
                            // keys polozka and popis show just those two columns with their mapped
                            // headers.
                            col.Visible = htColumnNames.ContainsKey(col.Name);
                            if (col.Visible)
                                col.HeaderText = Convert.ToString(htColumnNames[col.Name]);
                        }
                        if (sirkaSloupcu >= 0)
                            col.Width = sirkaSloupcu;
                    }
                };
                // The handler is attached before DataSource is set so it is in place for the
                // binding.
                grid.DataSource = table;
                panel.Controls.Add(grid);
            }
            // textProOdeslani is used only when detailInfoMessage is null or empty.
            string detail = string.IsNullOrEmpty(detailInfoMessage) ? textProOdeslani : detailInfoMessage;
            if (!string.IsNullOrEmpty(detail))
            {
                TextBox txt = detailTextBox(detail, vyskaTextu);
                // With a grid, the text box docks at the top at its own height; without one, it
                // fills the panel.
                txt.Dock = table != null ? DockStyle.Top : DockStyle.Fill;
                panel.Controls.Add(txt);
            }
            ukaz(shortInfoMessage, panel, sessionId, modalni);
        }

        public static void UserInfo(string shortInfoMessage, string textProOdeslani, Control controlDoDetailu, DBGuid sessionId, bool modalni)
        {
            // A caller's control is used as is; otherwise a text box with textProOdeslani is
            // built.
            Control detail = controlDoDetailu ?? detailTextBox(textProOdeslani, -1);
            // Even a caller's own control is forced to fill the middle area.
            detail.Dock = DockStyle.Fill;
            ukaz(shortInfoMessage, detail, sessionId, modalni);
        }

        private static TextBox detailTextBox(string text, int vyskaTextu)
        {
            TextBox txt = new TextBox();
            txt.Multiline = true;
            txt.ReadOnly = true;
            txt.ScrollBars = ScrollBars.Both;
            // Both \r\n and lone \n become Environment.NewLine so the multiline box shows the
            // breaks; null gives an empty box.
            txt.Text = (text ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txt.Dock = DockStyle.Fill;
            // A height of zero or less keeps the default, and the height only has an effect when
            // the box is docked at the top.
            if (vyskaTextu > 0)
                txt.Height = vyskaTextu;
            return txt;
        }

        private static void ukaz(string shortInfoMessage, Control detail, DBGuid sessionId, bool modalni)
        {
            // The short message is traced at Info level before the form is built, so it is logged
            // even if showing the form fails.
            CYVETO.Sys.AvTrace.WriteToTrace("Info: " + shortInfoMessage, null, CYVETO.Sys.AvTrace.TraceType.Info, Convert.ToString(sessionId));

            Form form = new Form();
            form.Text = "Informace";
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Size = new Size(560, 380);
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;

            Label lbl = new Label();
            lbl.Text = shortInfoMessage;
            lbl.Dock = DockStyle.Top;
            lbl.AutoSize = false;
            lbl.Height = 48;
            lbl.Padding = new Padding(8);

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            Panel dole = new Panel();
            dole.Dock = DockStyle.Bottom;
            dole.Height = 36;
            ok.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            // The position comes from the panel's initial width, and the right anchor then keeps
            // the button at the right edge as the docked panel is resized.
            ok.Location = new Point(dole.Width - ok.Width - 8, 6);
            dole.Controls.Add(ok);
            // Click closes the form, and the DialogResult makes ShowDialog return OK; as
            // AcceptButton, the button also responds to Enter.
            ok.Click += delegate { form.Close(); };
            form.AcceptButton = ok;

            // Add order drives docking: WinForms docks the last-added controls first, so the
            // bottom bar and the top label take their space and the Fill detail gets what remains.
            form.Controls.Add(detail);
            form.Controls.Add(lbl);
            form.Controls.Add(dole);
            if (modalni)
            {
                form.ShowDialog();
                form.Dispose();
            }
            else
                form.Show();
        }
    }
}
