/*
 * Drop-down list of filter comparison operators whose entries are labels with the SQL operator in
 * parentheses; VratOperatorZComboBoxu returns the text inside the parentheses. Build methods
 * replace the items with one predefined set, and NastavOperatory narrows them to allowed operators
 * and preselects one. When exactly one entry remains, zobrazJednuMoznost shows its caption in a
 * label added to the parent. It then moves the combo to Left = -100 and takes it out of the tab
 * order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Utils;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.TransparentProxy;
using System.Drawing;

namespace CYVETO.WinControls.Filter
{
	/// <summary>
	/// Summary description for cmdWhereOperators.
	/// </summary>
	public class cmdWhereOperators : AvComboBox
	{
        #region Definice Operatoru

        /// <summary>
        /// The short operators equal, by position, the parenthesised text of the matching Full
        /// labels. The labels are padded with trailing spaces to a common width.
        /// </summary>
        public static readonly string[] DefOperatoryBezVyctu = new string[8] { "=", "<>", ">", "<", "like", "between", "is null", "is not null" };
        public static readonly string[] DefOperatoryBezVyctuFull = new string[8] { "je rovno (=)              ", "různé (<>)                ", "je větší (>)              ", "je menší (<)              ", "obsahuje (like)           ", "od - do (between)         ", "je prázdný (is null)      ", "není prázdný (is not null)" };

        public static readonly string[] DefOperatorySVyctem = new string[9] { "=", "<>", ">", "<", "like", "between", "in", "is null", "is not null" };
        public static readonly string[] DefOperatorySVyctemFull = new string[9] { "je rovno (=)              ", "různé (<>)                ", "je větší (>)              ", "je menší (<)              ", "obsahuje (like)           ", "od - do (between)         ", "výčet (in)                ", "je prázdný (is null)      ", "není prázdný (is not null)" };

        /// <summary>
        /// The tree set adds "inn" as its second entry; it has no short-operator array of its own.
        /// </summary>
        public static readonly string[] DefOperatorySeStromemAVyctemFull = new string[10] { "je rovno (=)              ", "je rovno a podřízené(inn) ", "různé (<>)                ", "je větší (>)              ", "je menší (<)              ", "obsahuje (like)           ", "od - do (between)         ", "výčet (in)                ", "je prázdný (is null)      ", "není prázdný (is not null)" };
        #endregion Definice Operatoru

        private System.ComponentModel.Container components = null;
        private AvLabel labelProPopisekMistoComba = null;

        private bool zobrazitJednuMoznostLabelem = true;

		#region Definice operatoru
		private string[] operators = DefOperatoryBezVyctuFull;
		private string[] operatorsVycet = DefOperatorySVyctemFull;
		private string[] operatorsStromAVycet = DefOperatorySeStromemAVyctemFull;
		/// <summary>
		/// Has a single entry, so with label display on it always appears as a label.
		/// </summary>
		private string[] operatorsSeznamSCudly = new string[] {"splní podmínku (contain)"};
		#endregion
		
		public cmdWhereOperators()
		{
			InitializeComponent();

            // Created hidden and without a parent; ParentChanged adds it to the combo's parent.
            labelProPopisekMistoComba = new AvLabel();
            labelProPopisekMistoComba.Visible = false;

            this.ParentChanged += new EventHandler(cmdWhereOperators_ParentChanged);
            this.LocationChanged += new EventHandler(cmdWhereOperators_LocationChanged);
        }

        public bool ZobrazitJednuMoznostLabelem
        {
            get { return zobrazitJednuMoznostLabelem; }
            set { zobrazitJednuMoznostLabelem = value; }
        }

        private void zobrazJednuMoznost()
        {
            // In web-report mode neither the label nor the combo's position changes.
            if (!Session.IsWebSestavy)
            {
                if (zobrazitJednuMoznostLabelem && this.Items.Count == 1)
                {
                    if (!Session.IsWebSestavy)
                        labelProPopisekMistoComba.Visible = true;

                    string s = Items[0].ToString().Trim();
                    // The caption is the text before the first "(" after trimming, so "splní
                    // podmínku (contain)" becomes "splní podmínku ".
                    s = s.Substring(0, s.IndexOf("("));
                    labelProPopisekMistoComba.Text = s;
                    // -100 also serves as the marker the else branch checks to move the combo back
                    // to the label's position and restore tab stops.
                    this.Left = -100;
                    this.TabStop = false;
                }
                else
                {
                    if (!Session.IsWebSestavy)
                        labelProPopisekMistoComba.Visible = false;
                    if (this.Left == -100)
                    {
                        this.Left = labelProPopisekMistoComba.Left;
                        this.TabStop = true;
                    }
                }
            }
        }

		/// <summary>
		/// Write-only; each assignment rebuilds the items at once from the new array.
		/// </summary>
		public string[] Operators
		{
			set
			{
				operators = value;

				SestavComboBox();
			}
		}

		public void SestavComboBoxSeznamSCudly()
		{
			// Removing index i and then decrementing keeps i at 0, so entries are removed from the
			// front until none remain.
			for (int i = 0; i < Items.Count; i++)
			{
				Items.RemoveAt(i);
				i--;
			}
			Items.AddRange(operatorsSeznamSCudly);
			SelectedIndex = 0;
            zobrazJednuMoznost();
		}

		public void SestavComboBox()
		{
            for (int i = 0; i < Items.Count; i++)
            {
                Items.RemoveAt(i);
                i--;
            }
            // SelectedIndex = 0 needs at least one entry, so operators must not be empty. Unlike
            // the other build methods this one does not call zobrazJednuMoznost.
            Items.AddRange(operators);
            SelectedIndex = 0;
		}

        public void NastavOperatory(string[] PovoleneOperatory, string PrednastavitOperator, string HodnotaKPredvyplneni)
        {
            if (PovoleneOperatory != null)
            {
                // Entries whose label contains none of the allowed operators in parentheses are
                // collected first and removed after the foreach. For example, allowed {"=",
                // "like"} on the basic set keeps only "je rovno (=)" and "obsahuje (like)". A null
                // array keeps every entry.
                object[] skrytOperat = new object[Items.Count];
                int x = 0;
                foreach (object item in Items)
                {
                    string s = (string)item;
                    bool anoZobraz = true;
                    foreach (string povol in PovoleneOperatory)
                    {
                        string zavorkaPovol = "(" + povol + ")";
                        if (s.IndexOf(zavorkaPovol) != -1)
                            anoZobraz = false;
                    }
                    if (anoZobraz)
                        skrytOperat[x++] = s;
                }

                for (x = 0; x < skrytOperat.Length; x++)
                if (skrytOperat[x] != null)
                    Items.Remove(skrytOperat[x]);
            }

            if (PrednastavitOperator != null)
            {
                // Every entry whose label contains the requested operator is selected in turn, so
                // the last match wins; with no match the selection is unchanged.
                foreach (object item in Items)
                {
                    string s = (string) item;
                    if (s.IndexOf("(" + PrednastavitOperator + ")") != -1)
                    {
                        this.SelectedItem = s;
                        this.Text = s;
                    }
                }
            }

            zobrazJednuMoznost();
        }

		public void SestavComboBoxStrom()
		{
			Items.Clear();
			Items.AddRange(operatorsStromAVycet);
			SelectedIndex = 0;
            zobrazJednuMoznost();
		}

		public void SestavComboBoxVycet()
		{
			for (int i = 0; i < Items.Count; i++)
			{
				Items.RemoveAt(i);
				i--;
			}
			
			Items.AddRange(operatorsVycet);
			SelectedIndex = 0;
            zobrazJednuMoznost();
        }

		public string VratOperatorZComboBoxu()
		{
			string retOperator = null;
			if ((SelectedItem != null) && (SelectedItem.ToString().Length > 0))
			{
				retOperator = SelectedItem.ToString();
				// The branch depends on the operators field, not the set currently shown. When its
				// first entry is " ", the selected text is returned as is, except that "Ano" and
				// "Ne" become "True" and "False". Otherwise "od - do (between)         " yields
				// "between". With nothing selected the result is null.
				if (operators[0] != " ")
				{
					retOperator = retOperator.Substring(retOperator.IndexOf("(") + 1);
					retOperator = retOperator.Substring(0, retOperator.IndexOf(")"));
				}
				else if (operators[0] == " ")
				{
					switch( retOperator )
					{
						case "Ano":
							retOperator = "True";
							break;
						
						case "Ne":
							retOperator = "False";
							break;
					}
				}
			}
			return retOperator;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Size = new System.Drawing.Size(108, 21);
		}
		#endregion

		private void cmdWhereOperators_ParentChanged(object sender, EventArgs e)
		{
            if (this.Parent != null)
            {
                // The label joins the same parent and is sent to the back, so the combo covers it
                // whenever the combo is in place.
                this.Parent.Controls.Add(labelProPopisekMistoComba);
                labelProPopisekMistoComba.SendToBack();
            }
		}

        private void cmdWhereOperators_LocationChanged(object sender, EventArgs e)
        {
            // The label sits 6 px below the combo's top. The positive-coordinate check keeps the
            // label in place when the combo is moved to -100.
            if (this.Top > 0 && this.Left > 0)
                labelProPopisekMistoComba.Location = new Point(this.Left, this.Top + 6);
        }
	}
}
