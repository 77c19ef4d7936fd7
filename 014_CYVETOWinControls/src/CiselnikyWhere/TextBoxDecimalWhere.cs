/*
 * A filter input for one decimal column: the user picks an operator and enters a single value, a
 * from–to range, or a semicolon-separated list. VratVyrazWhere turns UID, the operator and the
 * typed values into a WHERE fragment. PridejAddParams puts the same values into a parameter
 * hashtable and, when asked, returns a readable description. RozeberVyraz parses such a fragment
 * back into the inputs. Operator changes and text changes in all three boxes go through
 * cmdWhereOperators_SelectedIndexChanged, which decides which inputs are shown, moves the required
 * flag between txtOd and txtIn, and raises AfterOperatorChanged and AfterValueChange.
 */
using CYVETO.WinControls.Filter;

namespace CYVETO.WinControls.CiselnikyWhere
{
	public class TextBoxDecimalWhere : CYVETO.WinControls.Basic.AvUserControl
		, CYVETO.WinControls.Interfaces.IWhereAbleControl, CYVETO.WinControls.Interfaces.IWhereAbleControlPlus
        , CYVETO.WinControls.Interfaces.IUID
        , CYVETO.WinControls.Interfaces.IEnumerable, System.ICloneable
        , CYVETO.WinControls.Basic.IHasAvTextBoxButton
	{
		/// <summary>
		/// Operator picker. The two money boxes below hold the single value (txtOd) and, for
		/// between, the upper bound (txtDo), joined visually by lblOdDo.
		/// </summary>
		private CYVETO.WinControls.Filter.cmdWhereOperators cmdWhereOperators;
		private CYVETO.WinControls.Basic.AvTextBoxMoney txtOd;
		private CYVETO.WinControls.Basic.AvTextBoxMoney txtDo;
		private CYVETO.WinControls.Basic.AvLabel lblOdDo;
        public event AfterOperatorChangedDelegate AfterOperatorChanged;

        /// <summary>
        /// Applies the same mask to both bounds so a range is typed in one format.
        /// </summary>
        public void NastavMasku(string aMaska)
        {
            txtDo.Mask = aMaska;
            txtOd.Mask = aMaska;
        }

        public bool PriLostFocusDoplnDleMasky
        {
            set
            {
                txtOd.PriLostFocusDoplnDleMasky = value;
                txtDo.PriLostFocusDoplnDleMasky = value;
            }
        }

        public object Clone()
        {
            return new TextBoxDecimalWhere();
        }

        /// <summary>
        /// The Top and TabIndex pairs below are only stored and returned here, for whatever lays
        /// the control out in its simple or detail view.
        /// </summary>
        private int topProSimple = -1;

        public int TopProSimple        
		{
		    get
		    {
		        return topProSimple;
		    }

		    set
		    {
		        topProSimple = value;
		    }
		}

        private int tabIndexProSimple = 0;

        public int TabIndexProSimple
        {
            get
            {
                return tabIndexProSimple;
            }

            set
            {
                tabIndexProSimple = value;
            }
        }

        private int topProDetail = 0;
        public int TopProDetail
		{
			get
			{
				return topProDetail;
			}

			set
			{
				topProDetail = value;
			}
		}

		private int tabIndexProDetail = 0;

		public int TabIndexProDetail
		{
			get
			{
				return tabIndexProDetail;
			}

			set
			{
				tabIndexProDetail = value;
			}
		}

		/// <summary>
		/// Only txtOd is set directly; the selection handler copies the flag to txtIn or txtDo when
		/// those inputs are the visible ones.
		/// </summary>
		public void NastavPovinne(bool jak)
		{
			this.txtOd.Povinne = jak;
		}

		/// <summary>
		/// List box for the in operator. It is built in the constructor, not in
		/// InitializeComponent, and is released by Clean.
		/// </summary>
		CYVETO.WinControls.Basic.AvTextBoxButtonFiltrInt txtIn;
		/// <summary>
		/// Operator captions shown in the picker; each ends with the SQL operator in parentheses,
		/// which RozeberVyraz matches on.
		/// </summary>
		private string[] polozky;
		private string[] povoleneOperatory = null;
		private string prednastavitOperator = null;

		/// <summary>
		/// The handler is called directly afterwards so the visible inputs and required flags match
		/// the preset operator straight away. The handler then receives null sender and args.
		/// </summary>
		public void NastavOperatory(string[] PovoleneOperatory, string PrednastavitOperator, string HodnotaKPredvyplneni)
		{
			this.povoleneOperatory = PovoleneOperatory;
			this.prednastavitOperator = PrednastavitOperator;
			this.cmdWhereOperators.NastavOperatory(PovoleneOperatory, PrednastavitOperator, HodnotaKPredvyplneni);
			cmdWhereOperators_SelectedIndexChanged(null, null);
		}

		public string[] PovoleneOperatory
		{
			get
			{
				return this.povoleneOperatory;
			}
		}
		public string PrednastavitOperator
		{
			get
			{
				return this.prednastavitOperator;
			}
		}

        [System.ComponentModel.DefaultValue(FilterRezim.Uzivatelsky)]
		private  FilterRezim rezim=FilterRezim.Uzivatelsky;

		public FilterRezim Rezim
		{
			get
			{
				return rezim;
			}
			set
			{
				rezim = value;
			}
		}


        /// <summary>
        ///     Puvodne se zde ukladal nazev sloupce ze SQL dotazu.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
		public System.String SQLColumnName = "";


		private bool zobrazitOperatorVycet = true;
        public bool ZobrazitOperatorVycet
        {
            get { return zobrazitOperatorVycet; }
            // Switching the flag off rebuilds the list without the in entry, so the picker can no
            // longer offer a value list.
            set
            {
                zobrazitOperatorVycet = value;
                if (zobrazitOperatorVycet)
                    polozky = new string[] { "je rovno (=)              ", "různé (<>)                ", "je větší (>)              ", 
												"je menší (<)              ", "od - do (between)         ", "výčet (in)                ",
												"je prázdný (is null)      ", "není prázdný (is not null)" };
                else
                    polozky = new string[] { "je rovno (=)              ", "různé (<>)                ", "je větší (>)              ", 
												"je menší (<)              ", "od - do (between)         ",
												"je prázdný (is null)      ", "není prázdný (is not null)" };

                cmdWhereOperators.Operators = polozky;
            }
        }

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Enum definition handed to the list picker dialog opened from txtIn.
		/// </summary>
		private CYVETO.WinControls.Filter.cDefiniceEnum definiceEnum = new CYVETO.WinControls.Filter.cDefiniceEnum();

		public TextBoxDecimalWhere()
			: base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// txtIn sits where txtOd starts and is as wide as the whole range row, so it replaces
			// both boxes. With the designer layout its width is 266 - 88 + 150 = 328 and its
			// height is 20.
			txtIn = new CYVETO.WinControls.Basic.AvTextBoxButtonFiltrInt();
			txtIn.Visible = false;
			txtIn.EnableEdit = true;
			txtIn.Location = this.txtOd.Location;
			txtIn.Size = new System.Drawing.Size(this.txtDo.Location.X - txtOd.Location.X + txtDo.Width, txtOd.Height);
			this.Controls.Add(txtIn);
			// Typing in the list box goes through the same handler as the operator picker, so
			// AfterValueChange also fires for list edits.
			txtIn.TextChanged += new System.EventHandler(cmdWhereOperators_SelectedIndexChanged);
			txtIn.ButtonClick += new System.EventHandler(txtIn_ButtonClick);

			polozky = new string[] { "je rovno (=)              ", "různé (<>)                ", "je větší (>)              ", 
									 "je menší (<)              ", "od - do (between)         ", "výčet (in)                ",
									 "je prázdný (is null)      ", "není prázdný (is not null)"};
			cmdWhereOperators.Operators = polozky;
		}

