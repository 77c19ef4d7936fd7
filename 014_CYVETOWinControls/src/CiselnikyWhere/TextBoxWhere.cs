/*
 * Builds a text filter row from an operator combo box and two text boxes, with the second box
 * shown only for between. VratVyrazWhere writes an SQL condition with quoted values, RozeberVyraz
 * reads that form back, and PridejAddParams fills the UID_od and UID_do parameters and returns a
 * short Czech description. Every change to the operator or to either text goes through
 * zmenaHodnoty, which enables or hides the fields and raises the events. A null UID turns off both
 * outputs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// TextBox pro where filtr textovych hodnot: operator (=, &lt;&gt;, &gt;, &lt;, like, between, is null,
    /// is not null) a hodnota "od" (u between i "do"). Hodnoty jdou do vyrazu v apostrofech, like bez
    /// zastupnych znaku hleda text kdekoli v hodnote.
    /// </summary>
    public class TextBoxWhere : AvUserControl, IWhereAbleControl, IWhereAbleControlPlus, IUID, ICloneable, IHasAvTextBoxButton
    {
        private cmdWhereOperators cmdWhereOperators;
        private AvTextBox txtOd;
        private AvTextBox txtDo;
        private AvLabel lblOdDo;

        public event AfterOperatorChangedDelegate AfterOperatorChanged;
        public event EventHandler AfterValueChange;

        public TextBoxWhere()
        {
            cmdWhereOperators = new cmdWhereOperators();
            txtOd = new AvTextBox();
            txtDo = new AvTextBox();
            lblOdDo = new AvLabel();
            SuspendLayout();
            cmdWhereOperators.DropDownStyle = ComboBoxStyle.DropDownList;
            cmdWhereOperators.DropDownWidth = 120;
            cmdWhereOperators.Size = new System.Drawing.Size(80, 21);
            cmdWhereOperators.TabIndex = 2;
            txtOd.Location = new System.Drawing.Point(88, 0);
            txtOd.Size = new System.Drawing.Size(150, 20);
            txtOd.TabIndex = 0;
            lblOdDo.Location = new System.Drawing.Point(250, 4);
            lblOdDo.Size = new System.Drawing.Size(8, 13);
            lblOdDo.Text = "-";
            txtDo.Location = new System.Drawing.Point(266, 0);
            txtDo.Size = new System.Drawing.Size(150, 20);
            txtDo.TabIndex = 1;
            Controls.AddRange(new Control[] { lblOdDo, cmdWhereOperators, txtDo, txtOd });
            Size = new System.Drawing.Size(444, 21);
            ResumeLayout(false);

            // The operator list is built before the handler is attached, so filling it does not
            // call zmenaHodnoty.
            cmdWhereOperators.SestavComboBox();
            lblOdDo.Visible = false;
            txtDo.Visible = false;
            cmdWhereOperators.SelectedIndexChanged += new EventHandler(zmenaHodnoty);
            txtOd.TextChanged += new EventHandler(zmenaHodnoty);
            txtDo.TextChanged += new EventHandler(zmenaHodnoty);
        }

        /// <summary>
        /// Returns a fresh default row; UID, operator, texts and DefiniceEnum are not copied.
        /// </summary>
        public object Clone()
        {
            return new TextBoxWhere();
        }

        public void NastavPovinne(bool jak)
        {
            // Only the from box is set here; zmenaHodnoty derives the to box's flag on the next
            // change.
            txtOd.Povinne = jak;
        }

        /// <summary>
        /// Omezi nabidku operatoru, predvybere operator a predvyplni hodnotu "od".
        /// </summary>
        public void NastavOperatory(string[] povoleneOperatory, string prednastavitOperator, string hodnotaKPredvyplneni)
        {
            cmdWhereOperators.NastavOperatory(povoleneOperatory, prednastavitOperator, hodnotaKPredvyplneni);
            if (!string.IsNullOrEmpty(hodnotaKPredvyplneni))
                txtOd.Text = hodnotaKPredvyplneni;
            // Called with a null sender, so AfterOperatorChanged is not raised but
            // AfterValueChange is. If the preselected operator is a null test, a prefilled value
            // is emptied again.
            zmenaHodnoty(null, null);
        }

        public void NastavHodnoty(string hodnota1, string hodnota2)
        {
            // null keeps the current text and an empty string clears it; each real change fires
            // TextChanged and so calls zmenaHodnoty.
            if (hodnota1 != null) txtOd.Text = hodnota1;
            if (hodnota2 != null) txtDo.Text = hodnota2;
        }

        private cDefiniceEnum definiceEnum = new cDefiniceEnum();
        public cDefiniceEnum DefiniceEnum
        {
            get { return definiceEnum; }
            set { definiceEnum = value; }
        }

        #region Uid, rezim, umisteni
        [System.ComponentModel.DefaultValue(null)]
        public string UID { get; set; }

        public FilterRezim Rezim { get; set; } = FilterRezim.Detail;
        public int TopProSimple { get; set; } = -1;
        public int TabIndexProSimple { get; set; }
        public int TopProDetail { get; set; }
        public int TabIndexProDetail { get; set; }
        #endregion

        /// <summary>
        /// Parametry procedury UID_od (a u between UID_do); vraci cesky popis podminky, jen kdyz cesky.
        /// </summary>
        public override string PridejAddParams(ref Hashtable addp, bool cesky)
        {
            string vyraz = null;
            string operatorText = cmdWhereOperators.VratOperatorZComboBoxu();
            addp.Remove(UID + "_od");
            addp.Remove(UID + "_do");
            // Parameters are always added for the null tests; for other operators they are added
            // only when from is filled and, for between, to as well.
            if (UID != null && (operatorText == "is null" || operatorText == "is not null"
                || (txtOd.Text.Length > 0 && (operatorText != "between" || txtDo.Text.Length > 0))))
            {
                // For a null test, UID_od gets the emptied text, so its value is an empty string.
                addp.Add(UID + "_od", txtOd.Text);
                // For example, UID nazev, operator = and text abc give nazev_od = abc and the
                // description nazev abc. Between a and k also adds nazev_do = k and gives nazev od
                // a do k.
                vyraz = UID + " " + txtOd.Text;
                if (operatorText == "between")
                {
                    addp.Add(UID + "_do", txtDo.Text);
                    vyraz = UID + " od " + txtOd.Text + " do " + txtDo.Text;
                }
            }
            return cesky ? vyraz : null;
        }

        public override string VratVyrazWhere(bool cesky)
        {
            string operatorText = cmdWhereOperators.VratOperatorZComboBoxu();
            if (UID == null)
                return null;
            if (operatorText == "is null" || operatorText == "is not null")
                return UID + " " + operatorText;
            // A missing from text, or a missing to text for between, gives no condition.
            if (txtOd.Text.Length == 0 || (operatorText == "between" && txtDo.Text.Length == 0))
                return null;
            switch (operatorText)
            {
                case "between":
                    // Between is written as two comparisons, for example nazev >= 'a' AND nazev <=
                    // 'k', which RozeberVyraz recognises.
                    return UID + " >= " + hodnota(txtOd.Text) + " AND " + UID + " <= " + hodnota(txtDo.Text);
                case "like":
                    // Text without % or _ is wrapped as %text%, so ab matches anywhere; a% is kept
                    // as typed.
                    string text = txtOd.Text.IndexOf("%") > -1 || txtOd.Text.IndexOf("_") > -1 ? txtOd.Text : "%" + txtOd.Text + "%";
                    return UID + " like " + hodnota(text);
                default:
                    return UID + " " + operatorText + " " + hodnota(txtOd.Text);
            }
        }

        private static string hodnota(string text)
        {
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Nacte zpet vyraz ve tvaru, ktery pise VratVyrazWhere.
        /// </summary>
        public void RozeberVyraz(string vyraz)
        {
            // vyraz must be non-null and contain a space. The control is not cleared first, so
            // fields the expression does not mention keep their text.
            string zbytek = vyraz.Substring(vyraz.IndexOf(' ') + 1);
            string op;
            if (zbytek.StartsWith("is not null"))
                op = "is not null";
            else if (zbytek.StartsWith("is null"))
                op = "is null";
            else
            {
                int mezera = zbytek.IndexOf(' ');
                op = zbytek.Substring(0, mezera);
                string hodnoty = zbytek.Substring(mezera + 1);
                // Tracing nazev >= 'a' AND nazev <= 'k': op is >=, hodnoty is 'a' AND nazev <=
                // 'k', and the AND index is 2. So from gets 'a', and to gets 'k', the text after
                // <=.
                int and = hodnoty.IndexOf("' AND ");
                // A >= whose quoted value is followed by AND is taken as the between form; any
                // other operator keeps a single value.
                if (op == ">=" && and >= 0)
                {
                    op = "between";
                    txtOd.Text = zpetHodnota(hodnoty.Substring(0, and + 1));
                    txtDo.Text = zpetHodnota(hodnoty.Substring(hodnoty.IndexOf("<= ", and) + 3));
                }
                else
                    txtOd.Text = zpetHodnota(hodnoty);
            }
            // Selecting the entry whose label contains the operator in parentheses calls
            // zmenaHodnoty when the index changes.
            for (int i = 0; i < cmdWhereOperators.Items.Count; i++)
            {
                if (cmdWhereOperators.Items[i].ToString().IndexOf("(" + op + ")") >= 0)
                    cmdWhereOperators.SelectedIndex = i;
            }
        }

        private static string zpetHodnota(string text)
        {
            text = text.Trim();
            // Quotes are stripped only when both ends have one, so 'a''b' becomes a'b; unquoted
            // text is returned trimmed.
            if (text.Length >= 2 && text.StartsWith("'") && text.EndsWith("'"))
                text = text.Substring(1, text.Length - 2).Replace("''", "'");
            return text;
        }

        public void Smaz()
        {
            // Each of these assignments can call zmenaHodnoty, so AfterValueChange may fire more
            // than once.
            cmdWhereOperators.SelectedIndex = 0;
            txtOd.Text = "";
            txtDo.Text = "";
        }

        public void Clean()
        {
            Smaz();
        }

        /// <summary>
        /// Zmena operatoru nebo hodnoty: u between ukaze pole "do", u is null / is not null pole
        /// vyprazdni a zakaze; pak ohlasi AfterOperatorChanged a AfterValueChange.
        /// </summary>
        private void zmenaHodnoty(object sender, EventArgs e)
        {
            string op = cmdWhereOperators.VratOperatorZComboBoxu();
            bool between = op == "between";
            bool bezHodnoty = op == "is null" || op == "is not null";
            // Clearing the texts re-enters this method through TextChanged, and the length check
            // stops the nested call from clearing again.
            if (bezHodnoty && (txtOd.Text.Length > 0 || txtDo.Text.Length > 0))
            {
                txtOd.Text = "";
                txtDo.Text = "";
            }
            txtOd.Enabled = !bezHodnoty;
            lblOdDo.Visible = between;
            txtDo.Visible = between;
            // The to box is required only for between, and only when the from box is required.
            txtDo.Povinne = between && txtOd.Povinne;
            // Only a change in the combo box itself reports an operator change, passing whether a
            // value is needed and whether the operator is between.
            if (sender == cmdWhereOperators && AfterOperatorChanged != null)
                AfterOperatorChanged(this, !bezHodnoty, between);
            // e is passed through as is, and it is null when called from NastavOperatory.
            if (AfterValueChange != null)
                AfterValueChange(this, e);
        }
    }
}
