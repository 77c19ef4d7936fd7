/*
 * Builds a filter on an integer column from an operator picked in a combo box and either one typed
 * number, an od–do pair of numbers, or a semicolon list. Every operator change and every text
 * change in the three inputs goes through cmdWhereOperators_SelectedIndexChanged. That handler
 * shows the right inputs, moves the required flag onto the visible one and raises the change
 * events. VratVyrazWhere turns the inputs into an expression on the UID column, and RozeberVyraz
 * fills the inputs back from such an expression. PridejAddParams stores the entered bounds in a
 * parameter table under keys built from UID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.CiselnikyVyber;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Basic;

#region PopisKomponenty
// TextBox pro where filtr celocislenych hodnot. udaj typu int
// zobrazuje filtr pro vlozeni hodnoty "od" "do" v prvnim texboxu se vlozi udaj "od" napr. 120
// v druhem textboxu za pomlckou se vlozi udaj "do" (napr 125)
// automaticky se doplni slovo between AND a filtrovat (omezuje se hodnota banky) bude where banka between 120 and 125
#endregion

namespace CYVETO.WinControls.CiselnikyWhere {
    /// <summary>
    /// TextBox pro where filtr celocislenych hodnot. udaj typu int
    /// zobrazuje filtr pro vlozeni hodnoty "od" "do" v prvnim texboxu se vlozi udaj "od" napr. 120
    /// v druhem textboxu za pomlckou se vlozi udaj "do" (napr 125)
    /// automaticky se doplni slovo between AND a filtrovat (omezuje se hodnota banky) bude where banka between 120 and 125
    /// </summary>
    public partial class TextBoxIntWhere : AvUserControl, IWhereAbleControl, IWhereAbleControlPlus, IUID, CYVETO.WinControls.Interfaces.IEnumerable, ICloneable, IHasAvTextBoxButton {
        #region Event after operator change

        /// <summary>
        /// Raised from the shared change handler with two flags. The first is false only for the is
        /// null and is not null operators, and the second is true only for between.
        /// </summary>
        public event AfterOperatorChangedDelegate AfterOperatorChanged;

        #endregion

        /// <summary>
        /// Only the od box gets the flag here. The change handler then moves it to the list box
        /// while the in operator is shown and copies it to the do box while the range is visible.
        /// </summary>
        public void NastavPovinne(bool jak) {
            txtOd.Povinne = jak;
        }

        #region Rezim

        [System.ComponentModel.DefaultValue(FilterRezim.Detail)]
        private FilterRezim rezim = FilterRezim.Detail;

        public FilterRezim Rezim {
            get { return rezim; }
            set { rezim = value; }
        }

        private int topProSimple = -1;

        public int TopProSimple {
            get { return topProSimple; }
            set { topProSimple = value; }
        }

        public int TabIndexProSimple {
            get { return tabIndexProSimple; }
            set { tabIndexProSimple = value; }
        }
        private int tabIndexProSimple = 0;

        public int TopProDetail {
            get { return topProDetail; }
            set { topProDetail = value; }
        }
        private int topProDetail = 0;

        public int TabIndexProDetail {
            get { return tabIndexProDetail; }
            set { tabIndexProDetail = value; }
        }
        private int tabIndexProDetail = 0;

        #endregion

        /// <summary>
        /// Returns a new default control; operators, UID and entered values are not carried over.
        /// </summary>
        public object Clone() {
            return new TextBoxIntWhere();
        }

        /// <summary>
        /// Stays null until ZobrazitOperatorVycet is set, because the constructor fills the combo
        /// from its own local list.
        /// </summary>
        string[] polozky;
        #region Property

        bool zobrazitOperatorVycet = true;
        /// <summary>
        /// Setting this replaces the combo's operator list, so it resets whatever NastavOperatory
        /// configured. False gives the same list without the in entry.
        /// </summary>
        public bool ZobrazitOperatorVycet {
            get { return (zobrazitOperatorVycet); }
            set {
                zobrazitOperatorVycet = value;
                if (zobrazitOperatorVycet) {
                    polozky = new string[] {
                                "je rovno (=)              ",
                                "různé (<>)                ",
                                "je větší (>)              ",
                                "je menší (<)              ",
                                "od - do (between)         ",
                                "výčet (in)                ",
                                "je prázdný (is null)      ",
                                "není prázdný (is not null)",
                };
                } else {
                    polozky = new string[] {
                                "je rovno (=)              ",
                                "různé (<>)                ",
                                "je větší (>)              ",
                                "je menší (<)              ",
                                "od - do (between)         ",
                                "je prázdný (is null)      ",
                                "není prázdný (is not null)",
                };
                }
                cmdWhereOperators.Operators = polozky;
            }
        }      

        string[] povoleneOperatory = null;
        public string[] PovoleneOperatory {
            get { return povoleneOperatory; }
        }

        string prednastavitOperator = null;
        public string PrednastavitOperator {
            get { return prednastavitOperator; }
        }

        #endregion

        /// <summary>
        /// The given operators and default go to the combo first, then the shared handler runs once
        /// so visibility and required flags match the preselected operator.
        /// </summary>
        public void NastavOperatory(string[] PovoleneOperatory, string PrednastavitOperator, string HodnotaKPredvyplneni) {
            this.povoleneOperatory = PovoleneOperatory;
            this.prednastavitOperator = PrednastavitOperator;
            cmdWhereOperators.NastavOperatory(PovoleneOperatory, PrednastavitOperator, HodnotaKPredvyplneni);
            cmdWhereOperators_SelectedIndexChanged(null, null);

            int outInt = 0;
            // Prefills the od box only when the value is non-empty and parses as an int; for
            // example "120" is used and "12a" is ignored.
            if (!(string.IsNullOrEmpty(HodnotaKPredvyplneni) || !(int.TryParse(HodnotaKPredvyplneni, out outInt)))) {
                txtOd.Text = HodnotaKPredvyplneni;
            }
        }

        private cDefiniceEnum definiceEnum = new cDefiniceEnum();
        public cDefiniceEnum DefiniceEnum {
            get { return definiceEnum; }
            set { definiceEnum = value; }
        }

		protected virtual DataProSeznam DifferentDataProIn { get; set; }

		/// <summary>
		/// Besides the designer controls, builds the list input for the in operator in code, placed
		/// over the od box.
		/// </summary>
		public TextBoxIntWhere() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            txtIn = new CYVETO.WinControls.Basic.AvTextBoxButtonFiltrInt();
            txtIn.Visible = false;
            txtIn.EnableEdit = true;
            txtIn.Location = txtOd.Location;
            // Spans from the left edge of the od box to the right edge of the do box, so it covers
            // both while they are hidden. With the designer layout this is 266 − 88 + 150 = 328
            // pixels wide.
            txtIn.Size = new System.Drawing.Size(this.txtDo.Location.X - this.txtOd.Location.X + this.txtDo.Width, this.txtOd.Height);
            this.Controls.Add(txtIn);
            // The list box shares the operator handler, so editing the list also raises
            // AfterValueChange.
            txtIn.TextChanged += new System.EventHandler(cmdWhereOperators_SelectedIndexChanged);
            txtIn.ButtonClick += new System.EventHandler(this.txtIn_ButtonClick); 

            // Local list that includes the in operator; it does not set the polozky field.
            string[] polozky = new string[] {
                                "je rovno (=)              ",
                                "různé (<>)                ",
                                "je větší (>)              ",
                                "je menší (<)              ",
                                "od - do (between)         ",
                                "výčet (in)                ",
                                "je prázdný (is null)      ",
                                "není prázdný (is not null)",
                };
            cmdWhereOperators.Operators = polozky;
        }

        /// <summary>
        /// Detaches and disposes the list box and leaves txtIn null. Calling the shared handler,
        /// VratVyrazWhere, PridejAddParams or Smaz afterwards would hit a null reference, so call
        /// this only when the control is being discarded.
        /// </summary>
        public void Clean() {
            this.Controls.Remove(txtIn);
            txtIn.TextChanged -= new System.EventHandler(cmdWhereOperators_SelectedIndexChanged);
            txtIn.ButtonClick -= new System.EventHandler(this.txtIn_ButtonClick);
            txtIn.OdstranSiObjekty();
            txtIn.Dispose();
            txtIn = null;
		}

        /// <summary>
        /// Opens a selection dialog over definiceEnum, or over DifferentDataProIn if it is set, and
        /// writes the chosen values back into the list box.
        /// </summary>
        public void txtIn_ButtonClick(object sender, EventArgs e) {
			CiselnikVycetVyber f = new CiselnikVycetVyber(definiceEnum, false, null, null, false, DifferentDataProIn); 
            string[] hodnota;
            if (txtIn.Text.Length > 0) {
                // When the box already holds values, each semicolon-separated entry is preselected
                // by matching the grid's "col" column.
                f.Grid.AvROGrid1.SelectRows(new int[] { -1 });
                hodnota = txtIn.Text.Split(";".ToCharArray());
                f.Grid.AvROGrid1.SelectRows("col", hodnota);
            }
            if (f.ShowAsDialog() == DialogResult.OK) {
                DataTable dt = f.Grid.GetSelectedRows();
                // A null selection leaves the current list unchanged.
                if (dt == null) { return; }
                txtIn.Text = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++) {
                    txtIn.Text = txtIn.Text + dt.Rows[i]["col"].ToString() + ";";
                }
                // Drops the trailing separator, so rows 3 and 7 give "3;7".
                if (txtIn.Text.Length > 0) {
                    txtIn.Text = txtIn.Text.Substring(0, txtIn.Text.Length - 1);
                }
            }
        }

        #region AfterValueChange
		public event System.EventHandler AfterValueChange;
		#endregion

		#region Uid

		string uid = null;
		[System.ComponentModel.DefaultValue(null)]
		public string UID { get { return uid; } set { uid = value; } }

        #endregion

        /// <summary>
        /// Written only through the setter below and applied only to the od and do boxes, not to
        /// the list box.
        /// </summary>
        int textMaxLenght = 32767;
        [System.ComponentModel.DefaultValue(32767)]
        public int TextMaxLenght {
            set {
                textMaxLenght = value;
                txtOd.MaxLength = this.textMaxLenght;
                txtDo.MaxLength = this.textMaxLenght;
            }
        }

        /// <summary>
        /// A null argument leaves that box untouched; each assignment goes through TextChanged into
        /// the shared handler.
        /// </summary>
        public void NastavHodnoty(string hodnota1, string hodnota2) {
            if (hodnota1 != null) { txtOd.Text = hodnota1; }
            if (hodnota2 != null) { txtDo.Text = hodnota2; }
        }

        /// <summary>
        /// Clears any earlier UID_od and UID_do entries first, so a stale bound never survives a
        /// later call that adds nothing.
        /// </summary>
        public override string PridejAddParams(ref Hashtable addp, bool cesky) {
            string vyraz = null;
            string operatorText = cmdWhereOperators.VratOperatorZComboBoxu();
            if (addp[UID + "_od"] != null) addp.Remove(UID + "_od");
            if (addp[UID + "_do"] != null) addp.Remove(UID + "_do");
            
            // The UID check guards only the typed-value cases. is null, is not null and a
            // non-empty in list pass even when UID is null. Unlike VratVyrazWhere, this reads
            // parsed values rather than raw text.
            if ((UID != null && ((!txtOd.Hodnota.IsNull && operatorText != "between") ||
               (!txtOd.Hodnota.IsNull && !txtDo.Hodnota.IsNull && operatorText == "between"))) ||
               (operatorText == "is null" || operatorText == "is not null") ||
               (txtIn.Text.Trim().Length > 0 && operatorText == "in")
               ) {
                addp.Add(UID + "_od", txtOd.Hodnota.ToInt32());  
                vyraz = UID + " " + txtOd.Text;

                // The upper bound is added only for between; for example UID "banka" with 120 and
                // 125 gives keys banka_od and banka_do and the text "banka od 120 do 125".
                if (!txtDo.Hodnota.IsNull && operatorText == "between") {
                    addp.Add(UID + "_do", txtDo.Hodnota.ToInt32());  
                    vyraz = UID + " od " + txtOd.Text + " do " + txtDo.Text;
                }
            }
            // The description is returned only when cesky is true, but the table entries are added
            // either way.
            if (!cesky)
                vyraz = null;
            return vyraz;
        }

        /// <summary>
        /// Returns null when the inputs do not form a complete condition; the cesky argument is not
        /// read.
        /// </summary>
        public String VratVyrazWhere(bool cesky) {
            string vyraz = null;
            string operatorText = cmdWhereOperators.VratOperatorZComboBoxu();
            if ((UID != null && ((txtOd.Text.Length > 0 && operatorText != "between") ||
               (txtOd.Text.Length > 0 && txtDo.Text.Length > 0 && operatorText == "between"))) ||
               (operatorText == "is null" || operatorText == "is not null")
                ||(txtIn.Text.Trim().Length > 0 && operatorText=="in")
               ) {
                vyraz = UID ;
                switch (operatorText) {
                    // Between becomes two comparisons: banka from 120 to 125 gives "banka >= 120
                    // AND banka <= 125". RozeberVyraz depends on this exact layout.
                    case "between":
                        vyraz = vyraz + " >= " + txtOd.Hodnota.ToString();
                        vyraz = vyraz + " AND " + UID + " <= " + txtDo.Hodnota.ToString();
                        break;
                    case "is null":
                        vyraz = vyraz + " " + operatorText;
                        break;
                    case "is not null":
                        vyraz = vyraz + " " + operatorText;
                        break;
                    case "in":
                        string cislaIn = VratCislaProIn(txtIn.Text);
                        // Any part that is not an int makes the whole result null, not a partial
                        // list.
                        vyraz = cislaIn == null ? null : vyraz + " " + operatorText + " (" + cislaIn + ")";
                        break;
                    default:
                        // Covers =, <>, > and <; for example "banka > 120".
                        vyraz = vyraz + " " + operatorText + " ";
                        vyraz = vyraz + txtOd.Hodnota.ToString();
                        break;
                }
            }
            return vyraz;
        } 

        /// <summary>
        /// Splits on semicolons and skips empty parts, so "1; 2;;3" gives "1, 2, 3". Numbers are
        /// read with the current culture and written invariantly. An empty or blank list gives
        /// null.
        /// </summary>
        private static string VratCislaProIn(string text) {
            List<string> cisla = new List<string>();
            foreach (string cast in text.Split(';')) {
                string hodnota = cast.Trim();
                if (hodnota.Length == 0) continue;
                int cislo;
                if (!int.TryParse(hodnota, NumberStyles.Integer, CultureInfo.CurrentCulture, out cislo)) return null;
                cisla.Add(cislo.ToString(CultureInfo.InvariantCulture));
            }
            return cisla.Count > 0 ? string.Join(", ", cisla.ToArray()) : null;
        }

        private AvTextBoxButtonFiltrInt txtIn;
        
        /// <summary>
        /// The label's visibility marks range mode, so the between controls are switched on only
        /// when entering it.
        /// </summary>
        private void cmdWhereOperators_SelectedIndexChanged(object sender, System.EventArgs e) {
            string op = cmdWhereOperators.VratOperatorZComboBoxu();
            if (op == "between") {
                if (!lblOdDo.Visible) {
                    txtOd.Enabled = true;
                    lblOdDo.Visible = true;
                    txtDo.Visible = true;
                }

                if (AfterOperatorChanged != null) {
                    this.AfterOperatorChanged(this, true, true);
                }
            } else {
                // Clearing both boxes makes null tests carry no stale value.
                if (op == "is null" || op == "is not null") {
                    txtOd.Enabled = false;
                    txtOd.Text = null;
                    txtDo.Text = null;

                    if (AfterOperatorChanged != null) {
                        this.AfterOperatorChanged(this, false, false);
                    }
                } else {
                    txtOd.Enabled = true;

                    if (AfterOperatorChanged != null) {
                        this.AfterOperatorChanged(this, true, false);
                    }
                }
                if (lblOdDo.Visible) {
                    lblOdDo.Visible = false;
                    txtDo.Visible = false;
                }
            }
            // For in the else branch above has already run. The single and range inputs are now
            // hidden and the list box shown, and the required flag moves with them so only the
            // visible input is checked.
            if (op == "in") {
                txtOd.Visible = false;
                txtDo.Visible = false;
                lblOdDo.Visible = false;
                txtIn.Visible = true;
                if (txtOd.Povinne) {
                    txtIn.Povinne = txtOd.Povinne;
                    txtOd.Povinne = false;
                }
            } else {
                txtOd.Visible = true;
                txtIn.Visible = false;
                if (txtIn.Povinne) {
                    txtOd.Povinne = txtIn.Povinne;
                    txtIn.Povinne = false;
                }
            }

            // The do box is required only while the range is shown and the od box is required.
            txtDo.Povinne = txtDo.Visible && txtOd.Povinne;

            // Walks up the parent chain to the nearest AvFormBasedOnUserControl and asks it to
            // highlight this control. A required control with no such ancestor is not highlighted.
            Control control = this.Parent;
            if (txtOd.Povinne || txtIn.Povinne) {
                while (control != null) {
                    if (control is AvFormBasedOnUserControl) {
                        ((AvFormBasedOnUserControl)control).ZvyrazniPovinne(this, true);
                        break;
                    }
                    control = control.Parent;
                }
            }

            if (this.AfterValueChange != null)
                this.AfterValueChange(this, e);
        }

        /// <summary>
        /// Reverses VratVyrazWhere. The column name is taken to end at the first space after
        /// position 1, and the operator is the next space-separated word.
        /// </summary>
        public void RozeberVyraz(string vyraz) {
            int pozice1;
            int pozice2;
            pozice1 = vyraz.IndexOf(" ", 1);
            pozice2 = vyraz.IndexOf(" ", pozice1 + 1);
            string op;
            op = vyraz.Substring(pozice1 + 1, pozice2 - pozice1 - 1);
            string zbytek;
            zbytek = vyraz.Substring(pozice2 + 1);
            // An is operator keeps the rest as part of the operator: "banka is not null" gives "is
            // not null" and sets no values.
            if (op != "is") {
                if (op == ">=" && zbytek.IndexOf(" AND ", StringComparison.Ordinal) >= 0) {
                    //between
                    int odKam;
                    int odKam1;
                    int pozice;
                    int pozice1a;
                    odKam = 0;
                    pozice = zbytek.IndexOf(" ", odKam);
                    txtOd.Text = zbytek.Substring(odKam, pozice - odKam);
                    // Skips the space, "AND", the space, the UID, the space and the first
                    // comparison character. For "120 AND banka <= 125" the search starts at
                    // 3+1+3+1+5+1+1 = 15, finds the space at 16, and the do value is "125".
                    pozice1a = zbytek.IndexOf(" ", pozice + 1 + 3 + 1 + UID.Length + 1 + 1);
                    odKam1 = zbytek.IndexOf(" ", pozice1a + 1);
                    txtDo.Text = zbytek.Substring(pozice1a + 1);
                    op = "between";
                } else {
                    if (op == "in") {
                        // "(1, 2, 3)" becomes "1;2;3" by swapping the separators and dropping the
                        // outer parentheses.
                        string hodnotaIn = zbytek.Replace(", ", ";");
                        txtIn.Text = hodnotaIn.Substring(1, hodnotaIn.Length - 2);
                    } else {
                        txtOd.Text = zbytek;
                    }
                }
            } else {
                op = op + " " + zbytek;
            }
            // The operator is wrapped in parentheses and matched against each combo item's text,
            // so "(=)" selects only the equality entry. When several items match, the last one
            // wins.
            op = "(" + op + ")";
            for (int pp = 0; pp < cmdWhereOperators.Items.Count; pp++) {
                if (cmdWhereOperators.Items[pp].ToString().IndexOf(op, 0) >= 0) {
                    cmdWhereOperators.SelectedIndex = pp;
                }
            }
        }

        /// <summary>
        /// Returns to the first operator and empties both number boxes, hiding the range and list
        /// inputs. The list box's text is not cleared.
        /// </summary>
        public void Smaz() {
            cmdWhereOperators.SelectedIndex = 0;
            txtOd.Text = "";
            txtOd.Enabled = true;
            txtDo.Text = "";
            txtDo.Visible = false;
            lblOdDo.Visible = false;
            txtIn.Visible = false;
        }
    }
}
