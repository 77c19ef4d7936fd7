#region Include

using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.CiselnikyWhere;

#endregion

namespace CYVETO.LanbeVan.Wizards
{
#pragma warning disable 1591

    /// <summary>
    /// Summary description for CiselnikStredisekHOMWhere.
    /// </summary>
	public class CiselnikStredisekHOMWhere : AvUserControl, IWhereAbleControl, ICloneable, IUID
	{
        #region Private data

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        [DefaultValue(FilterRezim.Simple)]
        private FilterRezim rezim = FilterRezim.Simple;
		private int topProSimple = -1;
		private int tabIndexProSimple = 0;
		private int topProDetail = -1;
		private int tabIndexProDetail = 0;

        private string uid = null;

        private cmdWhereOperators cmdWhereOperatorsHOM;

        private CiselnikHOM txtOdHOM;
        private CiselnikHOM txtDoHOM;
        private CYVETO.WinControls.Basic.AvLabel lblOdDoHOM;
        #endregion

        #region CiselnikStredisekHOMWhere
        private CYVETO.WinControls.Basic.AvLabel lblOdDoStredisko;
        private cmdWhereOperators cmdWhereOperatorsStredisko;
        private CiselnikStredisko txtDoStredisko;
        private CiselnikStredisko txtOdStredisko;

        #endregion

        #region IWhereAbleControl members

        // [ENG] Explain differences between WHERE dialogs
        // [CZ]  Rozdíly mezi jednotlivými dialogy pro zadávání WHERE
        /// <summary>Type of "where" text box display: advanced or simplified.</summary>
        /// <remarks>"Rezim" or "FilterRezim" denotes a type of "where" text box display: advanced or simplified.<br>
        /// Instead of different controls for these displays, one single "where" control utilizes the IWhereAbleControl
        /// interface and the current text box display may be based on FilterRezim property.</br></remarks>
        public FilterRezim Rezim
        {
            get
            {
                return this.rezim;
            }
            set
            {
                this.rezim = value;
            }
        }

        /// <summary>"Top" position of the first row control of simplified display.</summary>
        public int TopProSimple
        {
            get
            {
                return this.topProSimple;
            }
            set
            {
                this.topProSimple = value;
            }
        }

        /// <summary>Starting value of the "TabIndex" property.</summary>
        /// <remarks>"TabIndexProSimple" value denotes a starting value of the order in which the controls receive focus.</remarks>
        public int TabIndexProSimple
        {
            get
            {
                return this.tabIndexProSimple;
            }
            set
            {
                this.tabIndexProSimple = value;
            }
        }

        /// <summary>"Top" position of the first row control of advanced display.</summary>
        public int TopProDetail
        {
            get
            {
                return this.topProDetail;
            }
            set
            {
                this.topProDetail = value;
            }
        }

        /// <summary>Starting value of the "TabIndex" property.</summary>
        /// <remarks>"TabIndexProDetail" value denotes a starting value of the order in which controls receive focus.</remarks>
        public int TabIndexProDetail
        {
            get
            {
                return this.tabIndexProDetail;
            }
            set
            {
                this.tabIndexProDetail = value;
            }
        }
        #endregion

        #region ICloneable members

        /// <summary>Creates a copy of this control object.</summary>
        public object Clone()
		{
			// Only the two column UIDs are carried over. Operators, entered values, Rezim and this
			// control's own UID start fresh.
			return new CiselnikStredisekHOMWhere(this.txtOdStredisko.UID, this.txtOdHOM.UID);
        }

        #endregion

        #region IUID members

