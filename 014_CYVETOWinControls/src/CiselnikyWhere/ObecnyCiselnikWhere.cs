/*
 * Builds a filter row from an operator combo box and two code-list controls, from and to; the to
 * control and its dash are visible only for between. VratVyrazWhere turns the current selection
 * into a condition, PridejAddParams puts the selected keys into a parameter table, and
 * RozeberVyraz restores the row from a non-Czech condition. nastavViditelnost keeps the fields
 * consistent with the operator, and a change of the operator or of either key raises
 * AfterValueChange.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad WinForms ciselnikem: operator a dva ciselniky (od, do). Podminka se sklada
    /// z hodnot vybranych polozek, jake drzi jeji sloupec (sloupec = UID, nebo SQL sloupec z mapovani
    /// filtru; viz hodnota), cesky vyraz z jejich zobrazovanych hodnot.
    /// </summary>
    public class ObecnyCiselnikWhere : AvUserControl, IWhereAbleControl, ICloneable, IUID
    {
        /// <summary>
        /// The labels are padded to one width, and RozeberVyraz finds an entry by the SQL operator
        /// written in its parentheses.
        /// </summary>
        private static readonly string[] operatory = new string[] {
            "je rovno (=)              ",
            "různé (<>)                ",
            "od - do (between)         ",
            "je prázdný (is null)      ",
            "není prázdný (is not null)" };

        private cmdWhereOperators cmdWhereOperators;
        protected AvCiselnik txtOd;
        protected AvCiselnik txtDo;
        private AvLabel lblOdDo;
        private string sqlColumnMapping;
        /// <summary>
        /// Records whether the from control was enabled when it was passed in; nastavViditelnost
        /// never enables it beyond that. It is read before nastavViditelnost runs, because that
        /// call changes txtOd.Enabled.
        /// </summary>
        private readonly bool povolenOd;

        public event EventHandler AfterValueChange;

        public ObecnyCiselnikWhere(AvCiselnik ciselnikOd, AvCiselnik ciselnikDo)
        {
            this.txtOd = ciselnikOd;
            this.txtDo = ciselnikDo;
            this.povolenOd = ciselnikOd.Enabled;
            this.cmdWhereOperators = new cmdWhereOperators();
            this.lblOdDo = new AvLabel();
            this.SuspendLayout();
            this.cmdWhereOperators.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmdWhereOperators.DropDownWidth = 120;
            this.cmdWhereOperators.Size = new System.Drawing.Size(80, 21);
            this.cmdWhereOperators.TabIndex = 2;
            this.txtOd.Location = new System.Drawing.Point(88, 0);
            this.txtOd.Width = 150;
            this.txtOd.TabIndex = 0;
            this.lblOdDo.Location = new System.Drawing.Point(250, 4);
            this.lblOdDo.Size = new System.Drawing.Size(8, 13);
            this.lblOdDo.Text = "-";
            this.txtDo.Location = new System.Drawing.Point(266, 0);
            this.txtDo.Width = 150;
            this.txtDo.TabIndex = 1;
            this.Controls.AddRange(new Control[] { this.lblOdDo, this.cmdWhereOperators, this.txtDo, this.txtOd });
            this.Size = new System.Drawing.Size(444, 21);
            this.ResumeLayout(false);

            // Handlers are attached after the operators are set, and the final nastavViditelnost
            // applies the field state for the initial selection.
            this.cmdWhereOperators.Operators = operatory;
            this.cmdWhereOperators.SelectedIndexChanged += new EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            this.txtOd.AfterKeyChangeEvent += new KeyChangeEventHandler(this.ciselnik_AfterKeyChangeEvent);
            this.txtDo.AfterKeyChangeEvent += new KeyChangeEventHandler(this.ciselnik_AfterKeyChangeEvent);
            nastavViditelnost();
        }

        /// <summary>
        /// Prvek pro ciselnik daneho typu (dve nove instance); sqlColumnMapping je SQL sloupec,
        /// na ktery se podminka sestavi misto UID.
        /// </summary>
        public ObecnyCiselnikWhere(Type typCiselniku, string sqlColumnMapping)
            : this((AvCiselnik)Activator.CreateInstance(typCiselniku), (AvCiselnik)Activator.CreateInstance(typCiselniku))
        {
            // Assigned only after the chained constructor has run. typCiselniku must be an
            // AvCiselnik type with a public parameterless constructor, or the creation or the cast
            // throws.
            this.sqlColumnMapping = sqlColumnMapping;
        }

        #region IWhereAbleControl

        [DefaultValue(FilterRezim.Detail)]
        public FilterRezim Rezim { get; set; } = FilterRezim.Detail;

        public int TopProSimple { get; set; } = -1;
        public int TabIndexProSimple { get; set; }
        public int TopProDetail { get; set; }
        public int TabIndexProDetail { get; set; }
        public bool ModAddParams { get; set; }
        public string DalsiWhere { get; set; }
        public bool VsechnyVyrazy { get; set; }

        /// <summary>
        /// The condition uses UID when cesky is true or no mapping was given, and sqlColumnMapping
        /// otherwise. For example, with UID kapitola, mapping k.id, operator = and a selected row
        /// whose key is 17 and display is 333, the SQL form is k.id = '17' and the Czech form is
        /// kapitola = 333.
        /// </summary>
        public string VratVyrazWhere(bool cesky)
        {
            string oper = VratVybranyOperator();
            string sloupec = cesky || string.IsNullOrEmpty(sqlColumnMapping) ? UID : sqlColumnMapping;
            if (UID == null || oper == null)
                return null;
            if (oper == "is null" || oper == "is not null")
                return sloupec + " " + oper;
            // An empty from key yields no condition for every remaining operator, including
            // between.
            if (string.IsNullOrEmpty(txtOd.Key))
                return null;
            if (oper == "between")
            {
                // Between with only one end chosen also yields null instead of an open range.
                if (string.IsNullOrEmpty(txtDo.Key))
                    return null;
                return sloupec + " between " + hodnota(txtOd, cesky, sloupec) + " and " + hodnota(txtDo, cesky, sloupec);
            }
            return sloupec + " " + oper + " " + hodnota(txtOd, cesky, sloupec);
        }

        public override string PridejAddParams(ref Hashtable addp, bool cesky)
        {
            return PridejAddParams(ref addp, cesky, false);
        }

        /// <summary>
        /// Prida klice vybranych polozek jako parametry UID_od (a UID_do u between). Pri
        /// jenJednou zustanou parametry pridane uz drive beze zmeny. Vraci cesky vyraz, nebo null.
        /// </summary>
        public string PridejAddParams(ref Hashtable addp, bool cesky, bool jenJednou)
        {
            string oper = VratVybranyOperator();
            // With jenJednou, an existing UID_od entry leaves both entries untouched. Otherwise
            // both are removed first, so a stale UID_do cannot survive and Hashtable.Add does not
            // throw on a duplicate key; addp must not be null.
            if (!(jenJednou && addp.ContainsKey(UID + "_od")))
            {
                addp.Remove(UID + "_od");
                addp.Remove(UID + "_do");
                // The null tests add no parameters, and UID_do is added only for between with both
                // keys chosen.
                if (UID != null && !string.IsNullOrEmpty(txtOd.Key) && oper != "is null" && oper != "is not null")
                {
                    addp.Add(UID + "_od", txtOd.Key);
                    if (oper == "between" && !string.IsNullOrEmpty(txtDo.Key))
                        addp.Add(UID + "_do", txtDo.Key);
                }
            }
            return cesky ? VratVyrazWhere(true) : null;
        }

        /// <summary>
        /// Nastavi prvek z vyrazu, ktery vratil VratVyrazWhere(false).
        /// </summary>
        public void RozeberVyraz(string vyraz)
        {
            // The row is cleared first, so anything the expression does not set stays empty.
            Smaz();
            if (string.IsNullOrEmpty(vyraz))
                return;
            // The column is the text before the first space, and it decides whether values go back
            // as keys or as display codes. An expression without a space makes Substring throw.
            bool klic = jeSloupecKlice(vyraz.Substring(0, vyraz.IndexOf(' ')));
            string zbytek = vyraz.Substring(vyraz.IndexOf(' ') + 1);
            string oper;
            if (zbytek.StartsWith("is not null"))
                oper = "is not null";
            else if (zbytek.StartsWith("is null"))
                oper = "is null";
            else
            {
                // For = and <> the operator is the second token, and the quoted value follows it.
                oper = zbytek.Substring(0, zbytek.IndexOf(' '));
                zbytek = zbytek.Substring(oper.Length + 1);
                if (oper == "between")
                {
                    // Tracing k.id between '5' and '9': the remaining text is '5' and '9', and a
                    // is 2. The first substring is therefore '5', and the one starting at a + 6 is
                    // '9'.
                    int a = zbytek.IndexOf("' and '");
                    nastavHodnotu(txtOd, odQuotuj(zbytek.Substring(0, a + 1)), klic);
                    nastavHodnotu(txtDo, odQuotuj(zbytek.Substring(a + 6)), klic);
                }
                else
                    nastavHodnotu(txtOd, odQuotuj(zbytek), klic);
            }
            // Selecting the matching entry fires SelectedIndexChanged when the index changes,
            // which reapplies visibility and raises AfterValueChange.
            for (int i = 0; i < cmdWhereOperators.Items.Count; i++)
                if (cmdWhereOperators.Items[i].ToString().IndexOf("(" + oper + ")") >= 0)
                    cmdWhereOperators.SelectedIndex = i;
        }

        public void Smaz()
        {
            cmdWhereOperators.SelectedIndex = 0;
            txtOd.Key = null;
            txtDo.Key = null;
            // Called directly, because setting SelectedIndex to 0 raises no change event when 0
            // was already selected.
            nastavViditelnost();
        }

        #endregion

        /// <summary>
        /// Vybrany operator v SQL tvaru ("=", "&lt;&gt;", "between", "is null", "is not null").
        /// </summary>
        public string VratVybranyOperator()
        {
            return cmdWhereOperators.VratOperatorZComboBoxu();
        }

        public void NastavOperatory(string[] PovoleneOperatory, string PrednastavitOperator, string HodnotaKPredvyplneni)
        {
            cmdWhereOperators.NastavOperatory(PovoleneOperatory, PrednastavitOperator, HodnotaKPredvyplneni);
            if (!string.IsNullOrEmpty(HodnotaKPredvyplneni))
                txtOd.Key = HodnotaKPredvyplneni;
            // Called with null arguments to reapply visibility and raise AfterValueChange; if the
            // preselected operator is a null test, this clears the key just filled in.
            cmdWhereOperators_SelectedIndexChanged(null, null);
        }

        public void NastavPovinne(bool jak)
        {
            txtOd.Povinne = jak;
            // The to field is required only if it is visible at the time of this call.
            txtDo.Povinne = jak && txtDo.Visible;
        }

        public object Clone()
        {
            // Only the control type and the mapping carry over; the selected operator and keys are
            // not copied.
            return new ObecnyCiselnikWhere(txtOd.GetType(), sqlColumnMapping);
        }

        /// <summary>
        /// Hodnota do podminky: cesky zobrazeny kod; jinak to, co drzi sloupec podminky: klic (id) vybraneho
        /// radku u sloupce id / ..._id (polozka sestavy), jinak jeho zobrazeny kod (kodKapitola = '333').
        /// </summary>
        private static string hodnota(AvCiselnik ciselnik, bool cesky, string sloupec)
        {
            if (cesky)
                return ciselnik.Display;
            // Single quotes are doubled: display a'b under column kodKapitola becomes 'a''b',
            // while under a key column such as k.id the key is quoted instead.
            return "'" + (jeSloupecKlice(sloupec) ? ciselnik.Key : ciselnik.Display).Replace("'", "''") + "'";
        }

        private static bool jeSloupecKlice(string sloupec)
        {
            // Only the part after the last dot counts, or the whole name when there is no dot. So
            // k.ucet_id and ID are key columns, but kod is not.
            string nazev = sloupec.Substring(sloupec.LastIndexOf('.') + 1);
            return nazev.Equals("id", StringComparison.OrdinalIgnoreCase) || nazev.EndsWith("_id", StringComparison.OrdinalIgnoreCase);
        }

        private static void nastavHodnotu(AvCiselnik ciselnik, string hodnota, bool klic)
        {
            if (klic)
                ciselnik.Key = hodnota;
            else
                ciselnik.Display = hodnota;
        }

        private static string odQuotuj(string hodnota)
        {
            // Drops the first and last characters and undoubles quotes, so 'a''b' becomes a'b;
            // input shorter than two characters throws.
            return hodnota.Substring(1, hodnota.Length - 2).Replace("''", "'");
        }

        private void nastavViditelnost()
        {
            string oper = VratVybranyOperator();
            bool between = oper == "between";
            bool bezHodnoty = oper == "is null" || oper == "is not null";
            txtOd.Enabled = povolenOd && !bezHodnoty;
            lblOdDo.Visible = between;
            txtDo.Visible = between;
            if (bezHodnoty)
            {
                // Both keys are emptied, so switching back from a null test starts with empty
                // fields.
                txtOd.Key = null;
                txtDo.Key = null;
            }
        }

        private void cmdWhereOperators_SelectedIndexChanged(object sender, EventArgs e)
        {
            nastavViditelnost();
            // e is null when called from NastavOperatory, so EventArgs.Empty is passed instead.
            if (AfterValueChange != null)
                AfterValueChange(this, e ?? EventArgs.Empty);
        }

        private void ciselnik_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (AfterValueChange != null)
                AfterValueChange(this, EventArgs.Empty);
        }
    }
}
