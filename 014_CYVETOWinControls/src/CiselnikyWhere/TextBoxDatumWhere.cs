/*
 * Provides a date filter control that combines an operator combo box, a from/to pair of date boxes
 * and a hidden list box for the "in" operator, and turns their state into a filter condition.
 * Changing the operator, either date or the list text runs one shared handler, which shows the
 * inputs that operator needs, moves the required flag onto the visible input and raises
 * AfterOperatorChanged and AfterValueChange. VratVyrazWhere builds the condition text from that
 * state, and Rezim can rewrite it for grid or SQL syntax. PridejAddParams instead puts the dates
 * into a parameter table keyed by UID. RozeberVyraz parses a condition string back into the
 * controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.CiselnikyVyber;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.CiselnikyWhere
{
	public class TextBoxDatumWhere : CYVETO.WinControls.Basic.AvUserControl, IWhereAbleControl, IWhereAbleControlPlus, IUID, CYVETO.WinControls.Interfaces.IEnumerable, ICloneable, IHasAvTextBoxButton
	{
		/// <summary>
		/// Selects which column the list dialog reads values from ("colD" or "col"), and whether an
		/// "in" condition converts the column to text with SQL Server style 104 (dd.mm.yyyy); it is
		/// set only through the bool constructor.
		/// </summary>
		private bool readFromSQLServer = false;
		private System.ComponentModel.Container components = null;
		private CYVETO.WinControls.Filter.cmdWhereOperators cmdWhereOperators;
		private CYVETO.WinControls.Basic.AvTextBoxDatum txtOd;
		private CYVETO.WinControls.Basic.AvTextBoxDatum txtDo;
		private CYVETO.WinControls.Basic.AvLabel lblOdDo;
		/// <summary>
		/// Created in the constructor rather than in InitializeComponent; it holds the
		/// ';'-separated values for the "in" operator and is released by Clean.
		/// </summary>
		private CYVETO.WinControls.Basic.AvTextBoxButtonFiltrDatum txtIn;

		private int topProSimple = -1;
		/// <summary>
		/// Copies only the readFromSQLServer setting; the clone's UID, operators, mode and entered
		/// values start at their defaults.
		/// </summary>
		public object Clone()
		{
			return new TextBoxDatumWhere(readFromSQLServer);
		}

		public int TopProSimple
		{
			get { return topProSimple; }
			set { topProSimple = value; }
		}
		private int tabIndexProSimple;
		public int TabIndexProSimple
		{
			get { return tabIndexProSimple; }
			set { tabIndexProSimple = value; }
		}
		private int topProDetail;
		public int TopProDetail
		{
			get { return topProDetail; }
			set { topProDetail = value; }
		}
		private int tabIndexProDetail;
		public int TabIndexProDetail
		{
			get { return tabIndexProDetail; }
			set { tabIndexProDetail = value; }
		}

		public event AfterOperatorChangedDelegate AfterOperatorChanged;

		#region Datum Od/Do

		/// <summary>
		/// Datum z prvního kalendáøe bez øetìzcoù (ISO syntax yyyy-MM-dd hh:mm:ss)
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DBDateTime DatumOd
		{
			get
			{
				return txtOd.Datum;
			}
			set
			{
				txtOd.Datum = value;
			}
		}

		/// <summary>
		/// Datum z druhého kalendáøe bez øetìzcoù (ISO syntax yyyy-MM-dd hh:mm:ss)
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DBDateTime DatumDo
		{
			get
			{
				return txtDo.Datum;
			}
		}
		#endregion

		public void NastavPovinne(bool jak)
		{
			txtOd.Povinne = jak;
		}

		private string[] povoleneOperatory = null;
		private string prednastavitOperator = null;

		/// <summary>
		/// Stores the lists for the getters below and passes them to the combo box. It then runs
		/// the operator handler directly with a null sender and args, so the visible inputs match
		/// the preset operator at once; AfterValueChange therefore receives null EventArgs.
		/// </summary>
		public void NastavOperatory(string[] PovoleneOperatory, string PrednastavitOperator, string HodnotaKPredvyplneni)
		{
			this.povoleneOperatory = PovoleneOperatory;
			this.prednastavitOperator = PrednastavitOperator;
			cmdWhereOperators.NastavOperatory(PovoleneOperatory, PrednastavitOperator, HodnotaKPredvyplneni);
			cmdWhereOperators_SelectedIndexChanged(null, null);
		}

		public string[] PovoleneOperatory
		{
			get { return this.povoleneOperatory; }
		}

		public string PrednastavitOperator
		{
			get { return this.prednastavitOperator; }
		}

		[DefaultValue(FilterRezim.DHTMLForm)]
		private FilterRezim rezim = FilterRezim.DHTMLForm;
		public FilterRezim Rezim
		{
			get { return this.rezim; }
			set { rezim = value; }
		}

		[DefaultValue("")]
		public string SQLColumnName = "";

		private bool zobrazitOperatorVycet = true;

		/// <summary>
		/// Jestli vidìt pseudooperator _ve_vyètù_
		/// </summary>
		public virtual bool ZobrazitOperatorVycet
		{
			get { return zobrazitOperatorVycet; }
			// Replaces the whole operator list; both lists keep the same padded entries in the
			// same order, and only the "výčet (in)" entry is left out when the value is false.
			set
			{
				zobrazitOperatorVycet = value;
				string[] operatory;
				if (zobrazitOperatorVycet)
				{
					operatory = new String[] {
                                                 "je rovno (=)              ", 
                                                 "různé (<>)                ",
                                                 "je větší (>)              ",
                                                 "je menší (<)              ",
                                                 "od - do (between)         ",
                                                 "výčet (in)                ",
                                                 "je prázdný (is null)      ",
                                                 "není prázdný (is not null)" };
				}
				else
				{
					operatory = new String[] {
                                                 "je rovno (=)              ", 
                                                 "různé (<>)                ",
                                                 "je větší (>)              ",
                                                 "je menší (<)              ",
                                                 "od - do (between)         ",
                                                 "je prázdný (is null)      ",
                                                 "není prázdný (is not null)" };
				}
				cmdWhereOperators.Operators = operatory;
			}
		}

		private CYVETO.WinControls.Filter.cDefiniceEnum definiceEnum = new cDefiniceEnum();

		public TextBoxDatumWhere()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// The list box covers the whole date area: it starts at txtOd, and its width of 200 -
			// 88 + 80 = 192 reaches the right edge of txtDo, using the designer positions.
			txtIn = new AvTextBoxButtonFiltrDatum();
			txtIn.Visible = false;
			txtIn.EnableEdit = false;
			txtIn.Location = txtOd.Location;
			txtIn.Size = new Size(txtDo.Location.X - txtOd.Location.X + txtDo.Width, txtOd.Height);
			Controls.Add(txtIn);
			// Edits of the list text go through the same handler as operator and date changes.
			txtIn.TextChanged += new EventHandler(cmdWhereOperators_SelectedIndexChanged);
			txtIn.ButtonClick += new EventHandler(txtIn_ButtonClick);
			this.txtOd.DorovnavatDnesek = false;
			this.txtDo.DorovnavatDnesek = false;
			string[] operatory = new String[] {
                                                  "je rovno (=)              ", 
                                                  "různé (<>)                ",
                                                  "je větší (>)              ",
                                                  "je menší (<)              ",
                                                  "od - do (between)         ",
                                                  "výčet (in)                ",
                                                  "je prázdný (is null)      ",
                                                  "není prázdný (is not null)" };
			cmdWhereOperators.Operators = operatory;
			// Both dates start empty, so a non-null operator produces no condition until a date is
			// entered.
			this.txtOd.Datum = DBDateTime.Null;
			this.txtDo.Datum = DBDateTime.Null;
			readFromSQLServer = false;
		}

		/// <summary>
		/// Detaches, disposes and nulls the list box; members that read txtIn, including the
		/// operator handler, VratVyrazWhere and RozeberVyraz, must not be called afterwards.
		/// </summary>
		public void Clean()
		{
			Controls.Remove(txtIn);
			txtIn.TextChanged -= new EventHandler(cmdWhereOperators_SelectedIndexChanged);
			txtIn.ButtonClick -= new EventHandler(txtIn_ButtonClick);
			txtIn.OdstranSiObjekty();
			txtIn.Dispose();
			txtIn = null;
		}

		public cDefiniceEnum DefiniceEnum
		{
			get
			{
				return definiceEnum;
			}
			set
			{
				definiceEnum = value;
			}
		}

		protected virtual DataProSeznam DifferentDataProIn { get; set; }

		public void txtIn_ButtonClick(object sender, EventArgs e)
		{
			// Opens the selection list built from DefiniceEnum, passing readFromSQLServer and
			// DifferentDataProIn along.
			CiselnikVycetVyber seznam = new CiselnikVycetVyber(definiceEnum, false, null, null, readFromSQLServer, this.DifferentDataProIn);

			// When values are already entered, calls SelectRows with -1 first and then selects the
			// rows whose "col" value matches one of the ';'-separated entries.
			if (this.txtIn.Text.Length > 0)
			{
				seznam.Grid.AvROGrid1.SelectRows(new int[] { -1 });
				string[] radky = this.txtIn.Text.Split(";".ToCharArray());
				seznam.Grid.AvROGrid1.SelectRows("col", radky);
			}

			// Cancelling, or getting a null table back, leaves the current text unchanged.
			if (DialogResult.OK != seznam.ShowAsDialog()) return;
			DataTable DTRadky = seznam.Grid.GetSelectedRows();
			if (DTRadky == null) return;
			txtIn.Text = "";
			string vratnaHodnota = "";

			//Vypnu handler, aby nedelal kopa pokudilosti v GetString
			this.txtIn.TextChanged -= new EventHandler(cmdWhereOperators_SelectedIndexChanged);
			for (int i = 0; i < DTRadky.Rows.Count; i++)
			{
				if (this.readFromSQLServer)
					vratnaHodnota = DTRadky.Rows[i]["colD"].ToString();
				else
					vratnaHodnota = DTRadky.Rows[i]["col"].ToString();

				// Keeps only the part before the first space, so a value such as "A1 text"
				// contributes "A1".
				if (vratnaHodnota.IndexOf(" ") != -1)
					vratnaHodnota = vratnaHodnota.Substring(0, vratnaHodnota.IndexOf(" "));
				txtIn.Text += vratnaHodnota + ";";
			}
			// Reattached before the trailing ';' is removed, so that final assignment fires the
			// operator handler once for the whole list.
			this.txtIn.TextChanged += new EventHandler(cmdWhereOperators_SelectedIndexChanged);
			// Strips the trailing ';'. If the dialog returned zero rows, Text stays "".
			if (txtIn.Text.Length > 0)
				txtIn.Text = txtIn.Text.Substring(0, txtIn.Text.Length - 1);
		}

		/// <summary>
		/// readFromSQLServer is set only after this() has run, so the parameterless constructor
		/// always sees false.
		/// </summary>
		public TextBoxDatumWhere(bool readFromSQLServer) : this()
		{
			this.readFromSQLServer = readFromSQLServer;
		}

		/// <summary>
		/// Je to aby textbox mohl nastavit IsDirty
		/// </summary>
		public event EventHandler AfterValueChange;

		/// <summary>
		/// Identifikator ovládacího prvku - používá se pro generování SQL dotazù
		/// Bez destence, napø. TextBoxZkratka
		/// </summary>
		[DefaultValue((string)null)]
		public string UID
		{
			get
			{
				return uid;
			}
			set
			{
				uid = value;
			}
		}

		private string uid = null;

		/// <summary>
		/// Pøidá parametr odvozený z controlu pro pøedání do jakéhokoli dotazu instance AvROGridu
		/// </summary>
		/// <param name="addp">Kam se má parametr pøidat</param>
		/// <param name="cesky">Jestli chci èitelný nebo výsledný parametr</param>
		/// <returns>Parametr ve výsledném SQL nebo chcete-li èitelný text</returns>
		public override string PridejAddParams(ref Hashtable addp, bool cesky)
		{
			// Returns the readable summary only when cesky is true; otherwise the table entries
			// are the only output.
			string retVal = null;
			string operMode = cmdWhereOperators.VratOperatorZComboBoxu();
			// Old entries are removed first because Hashtable.Add throws on an existing key, and
			// so that a filter that no longer applies leaves no stale dates behind.
			if (addp[UID + "_od"] != null) addp.Remove(UID + "_od");
			if (addp[UID + "_do"] != null) addp.Remove(UID + "_do");
			// Uses the same acceptance test as VratVyrazWhere: with UID set, a from date for
			// single-value operators or both dates for between; always for the null checks; and
			// for in, a non-empty list.
			if ((UID != null && ((!txtOd.Datum.IsNull && operMode != "between") || (!txtOd.Datum.IsNull && !txtDo.Datum.IsNull && operMode == "between"))) || operMode == "is null" || operMode == "is not null"
				|| (operMode == "in" && txtIn.Text.Trim().Length > 0))
			{
				// _od is added in every accepted case and _do only for between; the readable text
				// becomes "UID from" or "UID od from do to".
				addp.Add(UID + "_od", txtOd.Datum.ToDateTime());
				retVal = UID + " " + txtOd.Text;
				if (!txtDo.Datum.IsNull && operMode == "between")
				{
					addp.Add(UID + "_do", txtDo.Datum.ToDateTime());
					retVal = UID + " od " + txtOd.Text + " do " + txtDo.Text;
				}
			}
			if (!cesky)
				retVal = null;

			return retVal;
		}

		/// <summary>
		/// Vrací SQL výraz odpovídající zvolenému operátoru a datùm v pøíslušných kalendáøích
		/// </summary>
		/// <param name="cesky">Jestli mám do výrazu vrátit datum v èeské verzi</param>
		/// <returns>SQL podmínka odpovídající stavu controlu</returns>
		public virtual string VratVyrazWhere(bool cesky)
		{
			string retVal = null;
			// When ModAddParams is true, the values travel only through PridejAddParams and no
			// condition text is returned.
			if (ModAddParams) return retVal; //V pøípadì použití addparams nemá cenu dále zjišovat pøíslušný vıraz
			string operMode = cmdWhereOperators.VratOperatorZComboBoxu();
			if ((UID != null && ((!txtOd.Datum.IsNull && operMode != "between") || (!txtOd.Datum.IsNull && !txtDo.Datum.IsNull && operMode == "between"))) || operMode == "is null" || operMode == "is not null"
				|| (operMode == "in" && txtIn.Text.Trim().Length > 0))
			{
				// retVal starts as null, so += yields just UID; dates are written as dd.MM.yyyy
				// HH:mm:ss unless cesky asks for the short Czech form.
				retVal += UID;
				string odRet = txtOd.Datum.ToString("dd.MM.yyyy HH:mm:ss");
				if (cesky)
					if (!txtOd.Datum.IsNull)
						odRet = txtOd.Datum.ToDateTime().CYVETOToShortDateString(true);
				string doRet = "";
				switch (operMode)
				{
					case "between":
						doRet = txtDo.Datum.ToString("dd.MM.yyyy HH:mm:ss");
						if (cesky)
							if (!txtDo.Datum.IsNull)
								doRet = txtDo.Datum.ToDateTime().CYVETOToShortDateString(true);
						// For UID X and dates D1 and D2 this yields X >= 'D1' AND X <= 'D2'.
						retVal += " >= '" + odRet + "'";

						retVal = retVal + " AND " + UID + " <= '" + doRet + "'";
						break;

					case "is null":
						{
							retVal += " " + operMode;
							break;
						}
					case "is not null":
						{
							retVal += " " + operMode;
							break;
						}
					case "in":
						{
							// For SQL Server output the prefix is replaced, not appended: the
							// column is converted to dd.mm.yyyy text so it can be compared with
							// the listed strings.
							if (!cesky && this.readFromSQLServer)
								retVal = " convert(varchar(10)," + UID + ",104) ";
							// Turns the list a;b into ('a', 'b'), giving for example X in ('a',
							// 'b').
							retVal += " " + operMode + " " +
								"('" + txtIn.Text.Replace(";", "', '") + "')";
							if (txtIn.Text.Trim().Length == 0)
								retVal = null;
							break;
						}
					// The remaining operators, such as =, <>, > and <, give X op 'D1'.
					default:
						retVal += " " + operMode;
						retVal += " '" + odRet + "'";
						break;
				}
			}

			// Grid and grid-to-SQL modes rewrite the condition only when cesky is false. A null
			// condition is still passed to the grid conversion but skipped by the SQL one, where
			// SQLColumnName, if not empty, replaces UID as the column name.
			if (Rezim == FilterRezim.GridControl && !cesky)
			{
				retVal = FilterSluzby.ConvertToDateTimeGridSyntax(retVal, new String[] { UID }, new String[] { "System.DateTime" });
			}
			if (Rezim == FilterRezim.GridControlToSQL && !cesky)
			{
				if (retVal != null)
				{
					retVal = FilterSluzby.ConvertGridSyntaxToSQLWhere(retVal, new String[] { UID }, new String[] { "System.DateTime" },
						(SQLColumnName == "" ? new string[] { UID } : new string[] { SQLColumnName }));
				}
			}
			return retVal;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdWhereOperators = new CYVETO.WinControls.Filter.cmdWhereOperators();
			this.lblOdDo = new CYVETO.WinControls.Basic.AvLabel();
			this.txtOd = new CYVETO.WinControls.Basic.AvTextBoxDatum();
			this.txtDo = new CYVETO.WinControls.Basic.AvTextBoxDatum();
			this.SuspendLayout();
			// 
			// cmdWhereOperators
			// 
			this.cmdWhereOperators.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmdWhereOperators.DropDownWidth = 120;
			this.cmdWhereOperators.Location = new System.Drawing.Point(0, 0);
			this.cmdWhereOperators.Name = "cmdWhereOperators";
			this.cmdWhereOperators.PictureBoxProNevyplneny = null;
			this.cmdWhereOperators.Size = new System.Drawing.Size(80, 21);
			this.cmdWhereOperators.TabIndex = 2;
			this.cmdWhereOperators.SelectedIndexChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
			// 
			// lblOdDo
			// 
			this.lblOdDo.Location = new System.Drawing.Point(176, 4);
			this.lblOdDo.Name = "lblOdDo";
			this.lblOdDo.Size = new System.Drawing.Size(8, 16);
			this.lblOdDo.TabIndex = 3;
			this.lblOdDo.Text = "-";
			// 
			// txtOd
			// 
			this.txtOd.DefiniceSestavy = null;
			this.txtOd.Location = new System.Drawing.Point(88, 0);
			this.txtOd.ModAddParams = false;
			this.txtOd.Name = "txtOd";
			this.txtOd.PictureBoxProNevyplneny = null;
			this.txtOd.ReadOnly = false;
			this.txtOd.Size = new System.Drawing.Size(80, 20);
			this.txtOd.TabIndex = 0;
			this.txtOd.DateChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
			// 
			// txtDo
			// 
			this.txtDo.DefiniceSestavy = null;
			this.txtDo.Location = new System.Drawing.Point(200, 0);
			this.txtDo.ModAddParams = false;
			this.txtDo.Name = "txtDo";
			this.txtDo.PictureBoxProNevyplneny = null;
			this.txtDo.ReadOnly = false;
			this.txtDo.Size = new System.Drawing.Size(80, 20);
			this.txtDo.TabIndex = 1;
			this.txtDo.DateChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
			// 
			// TextBoxDatumWhere
			// 
			this.Controls.Add(this.lblOdDo);
			this.Controls.Add(this.cmdWhereOperators);
			this.Controls.Add(this.txtDo);
			this.Controls.Add(this.txtOd);
			this.Name = "TextBoxDatumWhere";
			this.Size = new System.Drawing.Size(344, 21);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Řídí vzhled textbox(ů) podle vybraného operátoru
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdWhereOperators_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The two parts below run in order: first the between/null-check layout, then the in
			// layout, which can hide controls the first part showed.
			string operMode = cmdWhereOperators.VratOperatorZComboBoxu();
			if (operMode == "between")
			{
				// The label serves as the marker of the between layout, so the range controls are
				// shown only when switching into it.
				if (lblOdDo.Visible == false)
				{
					txtOd.Enabled = true;
					lblOdDo.Visible = true;
					txtDo.Visible = true;
				}
				if (AfterOperatorChanged != null)
				{
					AfterOperatorChanged(this, true, true);
				}
			}
			else
			{  //Nemam byt u between
				// The null checks need no date, so the from box is disabled and both texts are
				// cleared. AfterOperatorChanged receives (false, false) here, (true, true) for
				// between and (true, false) otherwise.
				if (operMode == "is null" || operMode == "is not null")
				{
					txtOd.Enabled = false;
					txtOd.Text = null;
					txtDo.Text = null;
					if (AfterOperatorChanged != null)
					{
						AfterOperatorChanged(this, false, false);
					}
				}
				else
				{
					txtOd.Enabled = true;
					if (AfterOperatorChanged != null)
					{
						AfterOperatorChanged(this, true, false);
					}
				}
				//Kdyz bylo between, tak zrus
				//Kdyz nebylo, tak jsem ztracel pocet
				if (lblOdDo.Visible == true)
				{
					lblOdDo.Visible = false;
					txtDo.Visible = false;
				}
			}
			//IN mod
			{
				if (operMode == "in")
				{
					txtOd.Visible = false;
					txtDo.Visible = false;
					lblOdDo.Visible = false;
					txtIn.Visible = true;
					// The required flag moves to whichever input is visible, so a hidden box is
					// never the one marked required; the else branch moves it back.
					if (this.txtOd.Povinne)
					{
						txtIn.Povinne = txtOd.Povinne;
						txtOd.Povinne = false;
					}
				}
				else
				{
					txtOd.Visible = true;
					txtIn.Visible = false;
					if (this.txtIn.Povinne)
					{
						txtOd.Povinne = txtIn.Povinne;
						txtIn.Povinne = false;
					}
				}
				// The to box is required only while it is shown and the from box is required.
				txtDo.Povinne = txtDo.Visible && txtOd.Povinne;
				// Walks up the parent chain to the nearest AvFormBasedOnUserControl and asks it to
				// highlight this control's required state; without such a parent nothing is
				// highlighted.
				Control rodic = this.Parent;
				if (txtOd.Povinne || txtIn.Povinne)
					while (rodic != null)
					{
						if (rodic is AvFormBasedOnUserControl)
						{
							((AvFormBasedOnUserControl)rodic).ZvyrazniPovinne(this, true);
							break;
						}
						rodic = rodic.Parent;
					}
			}

			if (this.AfterValueChange != null)
				AfterValueChange(this, e);
		}

		/// <summary>
		/// Nastaví parametry do textboxu
		/// </summary>
		/// <param name="hodnota1"></param>
		/// <param name="hodnota2"></param>
		public void NastavHodnoty(string hodnota1, string hodnota2)
		{
			if (hodnota1 != null)
			{
				txtOd.Text = hodnota1;
			}
			if (hodnota2 != null)
			{
				txtDo.Text = hodnota2;
			}
		}

		/// <summary>
		/// Nastaví parametry textboxu podle daného dotazu.
		/// </summary>
		/// <param name="vyraz"></param>
		public void RozeberVyraz(string vyraz)
		{
			// Expects the form "UID op value" written by VratVyrazWhere, finding spaces from index
			// 1. For X >= 'D1' AND X <= 'D2' the operator found is >=, which is later replaced by
			// between; for X is null it is "is", which is completed to "is null".
			int prvniMezera = vyraz.IndexOf(" ", 1);
			int druhaMezera = vyraz.IndexOf(" ", prvniMezera + 1);
			string operMode = vyraz.Substring(prvniMezera + 1
				, druhaMezera - prvniMezera - 1);

			string hodnotaRetezec = vyraz.Substring(druhaMezera + 1);
			// Dates are parsed with the Czech culture to match the dd.MM.yyyy text that
			// VratVyrazWhere writes.
			System.Globalization.CultureInfo myCI = System.Globalization.CultureInfo.GetCultureInfo("cs-CZ");
			if (operMode != "is")
			{
				// Only the uppercase AND marks a range; the four apostrophes enclose its two
				// dates.
				if (vyraz.IndexOf("AND", 1) >= 0)
				{
					int prvniApostrof = hodnotaRetezec.IndexOf("'", 0);
					int druhyApostrof = hodnotaRetezec.IndexOf("'", prvniApostrof + 1);
					this.txtOd.Datum = DateTime.Parse(hodnotaRetezec.Substring(prvniApostrof + 1, druhyApostrof - prvniApostrof - 1),myCI);
					int tretiApostrof = hodnotaRetezec.IndexOf("'", druhyApostrof + 1);
					int ctvrtyApostrof = hodnotaRetezec.IndexOf("'", tretiApostrof + 1);
					this.txtDo.Datum = DateTime.Parse(
						hodnotaRetezec.Substring(tretiApostrof + 1, ctvrtyApostrof - tretiApostrof - 1), myCI);
					operMode = "between";
				}
				else
				{
					if (operMode == "in")
					{
						// For ('a', 'b') the quotes are removed and ', ' becomes ';', giving
						// (a;b), and the outer brackets are then cut off to leave a;b.
						string hodnotaPole = hodnotaRetezec.Replace("'", "").Replace(", ", ";");
						this.txtIn.Text = hodnotaPole.Substring(1, hodnotaPole.Length - 2);
					}
					else
					{
						// The mixed-case AnD and Or forms take the date between the first pair of
						// apostrophes and map to = and <> respectively.
						if (vyraz.IndexOf("AnD", 1) >= 0 || vyraz.IndexOf("Or", 1) >= 0)
						{
							if (vyraz.IndexOf("AnD", 1) >= 0)
							{
								hodnotaRetezec = hodnotaRetezec.Substring(1, hodnotaRetezec.IndexOf("'", 1) - 1);
								this.txtOd.Datum = DateTime.Parse(hodnotaRetezec, myCI);
								operMode = "=";
							}
							else
							{
								hodnotaRetezec = hodnotaRetezec.Substring(1, hodnotaRetezec.IndexOf("'", 1) - 1);
								this.txtOd.Datum = DateTime.Parse(hodnotaRetezec, myCI);
								operMode = "<>";
							}
						}
						else
						{
							this.txtOd.Datum = DateTime.Parse(hodnotaRetezec.Replace("'",""), myCI);
						}
					}
				}
			}
			else
				operMode = operMode + " " + hodnotaRetezec;

			// Wrapped in brackets so it matches the bracketed part of a combo entry, e.g. (<>) in
			// "různé (<>)"; the loop does not stop at a match, so the last matching entry is
			// selected.
			operMode = "(" + operMode + ")";
			for (int i = 0; i < cmdWhereOperators.Items.Count; i++)
				if (cmdWhereOperators.Items[i].ToString().IndexOf(operMode, 0) >= 0)
					cmdWhereOperators.SelectedIndex = i;
		}

		/// <summary>
		/// Smaže data z textboxu
		/// </summary>
		public void Smaz()
		{
			// Index 0 is = in both lists this class sets; the dates are then cleared and the range
			// controls hidden.
			cmdWhereOperators.SelectedIndex = 0;
			this.txtOd.Datum = "";
			this.txtOd.Enabled = true;
			this.txtDo.Datum = "";
			this.txtDo.Visible = false;
			lblOdDo.Visible = false;
		}
	}
}