		/// <summary>
		/// Detaches the handlers before disposing txtIn so the disposed box no longer calls back
		/// into this control.
		/// </summary>
		public void Clean()
		{
			this.Controls.Remove(txtIn);
			txtIn.TextChanged -= new System.EventHandler(cmdWhereOperators_SelectedIndexChanged);
			txtIn.ButtonClick -= new System.EventHandler(txtIn_ButtonClick);

			txtIn.OdstranSiObjekty();
			txtIn.Dispose();
			txtIn = null;
		}

		public cDefiniceEnum DefiniceEnum
		{
			get
			{
				return this.definiceEnum;
			}
			set
			{
				this.definiceEnum = value;
			}
		}

        /// <summary>
        ///     Data pro vyber z vycitu.  Umožňuje specifikovat vlastní data.
        ///     Jde o virtuální vlastnost.
        /// </summary>
        protected virtual CYVETO.WinControls.Agendy.DataProSeznam DifferentDataProIn
        {
            get; set;
        }

        /// <summary>
        /// Zobrazuje ciselnik vyber
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void txtIn_ButtonClick(object sender, System.EventArgs e)
        {
            // Opens the list picker. If txtIn has text, the rows whose col value is in that text
            // are selected first. On OK, txtIn is rebuilt from the col values of the selected
            // rows. If GetSelectedRows returns null, the old text stays.
            CYVETO.WinControls.CiselnikyVyber.CiselnikVycetVyber cvv = new CYVETO.WinControls.CiselnikyVyber.CiselnikVycetVyber(definiceEnum, false, null, null, false, DifferentDataProIn);

            if (txtIn.Text.Length > 0)
            {
                cvv.Grid.AvROGrid1.SelectRows(new int[] { -1 });
                // Values in txtIn are separated by semicolons, e.g. "5;12.5" pre-selects the rows
                // with col 5 and 12.5.
                string[] values = txtIn.Text.Split(";".ToCharArray());
                cvv.Grid.AvROGrid1.SelectRows("col", values);
            }

            if (System.Windows.Forms.DialogResult.OK == cvv.ShowAsDialog())
            {
                System.Data.DataTable dt = cvv.Grid.GetSelectedRows();
                if (dt == null)
                    return;
                txtIn.Text = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                    txtIn.Text += dt.Rows[i]["col"].ToString() + ";";

                // Removes the trailing ";". If the table has no rows the text stays empty.
                if (txtIn.Text.Length > 0)
                    txtIn.Text = txtIn.Text.Substring(0, txtIn.Text.Length - 1);
            }

        }

