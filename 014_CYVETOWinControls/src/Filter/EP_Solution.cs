/*
 * Edits and stores an expert filter as an ordered list of conditions: display text, database
 * expression, column name, and the operator joining each condition to the one before it. The
 * conditions live in a DataTable whose "index" column mirrors row position. Every method that
 * changes the table ends by calling Renderuj, which rebuilds the ListView from scratch, so
 * ListView item positions always match table rows. VratWhere and VratVyrazZeStringu join rows into
 * parenthesised clauses. SaveToString and LoadFromString round-trip the list through a delimited
 * string that starts with Prefix.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Expertni podminka filtru: seznam podminek (cesky text, vyraz pro DB, sloupec, logicky operator
    /// pred podminkou), ktere se spojuji do jednoho vyrazu. Ulozeny tvar zacina "EXPWHERE".
    /// </summary>
    public class EP_Solution : UserControl
    {
        public const string Prefix = "EXPWHERE";
        /// <summary>
        /// Loading splits on these separators with no escaping, so no stored field may contain
        /// either separator string.
        /// </summary>
        private const string OddelovacPoli = "|#|";
        private const string OddelovacPodminek = "|##|";

        /// <summary>
        /// The table is created by the field initializer, so it exists before the constructor
        /// builds the controls.
        /// </summary>
        private DataTable podminky = vytvorTabulku();
        private EPSLook appearance = EPSLook.SystemClasic;
        /// <summary>
        /// Set by OnSizeChanged and cleared only by Renderuj; it reports whether a resize happened
        /// since the last redraw.
        /// </summary>
        private bool bylaZmenaVelikosti;
        private Panel pnlObal;
        private EPSPanel pnlPodminky;
        private ListView lvPodminky;

        public EP_Solution()
        {
            pnlObal = new Panel();
            pnlPodminky = new EPSPanel();
            lvPodminky = new ListView();

            lvPodminky.Dock = DockStyle.Fill;
            lvPodminky.View = View.Details;
            lvPodminky.FullRowSelect = true;
            lvPodminky.HideSelection = false;
            lvPodminky.CheckBoxes = true;
            lvPodminky.Columns.Add("Operátor", 80);
            lvPodminky.Columns.Add("Podmínka", 500);

            pnlPodminky.Dock = DockStyle.Fill;
            pnlPodminky.Controls.Add(lvPodminky);
            pnlObal.Dock = DockStyle.Fill;
            pnlObal.Controls.Add(pnlPodminky);
            Controls.Add(pnlObal);
        }

        private static DataTable vytvorTabulku()
        {
            DataTable dt = new DataTable("podminky");
            dt.Columns.Add("index", typeof(int));
            dt.Columns.Add("text", typeof(string));
            dt.Columns.Add("db", typeof(string));
            dt.Columns.Add("col", typeof(string));
            dt.Columns.Add("operator", typeof(string));
            return dt;
        }

        public EPSLook Appearance
        {
            get { return appearance; }
            set { appearance = value; Renderuj(); }
        }

        /// <summary>
        /// Po zmene velikosti se ma seznam znovu vykreslit (EPSPanel vola Renderuj).
        /// </summary>
        public bool BylaZmenaVelikosti
        {
            get { return bylaZmenaVelikosti; }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            bylaZmenaVelikosti = true;
        }

        /// <summary>
        /// Prida podminku na konec; prazdny operator znamena " and ".
        /// </summary>
        public void InsertNextCondition(string text, string db, string col, string logOperator)
        {
            // The new index equals the current row count, so indexes stay 0..n-1 as long as
            // removals renumber afterwards.
            podminky.Rows.Add(podminky.Rows.Count, text, db, col, logOperator);
            Renderuj();
        }

        /// <summary>
        /// Prepise podminku s danym indexem.
        /// </summary>
        public void EditCondition(string text, string db, string col, string logOperator, byte index)
        {
            // Rows are matched by the stored index, not by position. If no row matches, nothing
            // changes but the list is still redrawn. The byte parameter limits editable indexes to
            // 0..255.
            foreach (DataRow dr in podminky.Rows)
            {
                if (Convert.ToInt32(dr["index"]) == index)
                {
                    dr["text"] = text;
                    dr["db"] = db;
                    dr["col"] = col;
                    dr["operator"] = logOperator;
                }
            }
            Renderuj();
        }

        /// <summary>
        /// Radky zaskrtnutych (jinak oznacenych) podminek.
        /// </summary>
        public DataRow[] VratOznacenePodminky()
        {
            // Checked items take precedence. Only when none are checked are the selected items
            // used instead, and with neither the result is an empty array. item.Index maps
            // straight to a table row because Renderuj adds items in row order.
            ListView.CheckedListViewItemCollection zaskrtnute = lvPodminky.CheckedItems;
            int pocet = zaskrtnute.Count > 0 ? zaskrtnute.Count : lvPodminky.SelectedItems.Count;
            DataRow[] radky = new DataRow[pocet];
            for (int i = 0; i < pocet; i++)
            {
                ListViewItem item = zaskrtnute.Count > 0 ? zaskrtnute[i] : lvPodminky.SelectedItems[i];
                radky[i] = podminky.Rows[item.Index];
            }
            return radky;
        }

        /// <summary>
        /// Odebere oznacene podminky a precisluje zbyvajici.
        /// </summary>
        public void PerformDropOperation()
        {
            // The rows are collected before any removal so the ListView item indexes still match.
            // Renumbering afterwards closes the gaps: rows 0,1,2 with row 1 dropped become 0,1.
            foreach (DataRow dr in VratOznacenePodminky())
                podminky.Rows.Remove(dr);
            for (int i = 0; i < podminky.Rows.Count; i++)
                podminky.Rows[i]["index"] = i;
            Renderuj();
        }

        public void Clean()
        {
            podminky.Rows.Clear();
            Renderuj();
        }

        /// <summary>
        /// Vyraz nad vsemi podminkami: pro DB (cesky = false) z vyrazu "db", jinak z ceskych textu.
        /// </summary>
        public string VratWhere(bool cesky)
        {
            return sestavWhere(podminky, cesky);
        }

        /// <summary>
        /// Vyraz pro DB z ulozeneho tvaru (nemeni podminky tohoto prvku).
        /// </summary>
        public string VratVyrazZeStringu(string ulozeno)
        {
            // A fresh table is parsed into, so this control's own conditions and list stay
            // untouched.
            DataTable dt = vytvorTabulku();
            nactiDoTabulky(ulozeno, dt);
            return sestavWhere(dt, false);
        }

        /// <summary>
        /// Podminka je platna, kdyz existuje aspon jedna a kazda ma vyraz pro DB.
        /// </summary>
        public bool ValidujWhere()
        {
            // An empty list is invalid, and so is any row whose db value is null, empty or DBNull,
            // because the "as string" cast yields null for DBNull.
            if (podminky.Rows.Count == 0)
                return false;
            foreach (DataRow dr in podminky.Rows)
                if (string.IsNullOrEmpty(dr["db"] as string))
                    return false;
            return true;
        }

        public string SaveToString()
        {
            // The format is Prefix, then text, db, col and operator joined by the field separator,
            // with conditions joined by the condition separator. Example: two rows give "EXPWHERE"
            // + "t1|#|d1|#|c1|#|op1" + "|##|" + "t2|#|d2|#|c2|#|op2". An empty list saves as just
            // "EXPWHERE". The first row's operator is stored even though joining never uses it.
            StringBuilder sb = new StringBuilder(Prefix);
            for (int i = 0; i < podminky.Rows.Count; i++)
            {
                DataRow dr = podminky.Rows[i];
                if (i > 0) sb.Append(OddelovacPodminek);
                sb.Append(dr["text"]).Append(OddelovacPoli).Append(dr["db"]).Append(OddelovacPoli)
                  .Append(dr["col"]).Append(OddelovacPoli).Append(dr["operator"]);
            }
            return sb.ToString();
        }

        public void LoadFromString(string ulozeno)
        {
            // Clearing first means a null or unrecognised string leaves the control with no
            // conditions rather than keeping the old ones.
            podminky.Rows.Clear();
            nactiDoTabulky(ulozeno, podminky);
            Renderuj();
        }

        /// <summary>
        /// Znovu naplni seznam podle podminek a vzhledu.
        /// </summary>
        public void Renderuj()
        {
            // BeginUpdate and EndUpdate hold repainting until all items and colours are in place.
            bylaZmenaVelikosti = false;
            lvPodminky.BeginUpdate();
            lvPodminky.Items.Clear();
            foreach (DataRow dr in podminky.Rows)
            {
                // The first condition shows no operator because nothing precedes it.
                string op = Convert.ToInt32(dr["index"]) == 0 ? "" : ceskyOperator(dr["operator"] as string);
                lvPodminky.Items.Add(new ListViewItem(new string[] { op, dr["text"].ToString() }));
            }
            // DarkBlueWorld gets fixed dark colours and NewLine gets grid lines. Every other look
            // falls back to system window colours without grid lines.
            if (appearance == EPSLook.DarkBlueWorld)
            {
                lvPodminky.BackColor = Color.MidnightBlue;
                lvPodminky.ForeColor = Color.White;
            }
            else
            {
                lvPodminky.BackColor = SystemColors.Window;
                lvPodminky.ForeColor = SystemColors.WindowText;
            }
            lvPodminky.GridLines = appearance == EPSLook.NewLine;
            lvPodminky.EndUpdate();
        }

        private static void nactiDoTabulky(string ulozeno, DataTable dt)
        {
            // A null string, a missing prefix, or a bare prefix adds nothing. Parts with fewer
            // than four fields are skipped, and extra fields are ignored. Indexes come from the
            // target table's row count, so loaded rows number from its current size.
            if (ulozeno == null || !ulozeno.StartsWith(Prefix) || ulozeno.Length == Prefix.Length)
                return;
            string[] radky = ulozeno.Substring(Prefix.Length).Split(new string[] { OddelovacPodminek }, StringSplitOptions.None);
            foreach (string radek in radky)
            {
                string[] pole = radek.Split(new string[] { OddelovacPoli }, StringSplitOptions.None);
                if (pole.Length < 4)
                    continue;
                dt.Rows.Add(dt.Rows.Count, pole[0], pole[1], pole[2], pole[3]);
            }
        }

        private static string sestavWhere(DataTable dt, bool cesky)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                // An operator is written only between clauses, so the first row's operator is
                // never used. The Czech form pads the translated word with spaces. The DB form
                // appends the stored operator verbatim and uses " and " when it is empty. Example:
                // rows ("a=1", "") and ("b=2", " or ") give "(a=1) or (b=2)".
                if (sb.Length > 0)
                {
                    string op = dr["operator"] as string;
                    if (cesky) sb.Append(" ").Append(ceskyOperator(op)).Append(" ");
                    else sb.Append(string.IsNullOrEmpty(op) ? " and " : op);
                }
                sb.Append("(").Append(cesky ? dr["text"] : dr["db"]).Append(")");
            }
            return sb.ToString();
        }

        private static string ceskyOperator(string op)
        {
            // Only "or", compared after trimming and lowercasing, becomes "nebo". Anything else,
            // including null or an empty string, reads as "a zároveň".
            return op != null && op.Trim().ToLower() == "or" ? "nebo" : "a zároveň";
        }
    }
}
