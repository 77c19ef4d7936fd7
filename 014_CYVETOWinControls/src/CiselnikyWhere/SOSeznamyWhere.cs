/*
 * A filter control with an operator combo box and a value drop-down whose items come from a list
 * object; it turns the chosen pair into a where fragment and can read one back. VratVyrazWhere
 * builds the fragment from UID, the selected operator and txtOd.Kod. RozeberVyraz does the
 * reverse, setting Kod and selecting the combo item whose text holds the operator in parentheses.
 * A change in either the combo or the value box goes through
 * cmdWhereOperators_SelectedIndexChanged, which enables or disables the value box and raises
 * AfterValueChange.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.CiselnikyWhere {
    public class SOSeznamyWhere : AvUserControl, IWhereAbleControl, ICloneable, IUID {

        private cmdWhereOperators cmdWhereOperators;
        private DropDownComboBox txtOd;

        #region Variables
        [DefaultValue(FilterRezim.Simple)]
        private FilterRezim rezim = FilterRezim.Simple;
        /// <summary>
        /// Starts at -1 until a container assigns a simple-mode position.
        /// </summary>
        private int topProSimple = -1;
        /// <summary>
        /// Kept only so Clone can build a new control over the same list; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private object Seznam = null;
        #endregion

        #region Properties

        /// <summary>
        /// Určuje jestli se Where Control nachází v detail nebo simple okně.
        /// </summary>
        public FilterRezim Rezim {
            get { return rezim; }
            set { rezim = value; }
        }

        /// <summary>
        /// Vlastnost určuje pozici controlu v where control containeru pro simple reim
        /// </summary>
        public int TopProSimple {
            get { return topProSimple; }
            set { topProSimple = value; }
        }

        private int tabIndexProSimple;
        public int TabIndexProSimple {
            get { return tabIndexProSimple; }
            set { tabIndexProSimple = value; }
        }

        private int topProDetail;
        public int TopProDetail {
            get { return topProDetail; }
            set { topProDetail = value; }
        }

        private int tabIndexProDetail;
        public int TabIndexProDetail {
            get { return tabIndexProDetail; }
            set { tabIndexProDetail = value; }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Způosb klonování where controlu 
        /// </summary>
        /// <returns></returns>
        public object Clone() {
            // The clone shares the Seznam reference but starts fresh: operator, value and UID are
            // not carried over.
            if (Seznam != null)
                return new SOSeznamyWhere(Seznam);
            else
                return new SOSeznamyWhere();
        }
        #endregion

        private System.ComponentModel.Container components = null;

        #region Konstruktory

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SOSeznamyWhere() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Nastavíme výrazy pro cmbOperatory
            string[] pl = new string[5] { "je rovno (=)              ",
                                            "různé (<>)                ",
                                            "výčet (in)                ", 
                                            "je prázdný (is null)      ",
                                            "není prázdný (is not null)" };

            // Each label ends with the operator in parentheses, which RozeberVyraz searches for
            // when it selects an item.
            cmdWhereOperators.Operators = pl;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Seznam">Seznam položek, ze kterých se vybírá hodnota</param>
        public SOSeznamyWhere(object Seznam) {
            // Checked before InitializeComponent, so a null list fails before any child control is
            // created.
            if (Seznam == null) throw new Exception("Object reference not set to an instance of an object");

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.Seznam = Seznam;

            //Nastavíme výrazy pro cmbOperatory
            string[] pl = new string[5] { "je rovno (=)              ",
                                            "různé (<>)                ",
                                            "výčet (in)                ", 
                                            "je prázdný (is null)      ",
                                            "není prázdný (is not null)" };

            cmdWhereOperators.Operators = pl;

            // EmptyValue is set through the type name, so it is shared by every DropDownComboBox,
            // and VratVyrazWhere treats a Kod equal to it as no value.
            DropDownComboBox.EmptyValue = " ";
            txtOd.PovolitPrazdne = true;

            // Any Seznam other than a DropDownSeznam makes this cast throw InvalidCastException.
            txtOd.DDItems = (CYVETO.WinControls.Custom.DropDownSeznam)Seznam;
        }

        #endregion

        #region "zavedeni udalosti"

        public event System.EventHandler AfterValueChange;    // udalost signalizuje, že se změnila hodnota v ZO na formuláři

        #endregion

        #region IUID Members

        private string uid = null;
        /// <summary>
        /// Nastavuje UID where controlu
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        public string UID {
            get { return uid; }
            set { uid = value; }
        }

        #endregion

        #region metody IWhereAbleControl

        /// <summary>
        /// Vrací where výraz z controlu cmdWhereOperators a txtOd v podobě jApplico_type = '11'
        /// </summary>
        /// <returns></returns>
        public string VratVyrazWhere(bool cesky) {
            string nazev = null;
            string op = cmdWhereOperators.VratOperatorZComboBoxu();
            // By operator precedence, a fragment is built when UID is set and Kod is neither null
            // nor EmptyValue, or whenever the operator is a null test; otherwise the method
            // returns null.
            if (UID != null && txtOd.Kod != null && txtOd.Kod != DropDownComboBox.EmptyValue && (op != "is null" || op != "is not null") || (op == "is null" || op == "is not null")) {
                //jApplico_type = '11'
                nazev = UID;

                // The null-test operators take no value. Every other operator appends the quoted
                // Kod with single quotes doubled, in parentheses for "in". For example, UID "typ",
                // operator "=" and Kod "O'N" give "typ = 'O''N'".
                switch (op) {
                    case "is null":
                        nazev += " " + op;
                        break;
                    case "is not null":
                        nazev += " " + op;
                        break;
                    case "in":
                        nazev += " " + op;
                        nazev += " ('" + txtOd.Kod.Replace("'", "''") + "')";
                        break;
                    default:
                        nazev += " " + op;
                        nazev += " '" + txtOd.Kod.Replace("'", "''") + "'";
                        break;
                }
            }
            return nazev;
        }

        #endregion
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cmdWhereOperators = new cmdWhereOperators();
            this.txtOd = new DropDownComboBox();
            this.SuspendLayout();
            // 
            // cmdWhereOperators
            // 
            this.cmdWhereOperators.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdWhereOperators.DropDownWidth = 120;
            this.cmdWhereOperators.Name = "cmdWhereOperators";
            this.cmdWhereOperators.Size = new System.Drawing.Size(80, 21);
            this.cmdWhereOperators.TabIndex = 2;
            this.cmdWhereOperators.SelectedIndexChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            // 
            // txtOd
            // 
            this.txtOd.Location = new System.Drawing.Point(88, 0);
            this.txtOd.Name = "txtOd";
            this.txtOd.Size = new System.Drawing.Size(228, 20);
            this.txtOd.TabIndex = 0;
            this.txtOd.ValueChanged += new System.EventHandler(this.txtOd_ValueChanged);
            // 
            // SOSeznamyWhere
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtOd, this.cmdWhereOperators });
            this.Name = "SOSeznamyWhere";
            this.Size = new System.Drawing.Size(344, 21);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Runs on the user's operator choice and also on every value change through
        /// txtOd_ValueChanged.
        /// </summary>
        private void cmdWhereOperators_SelectedIndexChanged(object sender, System.EventArgs e) {
            string op = cmdWhereOperators.VratOperatorZComboBoxu();
            // The null tests take no value, so the box is disabled and its Kod cleared, which
            // keeps a stale value out of later fragments.
            if (op == "is null" || op == "is not null") {
                txtOd.Enabled = false;
                txtOd.Kod = null;
            }
            else
                txtOd.Enabled = true;

            // Raised after the enable state is updated, so listeners see the box in its final
            // state.
            if (AfterValueChange != null)
                AfterValueChange(this, e);
        }

        /// <summary>
        /// Rozebere where výraz a zaplní jím controly
        /// </summary>
        /// <param name="vyraz"></param>
        public void RozeberVyraz(string vyraz) {
            // The expression must be "name operator value" with at least two spaces; if the second
            // space is missing, druhaMezera is -1 and Substring throws. For "typ = 'A'" the spaces
            // are at 3 and 5, giving op "=" and vl "'A'".
            int prvniMezera = vyraz.IndexOf(" ", 1);
            int druhaMezera = vyraz.IndexOf(" ", prvniMezera + 1);
            string op = vyraz.Substring(prvniMezera + 1, druhaMezera - prvniMezera - 1);
            string vl = vyraz.Substring(druhaMezera + 1);
            // For "typ in ('A')" the parentheses are stripped, leaving "'A'" before the quotes are
            // removed.
            if (op == "in" && vl.Length >= 2 && vl.StartsWith("(") && vl.EndsWith(")"))
                vl = vl.Substring(1, vl.Length - 2);

            // Every single quote is stripped from the value. For "typ is null", op "is" is joined
            // with "null" to give "is null" and Kod is left unchanged.
            if (op != "is")
                txtOd.Kod = vl.Replace("'", "");
            else
                op = op + " " + vl;
            // Wrapping in parentheses makes "(is null)" miss the label holding "(is not null)"; if
            // several items still match, the loop keeps the last one.
            op = "(" + op + ")";
            for (int i = 0; i < cmdWhereOperators.Items.Count; i++)
                if (cmdWhereOperators.Items[i].ToString().IndexOf(op, 0) >= 0)
                    cmdWhereOperators.SelectedIndex = i;
        }

        private void txtOd_ValueChanged(object sender, EventArgs e) {
            // Routes value edits through the operator handler, so listeners get AfterValueChange
            // with null EventArgs.
            cmdWhereOperators_SelectedIndexChanged(sender, null);
        }

        /// <summary>
        /// Vymaže where výraz
        /// </summary>
        public void Smaz() {
            // Resets to the item at index 0 and re-enables the value box, since a null-test
            // operator may have disabled it.
            cmdWhereOperators.SelectedIndex = 0;
            txtOd.Text = "";
            txtOd.Enabled = true;
        }
    }
}