        public event System.EventHandler AfterValueChange;

        private string uid = null;
        /// <summary>
        /// Pro merge filtru - plne jmeno ( s nazvem tabulky ) prvku pro SQL
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        public string UID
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

        /// <summary>
        ///     Vrátí MS SQL WHERE klausuli.
        /// </summary>
        /// <param name="cesky">
        ///     Zda se maj otázníky (nemají se použít AddParams) nebo přímo čeština (použít ne AddParams) - u češtiny je částka v kultuře klienta, jinak s desetinnou tečkou.
        /// </param>
        /// <returns>
        ///     MS SQL WHERE klausule
        /// </returns>
        public string VratVyrazWhere(bool cesky)
        {
            string wh = null;
            string op = this.cmdWhereOperators.VratOperatorZComboBoxu();
            // A fragment is built only when UID is set and the operator has what it needs: a from
            // value, both bounds for between, a non-blank list for in, or nothing for the null
            // checks. Otherwise the result is null.
            if (this.UID != null && // pro falesne nastaveni prazdne boxy nevraci filtr
                ((this.txtOd.Text.Length > 0 && op != "between")
                || (this.txtOd.Text.Length > 0 && txtDo.Text.Length > 0 && op == "between")
                || op == "is null"
                || op == "is not null"
                || (op == "in" && txtIn.Text.Trim().Length > 0)))
            { 
                wh = this.UID;

				switch (op)
				{
					case "between":
						// With UID Castka, bounds 100 and 200 and cesky false this yields: Castka
						// >= '100' AND Castka <= '200'.
						wh += " >= '"+ hodnotaDoPodminky(this.txtOd, cesky) + "'";
						wh += " AND "+ this.UID + " <= '"+ hodnotaDoPodminky(this.txtDo, cesky) +"'";
						break;
					case "is null":
						wh = wh + " " + op;
						break;
					case "is not null":
						wh = wh + " " + op;
						break;
					case "in":
						// Single quotes are doubled and every semicolon becomes a
						// quote-comma-quote separator, so a list of 1;2 gives: Castka in ('1',
						// '2').
						wh += " " + op + " ('"+ this.txtIn.Text.Replace("'", "''").Replace(";","', '") + "')";
                        if (txtIn.Text.Trim().Length == 0)
                            wh = null;
						break;
					default:
						// The other operators (=, <>, >, <) are written as UID, operator and the
						// quoted from value, e.g. Castka > '50'.
						wh = wh + " " + op + " '";
						wh = wh + hodnotaDoPodminky(this.txtOd, cesky) + "'";
						break;
				}
            }
            if (this.Rezim == FilterRezim.KompaktoveRozhrani2012)
            {
                // In this mode the grid-syntax fragment is converted with the column typed as
                // System.Decimal. SQLColumnName is used as the target column when set; otherwise
                // UID is used.
                if (wh != null)
                    wh = CYVETO.WinControls.Filter.FilterSluzby.ConvertGridSyntaxToSQLWhere(wh, new string[] { this.UID }, new string[] { "System.Decimal" }, this.SQLColumnName == "" ? new string[] { this.UID } : new string[] { this.SQLColumnName });
            }

            return wh;
        }


