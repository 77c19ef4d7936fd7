/*
 * Shows the codelist rows as a tree linked by an id column and a parent-id column, and lets the
 * user pick a row that is allowed to be selected. The constructor loads node images, builds the
 * tree in sestavStrom and preselects the node of the current Key; AddTreeViewButtonParams supply
 * the columns, title, width, filtering and expansion settings. Double-click and Enter both pass
 * the node to vyber, which checks LzeVybrat, stores the id in VybranyKlic and closes the form.
 * Escape or losing activation closes it without a choice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Vyber radku ciselniku ze stromu (AvCiselnik.AddTreeViewButton): uzly podle rodice, vyber
    /// dvojklikem nebo Enterem jen u radku, ktere vybrat lze.
    /// </summary>
    public class AvCiselnikTreePopup : Form
    {
        private readonly AvCiselnik ciselnik;
        private readonly AvCiselnik.AddTreeViewButtonParams parametry;
        private readonly TreeView tree;

        public AvCiselnikTreePopup(AvCiselnik ciselnik, DataView data, AvCiselnik.AddTreeViewButtonParams parametry)
        {
            this.ciselnik = ciselnik;
            this.parametry = parametry;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            // NadpisNadForm takes precedence over Caption. A Width that is not positive gives 300
            // pixels, and the height is fixed at 350.
            Text = parametry.NadpisNadForm ?? parametry.Caption;
            ClientSize = new Size(parametry.Width > 0 ? parametry.Width : 300, 350);

            tree = new TreeView();
            tree.Dock = DockStyle.Fill;
            // With HideSelection off, the preselected node stays highlighted even while the tree
            // does not have focus.
            tree.HideSelection = false;
            tree.ImageList = nactiObrazky(parametry.Pictures);
            Controls.Add(tree);
            sestavStrom(data);

            tree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(tree_NodeMouseDoubleClick);
            KeyDown += new KeyEventHandler(popup_KeyDown);
            Deactivate += new EventHandler(popup_Deactivate);
        }

        /// <summary>
        /// Klic vybraneho radku; null, kdyz se strom zavrel bez vyberu.
        /// </summary>
        public string VybranyKlic { get; private set; }

        private static ImageList nactiObrazky(string[] obrazky)
        {
            // A null ImageList makes nastavObrazek skip all image indexes.
            if (obrazky == null || obrazky.Length == 0)
                return null;
            ImageList seznam = new ImageList();
            foreach (string obrazek in obrazky)
            {
                // The picture path is appended directly to the application path, and backslashes
                // are turned into the platform separator.
                string soubor = Enviroment.GetAppPath() + obrazek.Replace('\\', Path.DirectorySeparatorChar);
                Image img = null;
                if (File.Exists(soubor))
                {
                    try
                    {
                        // Each file is read as an icon. Missing or unreadable files become a blank
                        // 16x16 bitmap, so list positions still match the image indexes stored in
                        // the data.
                        img = new Icon(soubor).ToBitmap();
                    }
                    catch (Exception)
                    {
                        img = null;
                    }
                }
                seznam.Images.Add(img ?? new Bitmap(16, 16));
            }
            return seznam;
        }

        private string sloupec(string nazev, string nahradni)
        {
            // A null or empty parameter column falls back to the codelist's own field.
            return string.IsNullOrEmpty(nazev) ? nahradni : nazev;
        }

        /// <summary>
        /// Uzly z radku (s UseRowFilter jen vyhovujici filtru a jejich predkove); radek bez
        /// nalezeneho rodice je korenem.
        /// </summary>
        private void sestavStrom(DataView data)
        {
            DataTable tabulka = data.Table;
            string colId = sloupec(parametry.Column_id, ciselnik.KeyField);
            string colText = sloupec(parametry.Column_text, ciselnik.DisplayField);
            string colParent = parametry.Column_parent_id;

            // Ids are keyed as text ignoring case; when two rows share an id, the later row wins.
            Dictionary<string, DataRow> radky = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in tabulka.Rows)
                radky[Convert.ToString(r[colId])] = r;

            List<DataRow> zobrazit = new List<DataRow>();
            HashSet<string> pridane = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // With UseRowFilter, only rows visible through the view serve as starting points.
            // Otherwise every row of the table is used, including rows the view filters out.
            IEnumerable<DataRow> zaklad = parametry.UseRowFilter ? vyhovujici(data) : radky.Values;
            foreach (DataRow r in zaklad)
            {
                DataRow aktualni = r;
                // predkove se pridaji, aby strom zustal spojity
                while (aktualni != null && pridane.Add(Convert.ToString(aktualni[colId])))
                {
                    zobrazit.Add(aktualni);
                    DataRow rodic = null;
                    // A missing parent column, a DBNull value or an unknown parent id leaves rodic
                    // null, which ends the climb.
                    if (colParent != null && tabulka.Columns.Contains(colParent) && aktualni[colParent] != DBNull.Value)
                        radky.TryGetValue(Convert.ToString(aktualni[colParent]), out rodic);
                    aktualni = rodic;
                }
            }

            // All nodes are created first so that a child can attach to its parent whatever the
            // row order.
            Dictionary<string, TreeNode> uzly = new Dictionary<string, TreeNode>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in zobrazit)
            {
                TreeNode uzel = new TreeNode(Convert.ToString(r[colText]));
                uzel.Tag = r;
                nastavObrazek(uzel, r);
                uzly[Convert.ToString(r[colId])] = uzel;
            }
            foreach (DataRow r in zobrazit)
            {
                TreeNode uzel = uzly[Convert.ToString(r[colId])];
                TreeNode rodic = null;
                if (colParent != null && tabulka.Columns.Contains(colParent) && r[colParent] != DBNull.Value)
                    uzly.TryGetValue(Convert.ToString(r[colParent]), out rodic);
                // A row that names itself as its parent becomes a root instead of being added
                // under itself.
                if (rodic != null && rodic != uzel)
                    rodic.Nodes.Add(uzel);
                else
                    tree.Nodes.Add(uzel);
            }
            if (parametry.ExpandAllAfterRead)
                tree.ExpandAll();
            TreeNode vybrany;
            // The Key is looked up only among displayed nodes, so a row that was filtered out is
            // not preselected.
            if (ciselnik.Key != null && uzly.TryGetValue(ciselnik.Key, out vybrany))
            {
                tree.SelectedNode = vybrany;
                if (parametry.ExpandSelectedAfterRead)
                    vybrany.EnsureVisible();
            }
        }

        private static IEnumerable<DataRow> vyhovujici(DataView data)
        {
            // Rows come in the view's sort order and pass its filter.
            foreach (DataRowView drv in data)
                yield return drv.Row;
        }

        private void nastavObrazek(TreeNode uzel, DataRow r)
        {
            if (tree.ImageList == null)
                return;
            // Only valid indexes are applied; otherwise the node keeps the tree's default image.
            int index = indexObrazku(r, parametry.Column_imageIndexField);
            if (index >= 0)
                uzel.ImageIndex = index;
            int vybrany = indexObrazku(r, parametry.Column_selectedImageIndexField);
            if (vybrany >= 0)
                uzel.SelectedImageIndex = vybrany;
        }

        private int indexObrazku(DataRow r, string nazev)
        {
            if (string.IsNullOrEmpty(nazev) || !r.Table.Columns.Contains(nazev) || r[nazev] == DBNull.Value)
                return -1;
            int index;
            // Text that is not a number, or an index outside the list, gives -1. For example, with
            // 3 pictures the value "3" gives -1.
            if (!int.TryParse(Convert.ToString(r[nazev]), out index) || index < 0 || index >= tree.ImageList.Images.Count)
                return -1;
            return index;
        }

        /// <summary>
        /// Radek lze vybrat, pokud sloupec Column_isSelectAllowed chybi, je prazdny nebo je pravda.
        /// </summary>
        public bool LzeVybrat(DataRow r)
        {
            string col = parametry.Column_isSelectAllowed;
            if (string.IsNullOrEmpty(col) || !r.Table.Columns.Contains(col) || r[col] == DBNull.Value)
                return true;
            // Values that are not null go through Convert.ToBoolean, so a numeric 0 is false and
            // any other number is true.
            return Convert.ToBoolean(r[col]);
        }

        private void vyber(TreeNode uzel)
        {
            DataRow r = uzel == null ? null : uzel.Tag as DataRow;
            // A node without a DataRow tag, or a row that may not be selected, does nothing, and
            // the popup stays open.
            if (r == null || !LzeVybrat(r))
                return;
            // Uses the same id column that the tree was built with.
            VybranyKlic = Convert.ToString(r[sloupec(parametry.Column_id, ciselnik.KeyField)]);
            Close();
        }

        private void tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            vyber(e.Node);
        }

        private void popup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter is always marked handled, even when no node is selected or the node may
                // not be selected.
                vyber(tree.SelectedNode);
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
            // BeginInvoke needs a handle, and the close is deferred until the deactivation message
            // has finished.
            if (!IsDisposed && IsHandleCreated)
                BeginInvoke(new MethodInvoker(zavriPoDeaktivaci));
        }

        private void zavriPoDeaktivaci()
        {
            // Selection or Escape may already have closed the form before this deferred call runs.
            if (!IsDisposed && Visible)
                Close();
        }
    }
}