        /// <summary>Unique name of this control.</summary>
        /// <remarks>"UID" value denotes the control name that is used in where expression instead of its text box name.</remarks>
        [DefaultValue(null)]
        public virtual string UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                this.uid = value;
            }
        }
        #endregion

        #region Constructors & destructors

        // [ENG] Contructor
        // [CZ] Konstructor
        public CiselnikStredisekHOMWhere()
        {
            InitializeComponent();
            // The operator lists are filled after InitializeComponent, once the combo boxes exist.
            this.cmdWhereOperatorsStredisko.SestavComboBox();
            this.cmdWhereOperatorsHOM.SestavComboBox();
            this.VsechnyVyrazy = true;
		}
		public CiselnikStredisekHOMWhere(string uidStredisko, string uidHOM) :
			this()
		{
			// The "from" and "to" boxes of a row share one UID because both bounds refer to the
			// same column.
			this.txtOdStredisko.UID = uidStredisko;
			this.txtDoStredisko.UID = uidStredisko;


			this.txtOdHOM.UID = uidHOM;
			this.txtDoHOM.UID = uidHOM;
		}
		protected void setTxtStrediskosUID(string uid)
		{
			this.txtOdStredisko.UID = uid;
			this.txtDoStredisko.UID = uid;
		}

		#endregion

		#region Events

		/// <summary>  
		/// Event vyvolaný při změně číselníku.
		/// </summary>
		public event EventHandler AfterValueChange;

		#endregion		

		#region Metody

		
		/// <summary>Sestaveni a vraceni vyrazu example: (rada.smlouva between 2005001 and 2006001)</summary>
		/// <remarks>cesky = true -> referuje na Display member
		/// cesky = false -> referuje na Value member(binding)</remarks>
		/// <param name="cesky"></param>
		/// <returns></returns>
		public string VratVyrazWhere(bool cesky)
		{
			string vyraz = null;
			// Each row has its own operator combo. The cost centre operator is read first because
			// that row comes first in the result.
			string op = this.cmdWhereOperatorsStredisko.VratOperatorZComboBoxu();

			// stredisko

			// pokud je vyplneno ID a hodnota v textboxu saometrere nebo je is null operator
			if ((this.UID != null && txtOdStredisko.Display != null && txtOdStredisko.Display.Length > 0 && (op != "is null" || op != "is not null"))
				|| op == "is null" || op == "is not null")
			{			
				// The column name comes from the box's UID, not its Name. This is what the Clone
				// constructor and setTxtStrediskosUID pass through.
				vyraz = txtOdStredisko.UID;
				switch (op)
				{
					case "between":
						// With "between", the values 100 and 200 give "uid >= '100' AND uid <=
						// '200'". The upper bound is added only when the second box has a value.
						vyraz = vyraz + " >= '" + osetriApostrofy(this.txtOdStredisko.Display.ToString()) + "'";
						if (this.txtDoStredisko.Display != null && this.txtDoStredisko.Display.Length > 0)
							vyraz = vyraz + " AND " + txtOdStredisko.UID + " <= '" + osetriApostrofy(this.txtDoStredisko.Display.ToString()) + "'";
						break;
					case "like":
						vyraz = vyraz + " " + op;
						// A value that already contains % is used as typed. Otherwise it is
						// wrapped, so "12" becomes like '%12%'.
						if (txtOdStredisko.Display.IndexOf("%") > -1) vyraz = vyraz + " '" + osetriApostrofy(txtOdStredisko.Display) + "'";
						else vyraz = vyraz + " '%" + osetriApostrofy(txtOdStredisko.Display) + "%'";
						break;
					case "is null":
					case "is not null":
						vyraz += " " + op;						
						// A null test on the cost centre also clears the cost centre key that
						// limits the homologation lookup.
						this.txtOdHOM.IDStredisko = "";
						break;
					default:
						vyraz = vyraz + " " + op + " '" + osetriApostrofy(this.txtOdStredisko.Display.ToString()) + "'";
						break;
				}
			}

			op = this.cmdWhereOperatorsHOM.VratOperatorZComboBoxu();

			// pokud je vyplneno id parenta a hodnota v textboxu saometrere
			if((this.UID != null && this.txtOdHOM.Display!=null && this.txtOdHOM.Display.Length>0 && (op != "is null" || op != "is not null"))
				||op=="is null" || op=="is not null" ) 
			{
				// The two row conditions are joined with " and " only when the cost centre row
				// produced one.
				if (vyraz != null && vyraz.Length > 0)	vyraz += " and ";
				vyraz += txtOdHOM.UID;
				switch (op)
				{
					case "between":
						vyraz = vyraz + " >= '" + osetriApostrofy(this.txtOdHOM.Display.ToString()) + "'";
						// As in the cost centre row, an empty upper homologation box adds no
						// upper bound.
						if (this.txtDoHOM.Display != null && this.txtDoHOM.Display.Length > 0)
							vyraz = vyraz + " AND " + txtOdHOM.UID + " <= '" + osetriApostrofy(this.txtDoHOM.Display.ToString()) + "'";
						break;
					case "like":
						vyraz = vyraz + " " + op;
						if (txtOdHOM.Display.IndexOf("%") > -1) vyraz = vyraz + " '" + osetriApostrofy(txtOdHOM.Display) + "'";
						else vyraz = vyraz + " '%" + osetriApostrofy(txtOdHOM.Display) + "%'";
						break;
					case "is null":
					case "is not null":
						vyraz += " " + op;
						break;
					default:
						vyraz = vyraz + " " + op + " '" + osetriApostrofy(this.txtOdHOM.Display.ToString()) + "'";
						break;
				}
			}

			// The result is null when neither row contributes a condition.
			return vyraz;
		}		

		/// <summary>
		/// Zdvoji apostrofy v hodnote vkladane do vyrazu.
		/// </summary>
		private static string osetriApostrofy(string hodnota)
		{
			if (hodnota == null) return null;
			// Apostrophes are doubled so the value stays inside its SQL quotes, for example O'Neil
			// becomes O''Neil.
			return hodnota.Replace("'", "''");
		}

		#endregion

		#region dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        #pragma warning disable 0162
		private void InitializeComponent()
		{
            this.cmdWhereOperatorsHOM = new cmdWhereOperators();
            this.txtOdHOM = new CiselnikHOM();
            this.txtDoHOM = new CiselnikHOM();
            this.lblOdDoHOM = new AvLabel();
            this.lblOdDoStredisko = new CYVETO.WinControls.Basic.AvLabel();
            this.cmdWhereOperatorsStredisko = new cmdWhereOperators();
            this.txtDoStredisko = new CiselnikStredisko();
            this.txtOdStredisko = new CiselnikStredisko();
            this.SuspendLayout();

			// 
			// cmdWhereOperatorsHOM
			// 
			this.cmdWhereOperatorsHOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmdWhereOperatorsHOM.DropDownWidth = 120;
			this.cmdWhereOperatorsHOM.Location = new System.Drawing.Point(0, 21);
			this.cmdWhereOperatorsHOM.Name = "cmdWhereOperatorsHOM";
			this.cmdWhereOperatorsHOM.Size = new System.Drawing.Size(80, 21);
			this.cmdWhereOperatorsHOM.TabIndex = 5;
			this.cmdWhereOperatorsHOM.SelectedIndexChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
			// 
			// txtOdHOM
			// 
			this.txtOdHOM.DetailField = "H$nazev";
			this.txtOdHOM.Display = null;
			this.txtOdHOM.DisplayField = "hom";
			this.txtOdHOM.DisplayWidth = 85;
			this.txtOdHOM.Enabled = false;
			this.txtOdHOM.FillText = false;
			this.txtOdHOM.KeyField = "id";
			this.txtOdHOM.Location = new System.Drawing.Point(88, 21);
			this.txtOdHOM.Name = "txtOdHOM";
			this.txtOdHOM.PolozkaContextMenu = null;
			this.txtOdHOM.Size = new System.Drawing.Size(216, 20);
			this.txtOdHOM.TabIndex = 3;
			this.txtOdHOM.WHEre = null;
			this.txtOdHOM.AfterTextChanged += new System.EventHandler(this.txtOdStredisko_AfterTextChanged);
			this.txtOdHOM.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.txtOdHOM_AfterKeyChangeEvent);
			// 
			// txtDoHOM
			// 
			this.txtDoHOM.DetailField = "H$nazev";
			this.txtDoHOM.Display = null;
			this.txtDoHOM.DisplayField = "hom";
			this.txtDoHOM.DisplayWidth = 85;
			this.txtDoHOM.Enabled = true;
			this.txtDoHOM.FillText = false;
			this.txtDoHOM.KeyField = "id";
			this.txtDoHOM.Location = new System.Drawing.Point(328, 21);
			this.txtDoHOM.Name = "txtDoHOM";
			this.txtDoHOM.PolozkaContextMenu = null;
			this.txtDoHOM.Size = new System.Drawing.Size(216, 20);
			this.txtDoHOM.TabIndex = 4;
			this.txtDoHOM.WHEre = null;
			this.txtDoHOM.AfterTextChanged += new System.EventHandler(this.txtOdStredisko_AfterTextChanged);
			this.txtDoHOM.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.txtOdHOM_AfterKeyChangeEvent);
			// 
			// lblOdDoHOM
			// 
			this.lblOdDoHOM.Location = new System.Drawing.Point(312, 21);
			this.lblOdDoHOM.Name = "lblOdDoHOM";
			this.lblOdDoHOM.Size = new System.Drawing.Size(8, 13);
			this.lblOdDoHOM.TabIndex = 6;
			this.lblOdDoHOM.Text = "-";
			// 
			// lblOdDoStredisko
			// 
			this.lblOdDoStredisko.Location = new System.Drawing.Point(312, 4);
			this.lblOdDoStredisko.Name = "lblOdDoStredisko";
			this.lblOdDoStredisko.Size = new System.Drawing.Size(8, 13);
			this.lblOdDoStredisko.TabIndex = 10;
			this.lblOdDoStredisko.Text = "-";
			// 
			// cmdWhereOperatorsStredisko
			// 
			this.cmdWhereOperatorsStredisko.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmdWhereOperatorsStredisko.DropDownWidth = 120;
			this.cmdWhereOperatorsStredisko.Name = "cmdWhereOperatorsStredisko";
			this.cmdWhereOperatorsStredisko.Size = new System.Drawing.Size(80, 21);
			this.cmdWhereOperatorsStredisko.TabIndex = 2;
			this.cmdWhereOperatorsStredisko.SelectedIndexChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
			// 
			// txtDoStredisko
			// 
			this.txtDoStredisko.DetailField = "nazev";
			this.txtDoStredisko.DisplayField = "cislo";
			this.txtDoStredisko.DisplayWidth = 105;
			this.txtDoStredisko.FillText = false;
			this.txtDoStredisko.KeyField = "id";
			this.txtDoStredisko.Location = new System.Drawing.Point(328, 0);
			this.txtDoStredisko.Name = "txtDoStredisko";
			this.txtDoStredisko.Size = new System.Drawing.Size(216, 20);
			this.txtDoStredisko.TabIndex = 1;
			this.txtDoStredisko.CYVETOTextChanged += new CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler(this.txtOdStredisko_CYVETOTextChanged);
			this.txtDoStredisko.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.txtDoStredisko_AfterKeyChangeEvent);
			// 
			// txtOdStredisko
			// 
			this.txtOdStredisko.DetailField = "nazev";
			this.txtOdStredisko.DisplayField = "cislo";
			this.txtOdStredisko.DisplayWidth = 105;
			this.txtOdStredisko.FillText = false;
			this.txtOdStredisko.KeyField = "id";
			this.txtOdStredisko.Location = new System.Drawing.Point(88, 0);
			this.txtOdStredisko.Name = "txtOdStredisko";
			this.txtOdStredisko.Size = new System.Drawing.Size(216, 20);
			this.txtOdStredisko.TabIndex = 0;
			this.txtOdStredisko.CYVETOTextChanged += new CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler(this.txtOdStredisko_CYVETOTextChanged);
			this.txtOdStredisko.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.txtOdStredisko_AfterKeyChangeEvent);
			// 
			// CiselnikStredisekHOMWhere
			// 
			this.Controls.Add(this.lblOdDoStredisko);
			this.Controls.Add(this.cmdWhereOperatorsStredisko);
			this.Controls.Add(this.txtDoStredisko);
			this.Controls.Add(this.txtOdStredisko);
			this.Controls.Add(this.lblOdDoHOM);
			this.Controls.Add(this.txtDoHOM);
			this.Controls.Add(this.txtOdHOM);
			this.Controls.Add(this.cmdWhereOperatorsHOM);
			this.Name = "CiselnikStredisekHOMWhere";
			this.Size = new System.Drawing.Size(584, 42);
			this.ResumeLayout(false);
            #pragma warning restore 0162
        }
		#endregion
		#region externi funkce
		//TextChange
		private void txtOdStredisko_AfterKeyChangeEvent(object sender, string newKey)
		{
			// The flags give the row (cost centre or homologation) and the box (from or to). The
			// homologation "to" box is also routed through the "from" handler.
			this.afterKeyChangeEvent(sender, newKey, true, true);
		}
		private void txtDoStredisko_AfterKeyChangeEvent(object sender, string newKey)
		{
			this.afterKeyChangeEvent(sender, newKey, true, false);
		}
		private void txtOdHOM_AfterKeyChangeEvent(object sender, string newKey)
		{
			this.afterKeyChangeEvent(sender, newKey, false, true);
		}


		//TextChange
		private void txtOdStredisko_CYVETOTextChanged(object sender, CYVETOTextChangedEventArgs e)
		{
			this.onCiselnikChanged(sender);
		}

		
		private void txtOdStredisko_AfterTextChanged(object sender, EventArgs e)
		{
			this.onCiselnikChanged(sender);
		}
		private void onCiselnikChanged(object sender)
		{
			// Text changes rerun the operator layout logic, so visibility and the AfterValueChange
			// event follow every edit.
			cmdWhereOperators_SelectedIndexChanged(sender, null);
		}
		//Menit erovnost Od - Do
		private void cmdWhereOperators_SelectedIndexChanged(object sender, EventArgs e)
		{			
			//stredisko
			string value = this.cmdWhereOperatorsStredisko.VratOperatorZComboBoxu();
			
			//if Operator is BETWEEN, show the second part
			if (value == "between")
			{
				//musi se osetrit, aby uz zase nebyl viditelny
				if(!this.lblOdDoStredisko.Visible)
				{
					// The label's visibility serves as a flag, so the second box is shown only on
					// the switch into "between".
					txtOdStredisko.Enabled = true;
					lblOdDoStredisko.Visible = true;
					txtDoStredisko.Visible = true;

				}
			}
			else
			//if Operator is in the middle of a list of operators, hide the second part
			{
				if (value == "is null" || value == "is not null")
				{
					// Null tests need no value, so the boxes are disabled and cleared. This keeps
					// stale text out of the expression.
					this.txtOdStredisko.Enabled = false;
					txtOdStredisko.Text = null;
					txtDoStredisko.Text = null;
				}
				else
				{					
					txtOdStredisko.Enabled = true;					
				}
				// Any operator other than "between" hides the upper bound box.
				if(lblOdDoStredisko.Visible) //musi se osetrit, aby uz zase nebyl viditelny
				{
					lblOdDoStredisko.Visible = false;
					txtDoStredisko.Visible = false;
				}
			}

			//homologace

			value = this.cmdWhereOperatorsHOM.VratOperatorZComboBoxu();
			
			//if Operator is BETWEEN, show the second part
			if (value == "between")
			{
				//musi se osetrit, aby uz zase nebyl viditelny
				if(!this.lblOdDoHOM.Visible)
				{
					txtOdHOM.Enabled = true;
					lblOdDoHOM.Visible = true;
					txtDoHOM.Visible = true;
				};
			}
			else
				//if Operator is in the middle of a list of operators, hide the second part
			{
				if (value == "is null" || value == "is not null")
				{
					this.txtOdHOM.Enabled = false;
					txtOdHOM.Text = null;
					txtDoHOM.Text = null;
				}
				else
				{					
					txtOdHOM.Enabled = true;					
				}

				if(lblOdDoHOM.Visible)
				{
					lblOdDoHOM.Visible = false;
					txtDoHOM.Visible = false;
				}
			}

			// Listeners are notified after both rows have been laid out. When the call comes from
			// a text or key change, e is null.
			if (AfterValueChange != null)
				AfterValueChange(this, e);

		}
		/// <summary>
		/// Rozebrani vyrazu do promennych a nastaveni comboboxu setrizeni,smlouva,a textboxu na svuj puvodni stav
		/// </summary>
		/// <param name="vyraz">vyraz rozdeleny na tri casti => sloupec operator hodnota 1[AND hodnota 2] , pokud hodnota nasleduje za operatorem is prida se k nemu</param>
		public void RozeberVyraz(string vyraz)
		{
			// Nothing is parsed unless the expression mentions this control's UID or the "H$hom"
			// column; any other condition is left to other filter controls.
			if ((this.uid == null || vyraz.IndexOf(this.uid) == -1) && vyraz.IndexOf("H$hom") == -1 ) return;

			//pozice prvni mezery
			int pozice1 = vyraz.IndexOf(" ", 1);
			//pozice druhe mezery
			int pozice2 = vyraz.IndexOf(" ", pozice1 + 1);

			//operator
			string Operator = vyraz.Substring(pozice1 + 1, pozice2 - pozice1 - 1);
			//hodnota -> zacatek promene po druhou mezeru
			string Hodnota = vyraz.Substring(pozice2 + 1);
			// The column decides which row is restored. Only a match with the cost centre UID
			// selects that row; every other column goes to the homologation row.
			string vyrazInternal = vyraz.Substring(0, pozice1);

			if (this.txtOdStredisko.UID == vyrazInternal)
			{
				//pokud neni operator is
				if (Operator != "is")
					//pokud existuje mezi v hodnote
					if (vyraz.IndexOf("AND", 1) >= 0)
					{
						//index pro prvni ziskavani hodnot
						int position1;
						//druhy index pro prvni zisakavani hodnot
						int position2;
						//export prvni hodnoty bez klicovaicovacu
						position1 = Hodnota.IndexOf("'", 0); //prvni na pozici 0
						// Continuing the example, the first pair of apostrophes in "'a' AND c <=
						// 'b'" yields "a" for the lower box and the next pair yields "b" for the
						// upper box.
						position2 = Hodnota.IndexOf("'", position1 + 1);
						this.txtOdStredisko.Display = Hodnota.Substring(position1 + 1, position2 - position1 - 1);

						// pro druhou hodnotu
						position1 = Hodnota.IndexOf("'", position2 + 1);
						position2 = Hodnota.IndexOf("'", position1 + 1);
						this.txtDoStredisko.Display = Hodnota.Substring(position1 + 1, position2 - position1 - 1);
						// Both halves were parsed from ">=" and "<=", so the operator is reset to
						// "between" for the combo box lookup.
						Operator = "between"; //nastavit pro zkraceni
					}
					else //bez between
						this.txtOdStredisko.Display = Hodnota.Replace("'", ""); //nastavit pro zkraceni
				else //is
					Operator += " " + Hodnota; //nastavit pro zkraceni
				//zkraceni operatoru k hledani v ramci controlu
				Operator = "(" + Operator + ")";
				//prochazeni comboboxu
				for (int i = 0; i < this.cmdWhereOperatorsStredisko.Items.Count; i++)
				{
					// The loop does not stop at the first hit, so when several items contain the
					// text, the last one is selected.
					if (this.cmdWhereOperatorsStredisko.Items[i].ToString().IndexOf(Operator, 0) >= 0)
					{
						this.cmdWhereOperatorsStredisko.SelectedIndex = i;
					}
				}
			}
			else
			{
				//pokud neni operator is
				if (Operator != "is")
					//pokud existuje mezi v hodnote
					if (vyraz.IndexOf("AND", 1) >= 0)
					{
						//index pro prvni ziskavani hodnot
						int position1;
						//druhy index pro prvni zisakavani hodnot
						int position2;
						//export prvni hodnoty bez klicovaicovacu
						position1 = Hodnota.IndexOf("'", 0); //prvni na pozici 0
						// This is the same two-value extraction as for the cost centre row,
						// applied to the homologation boxes.
						position2 = Hodnota.IndexOf("'", position1 + 1);
						this.txtOdHOM.Display = Hodnota.Substring(position1 + 1, position2 - position1 - 1);

						// pro druhou hodnotu
						position1 = Hodnota.IndexOf("'", position2 + 1);
						position2 = Hodnota.IndexOf("'", position1 + 1);
						this.txtDoHOM.Display = Hodnota.Substring(position1 + 1, position2 - position1 - 1);
						Operator = "between"; //nastavit pro zkraceni
					}
					else //bez between
						this.txtOdHOM.Display = Hodnota.Replace("'", ""); //nastavit pro zkraceni
				else //is
					Operator += " " + Hodnota; //nastavit pro zkraceni
				//zkraceni operatoru k hledani v ramci controlu
				Operator = "(" + Operator + ")";
				//prochazeni comboboxu
				for (int i = 0; i < this.cmdWhereOperatorsHOM.Items.Count; i++)
				{
					// As above, the last matching combo item wins.
					if (this.cmdWhereOperatorsHOM.Items[i].ToString().IndexOf(Operator, 0) >= 0)
					{
						this.cmdWhereOperatorsHOM.SelectedIndex = i;
					}
				}
			}
		}
		private void afterKeyChangeEvent(object sender, string newKey, bool isCiselnikStredisek, bool isOd)
		{
			if (isCiselnikStredisek)
			{
				if (isOd)
				{
					// The homologation lookups are limited by the chosen cost centre. The "to" box
					// inherits the "from" key while its own is empty or an empty Guid.
					this.txtOdHOM.IDStredisko = newKey;
					if (this.txtDoHOM.IDStredisko == null || this.txtDoHOM.IDStredisko.Length == 0 || this.txtDoHOM.IDStredisko == Guid.Empty.ToString())
						this.txtDoHOM.IDStredisko = this.txtOdHOM.IDStredisko;
				}
				else
				{
					this.txtDoHOM.IDStredisko = newKey;
				}
			}
			// A key change also refreshes the layout and raises AfterValueChange.
			this.cmdWhereOperators_SelectedIndexChanged(sender, null);
		}


		/// <summary>
		/// Nastavi danou kontrolu na stejne hodnoty jako pri konstruktoru.
		/// </summary>
		public void Smaz()
		{
			//stredisko
			this.cmdWhereOperatorsStredisko.SelectedIndex = 0;
			this.txtOdStredisko.Display = "";
			this.txtDoStredisko.Display = "";
			this.txtOdStredisko.Enabled = true;
			this.txtDoStredisko.Visible = false;
			this.lblOdDoStredisko.Visible = false;


			//homologace
			this.cmdWhereOperatorsHOM.SelectedIndex = 0;
			// Selecting index 0 may raise SelectedIndexChanged and re-enable boxes, so the
			// explicit settings that follow ensure the reset state.
			this.txtOdHOM.Display = "";
			this.txtOdHOM.Enabled = true;
			this.txtOdHOM.Display = "";
			this.txtDoHOM.Visible = false;
			this.lblOdDoHOM.Visible = false;
		}

		#endregion
	}

#pragma warning restore 1591
}