        /// <summary>
        /// Castka do podminky: SQL cte cislo s desetinnou teckou (1200.00), cesky popis ji ukazuje v kulture klienta.
        /// </summary>
        private static string hodnotaDoPodminky(CYVETO.WinControls.Basic.AvTextBoxMoney txt, bool cesky)
        {
            // Invariant culture always writes a decimal point, e.g. 1200.5, whatever culture the
            // client uses.
            return cesky ? txt.Hodnota.ToString() : txt.Hodnota.ToDecimal().ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TextBoxIntWhere));
			this.lblOdDo = new CYVETO.WinControls.Basic.AvLabel();
			this.txtOd = new CYVETO.WinControls.Basic.AvTextBoxMoney();
			this.cmdWhereOperators = new CYVETO.WinControls.Filter.cmdWhereOperators();
			this.txtDo = new CYVETO.WinControls.Basic.AvTextBoxMoney();
			this.SuspendLayout();
			// 
			// lblOdDo
			// 
			this.lblOdDo.Location = new System.Drawing.Point(250, 4);
			this.lblOdDo.Name = "lblOdDo";
			this.lblOdDo.Size = new System.Drawing.Size(8, 13);
			this.lblOdDo.TabIndex = 3;
			this.lblOdDo.Text = "-";
			// 
			// txtOd
			// 
            this.txtOd.Location = new System.Drawing.Point(88, 0);
            this.txtOd.Name = "txtOd";
            this.txtOd.Size = new System.Drawing.Size(150, 20);
            this.txtOd.TabIndex = 0;
            this.txtOd.Text = "";
            this.txtOd.TextChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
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
            // txtDo
            // 
            this.txtDo.Location = new System.Drawing.Point(266, 0);
            this.txtDo.Name = "txtDo";
            this.txtDo.Size = new System.Drawing.Size(150, 20);
            this.txtDo.TabIndex = 1;
            this.txtDo.Text = "";
            this.txtDo.TextChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            // 
            // TextBoxDecimalWhere
            // 
            this.Controls.Add(this.lblOdDo);
            this.Controls.Add(this.cmdWhereOperators);
            this.Controls.Add(this.txtDo);
            this.Controls.Add(this.txtOd);
            this.Name = "TextBoxIntWhere";
            this.Size = new System.Drawing.Size(444, 21);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Runs on operator change, on any text change in txtOd, txtDo or txtIn, and when called
		/// directly from NastavOperatory. It fixes which inputs are visible and enabled before it
		/// raises the events.
		/// </summary>
		private void cmdWhereOperators_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string op = cmdWhereOperators.VratOperatorZComboBoxu();
			if (op == "between")
			{
				// The range row is only shown when the label is hidden, so repeated calls for
				// between do not toggle anything.
				if (lblOdDo.Visible==false)
				{
					this.txtOd.Enabled = true;
					this.lblOdDo.Visible = true;
					this.txtDo.Visible = true;
				}
				if (AfterOperatorChanged != null)
				{
					AfterOperatorChanged(this, true, true);
				}
			}
			else
			{
				if (op == "is null" || op == "is not null")
				{
					// The null checks take no value, so the boxes are cleared and txtOd is
					// disabled. The event gets false, false here, true, true for between and true,
					// false for all other operators.
					this.txtOd.Enabled = false;
					this.txtOd.Text = null;
					this.txtDo.Text = null;
					if (AfterOperatorChanged != null) { AfterOperatorChanged(this, false, false); }
				}
				else
				{
					this.txtOd.Enabled = true;
					if (AfterOperatorChanged != null) { AfterOperatorChanged(this, true, false); }
				}
				if (lblOdDo.Visible)
				{
					this.lblOdDo.Visible = false;
					this.txtDo.Visible = false;
				}
			}

			// For in, the list box replaces the range row. The required flag moves from txtOd to
			// txtIn and moves back when another operator is chosen, so only the visible input is
			// marked required.
			if (op == "in")
			{
				txtOd.Visible = false;
				txtDo.Visible = false;
				lblOdDo.Visible = false;
				txtIn.Visible = true;
				if (txtOd.Povinne)
				{
					txtIn.Povinne = txtOd.Povinne;
					txtOd.Povinne = false;
				}
			}
			else
			{
				txtOd.Visible = true;
				txtIn.Visible = false;
				if (txtIn.Povinne)
				{
					txtOd.Povinne = txtIn.Povinne;
					txtIn.Povinne = false;
				}
			}
			// The upper bound is required only while it is shown and the from value is required.
			txtDo.Povinne = txtDo.Visible && txtOd.Povinne;

			// Searches up the parent chain to the first AvFormBasedOnUserControl and asks it to
			// highlight this control as required. Nothing is highlighted when no such ancestor
			// exists.
			System.Windows.Forms.Control parentControl = this.Parent;
			if (txtOd.Povinne || txtIn.Povinne)
				while (parentControl != null)
				{
					if (parentControl is CYVETO.WinControls.Custom.AvFormBasedOnUserControl)
					{
						((CYVETO.WinControls.Custom.AvFormBasedOnUserControl)parentControl).ZvyrazniPovinne(this, true);
						break;
					}
					parentControl = parentControl.Parent;
				} 
            if (AfterValueChange != null)
                AfterValueChange(this, e);
        }

        /// <summary>
        /// Nastaví hodnoty
        /// </summary>
        /// <param name="hodnota1">Hodnota od - parametr NE MENI! Proto je string, protoze se pak meni vstupni string ;)</param>
        /// <param name="hodnota2">Hodnota do - parametr NE MENI! Proto je string, protoze se pak meni vstupni string ;)</param>
        public void NastavHodnoty(string hodnota1, string hodnota2)
        {
            // A null argument leaves that box unchanged; an empty string clears it.
            if (hodnota1 != null)
                this.txtOd.Text = hodnota1;
            if (hodnota2 != null)
                this.txtDo.Text = hodnota2;
        }


        ///<summary>
        /// Vrací AddParams - (<param name="UID"/>_od, hodnota) [,(<param name="UID"/>_do, hodnota)]
        /// </summary>
        /// <param name="addp">Kam se budou parametry zapisovat</param>
        public override string PridejAddParams(ref System.Collections.Hashtable addp, bool cesky)
        {
            string res = null;
            string op = this.cmdWhereOperators.VratOperatorZComboBoxu();
            // Hashtable.Add throws on an existing key, so the keys from an earlier call are
            // removed first. For UID Castka the keys are Castka_od and Castka_do.
            if (addp[UID + "_od"] != null)  // kvuli operatorum mezi objekty - pro override addParams
                addp.Remove(UID + "_od");
            if (addp[UID + "_do"] != null)
                addp.Remove(UID + "_do");
            // Uses the same operator checks as VratVyrazWhere, but tests the parsed Hodnota values
            // instead of the raw text.
            if (this.UID != null && 
                ((this.txtOd.Hodnota.IsNull == false && op != "between") 
                || (this.txtOd.Hodnota.IsNull == false && txtDo.Hodnota.IsNull == false && op == "between")
                || op == "is null" || op == "is not null"
                || (op == "in" && txtIn.Text.Trim().Length > 0)))
            {
                addp.Add(UID + "_od", this.txtOd.Hodnota.ToDecimal());
                res = this.UID + " " + this.txtOd.Text;
                // Castka_do is added only for between. The description then reads like "Castka od
                // 100 do 200" instead of UID plus the from text.
                if (this.txtDo.Hodnota.IsNull == false && op == "between")
                {
                    addp.Add(UID + "_do", this.txtDo.Hodnota.ToDecimal());
                    res = this.UID + " od " + this.txtOd.Text + " do " + this.txtDo.Text;
                }
            }

            // Parameters are added either way; the description is returned only when cesky is
            // true.
            if (!cesky)
                res = null;
            return res;
        }
		
		#region IWherePopisovatel Members

		/// <summary>
		/// Reads back the form VratVyrazWhere produces. The word between the first two spaces is
		/// the operator; everything after it is the value part. For "Castka &gt; '123'" the
		/// operator is &gt;, the value part is '123', txtOd gets 123, and the picker entry
		/// containing "(&gt;)" is selected.
		/// </summary>
		public void RozeberVyraz(string vyraz)
		{
			//"Cislo_smlouvy >= '123' AND Cislo_smlouvy <= '321'
			//"Cislo_smlouvy > '123'
			//"Cislo_smlouvy is not null
			//"Cislo_smlouvy = '124'
			int prvni = vyraz.IndexOf(" ",1);
			int druha = vyraz.IndexOf(" ",prvni+1);
			string op = vyraz.Substring(prvni + 1, druha - prvni - 1);
			string zbytek = vyraz.Substring(druha + 1);
			if (op != "is")
			{
				// For "Castka >= '1' AND Castka <= '2'" the value part is "'1' AND Castka <= '2'".
				// The first quoted pair fills txtOd and the second fills txtDo.
				if (vyraz.IndexOf("AND", 1) >= 0)
				{
					int jednaPrvni = zbytek.IndexOf("'", 0);
					int jednaDruha = zbytek.IndexOf("'", jednaPrvni + 1);
					this.txtOd.Hodnota = zbytek.Substring(jednaPrvni + 1, jednaDruha - jednaPrvni - 1);
					int dvaPrvni = zbytek.IndexOf("'", jednaDruha + 1);
					int dvaDruha = zbytek.IndexOf("'", dvaPrvni + 1);
                    this.txtDo.Hodnota = zbytek.Substring(dvaPrvni + 1, dvaDruha - dvaPrvni - 1);
					op = "between";

				}
				else
				{
					//Cislo_smlouvy ('CO', 'NEVIM', 'FAKT')
                    //Cislo_smlouvy ('1', '3', '2', '44', '556', '222333')
					if (op == "in")
					{
						// For "('1', '2')" removing quotes gives "(1, 2)", the separators become
						// semicolons, "(1;2)", and the outer parentheses are cut, leaving 1;2.
						string hod = zbytek.Replace("'", "").Replace(", ", ";");
                        txtIn.Text = hod.Substring(1, hod.Length - 2);
					}
					else
						this.txtOd.Hodnota = zbytek.Replace("'", "");
				}
			}
			else
				op = op + " " + zbytek;
		
			// Matching on the parenthesised operator keeps the entries apart: "(<)" does not occur
			// in "(<>)", and "(is null)" does not occur in "(is not null)". The last matching
			// entry wins.
			op = "(" + op + ")";
			for(int i = 0; i < this.cmdWhereOperators.Items.Count; i++)
			{
				if (this.cmdWhereOperators.Items[i].ToString().IndexOf(op,0)>=0)
				{
					this.cmdWhereOperators.SelectedIndex = i;
				}
			}
		}

		/// <summary>
		/// Resets to the first operator and the single-value layout. The range row and the list box
		/// are hidden.
		/// </summary>
		public void Smaz()
		{
			this.cmdWhereOperators.SelectedIndex = 0;
			this.txtOd.Text = "";
			this.txtOd.Enabled = true;
			this.txtOd.Text = "";
			this.txtDo.Visible = false;
			this.lblOdDo.Visible = false;
			this.txtIn.Visible = false;
		}

		#endregion
	}
}
