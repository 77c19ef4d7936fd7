// TextBox s fulltextem, použití ve filtrech !

#pragma warning disable 0168
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.CiselnikyVyber;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.CiselnikyWhere {
	/// <summary>
	/// Summary description for TextBoxFulltextWhere.
	/// </summary>

	 

	public class TextBoxFulltextWhere : AvUserControl, IWhereAbleControlPlus, IHasAvTextBoxButton
	{
		/// <summary>
		/// A filter control that pairs an operator combo box with a "from" text box, a "to" text
		/// box shown only for between, and a button text box (txtIn) holding a semicolon-separated
		/// list for "in". Because the constructor sets ModAddParams, the fulltext text in txtOd is
		/// normally contributed through PridejAddParams as an INNER JOIN on cTemp rows tagged with
		/// IdeckoDoTempTabulky and the session ID, and SestavKompletniFiltr passes the same text to
		/// a fulltext lookup. RozeberVyraz and RozeberVyrazTO parse a stored expression back into
		/// the inputs and the operator selection. Every text or operator change runs
		/// cmdWhereOperators_SelectedIndexChanged, which swaps the visible inputs, moves the
		/// required flag and raises the events.
		/// </summary>
		private cmdWhereOperators cmdWhereOperators;
		private AvTextBox txtOd;
		private AvTextBox txtDo;
		private AvLabel lblOdDo;
		public delegate void MyDelegate (object sender, bool prvniHodnota, bool druhaHodnota);
		/// <summary>
		/// Raised with flags saying which value inputs are in use: (true, true) for between,
		/// (false, false) for is null and is not null, and (true, false) for every other operator.
		/// </summary>
		public event AfterOperatorChangedDelegate AfterOperatorChanged;

		/// <summary>
		/// Only txtOd is marked here; the change handler later moves the flag to txtIn while "in"
		/// is selected and copies it to txtDo while txtDo is visible.
		/// </summary>
		public void NastavPovinne(bool jak)
		{
			txtOd.Povinne = jak;
		}

		/// <summary>
		/// A null argument leaves that box unchanged, while an empty string clears it.
		/// </summary>
		public void NastavHodnoty(string hodnota1, string hodnota2)
		{
			if(hodnota1 != null) {
				txtOd.Text = hodnota1;
			}
			if(hodnota2 != null) {
				txtDo.Text = hodnota2;
			}
		}

		public bool ZobrazitJednuMoznostLabelem
		{
			get {return cmdWhereOperators.ZobrazitJednuMoznostLabelem;}
			set {cmdWhereOperators.ZobrazitJednuMoznostLabelem=value;}
		}

		/// <summary>
		/// The constructor sets this to {"="} and there is no setter.
		/// </summary>
		public string[] PovoleneOperatory
		{
			get {return povoleneOperatory;}
		}

		public string PrednastavitOperator
		{
			get {return prednastavitOperator;}
		}

		public FilterRezim Rezim
		{
			get {return rezim;}
			set {rezim = value;}
		}

		public int TopProSimple
		{
			get {return topProSimple;}
			set {topProSimple=value;}
		}

		int tabIndexProSimple;
		public int TabIndexProSimple
		{
			get {return tabIndexProSimple;}
			set {tabIndexProSimple=value;}
		}
		int topProDetail;
		public int TopProDetail
		{
			get {return topProDetail;}
			set {topProDetail=value;}
		}
		int tabIndexProDetail;
		public int TabIndexProDetail
		{
			get {return tabIndexProDetail;}
			set {tabIndexProDetail=value;}
		}

		/// <summary>
		/// The first read while documentType is empty stores a lowercase GUID in it, so later reads
		/// return the same tag ("fulltext-" plus that GUID). This tag must match the znacka used in
		/// the join built by PridejAddParams.
		/// </summary>
		public string IdeckoDoTempTabulky
		{
			get 
			{
				if(documentType.Length==0) documentType = System.Guid.NewGuid().ToString().ToLower();
				return "fulltext-" + documentType;
			}
		}

		/// <summary>
		/// Returns a fresh default instance; none of this instance's settings are carried over.
		/// </summary>
		public object Clone() 
		{
			return new TextBoxFulltextWhere();
		}


		public virtual bool ZobrazitOperatorVycet
		{
			get {return zobrazitOperatorVycet;}
			set {zobrazitOperatorVycet=value;}
		}

		private System.ComponentModel.Container components = null;
		private string[] povoleneOperatory = null;
		private string prednastavitOperator = null;
		[System.ComponentModel.DefaultValue(FilterRezim.Simple)]
		private FilterRezim rezim = FilterRezim.Simple;
		private int topProSimple = -1;
		private string documentType = "";
		private bool zobrazitOperatorVycet = false;

		/// <summary>
		/// txtIn is created here, not in InitializeComponent, so it can sit exactly over both range
		/// boxes: it starts at txtOd's location and, with the designer values, is 266 - 88 + 150 =
		/// 328 wide. Its TextChanged runs the same handler as the other inputs.
		/// </summary>
		public TextBoxFulltextWhere(): base()
		{
			InitializeComponent();
			txtIn = new AvTextBoxButtonFiltr();
			txtIn.Visible = true;
			txtIn.EnableEdit = false;
			txtIn.Location = txtOd.Location;
			txtIn.Size = new System.Drawing.Size(txtDo.Location.X - txtOd.Location.X + txtDo.Width, txtOd.Height);
			this.Controls.Add(txtIn);
			txtIn.TextChanged += new System.EventHandler(cmdWhereOperators_SelectedIndexChanged);
			txtIn.ButtonClick += new EventHandler(txtIn_ButtonClick);
			povoleneOperatory = new string[1]{"="};
			// With ModAddParams set, VratVyrazWhere(TypyOperandu) returns null, and the filter is
			// expressed only through PridejAddParams.
			ModAddParams = true;

			// The combo box is built and then limited to the single operator "=", which is also
			// preselected.
			cmdWhereOperators.SestavComboBox();
			cmdWhereOperators.NastavOperatory(new string[]{"="},"=",null);
		}

		/// <summary>
		/// Once this runs, txtIn is null, and the change handler, Smaz and VratVyrazWhere all
		/// dereference it, so the control must not be used afterwards.
		/// </summary>
		public void Clean()
		{
			this.Controls.Remove(txtIn);
			txtIn.TextChanged -= new System.EventHandler(cmdWhereOperators_SelectedIndexChanged);
			txtIn.ButtonClick -= new EventHandler(txtIn_ButtonClick);
			txtIn.OdstranSiObjekty();
			txtIn.Dispose();
			txtIn = null;
		}

		cDefiniceEnum definiceEnum = new cDefiniceEnum();
		public cDefiniceEnum DefiniceEnum
		{
			get {return definiceEnum;}
			set {definiceEnum = value;}
		}

		
		AvTextBoxButtonFiltr txtIn;

		
		DataProSeznam differentDataProIn;
		protected virtual DataProSeznam DifferentDataProIn
		{
			get {return differentDataProIn;}
			set {differentDataProIn = value;}
		}
		/// <summary>
		/// Opens a selection dialog over the enum definition. When AnyObject is an AvICiselnik, it
		/// is passed to the dialog and its SqlColumnSyntax names the value column; otherwise the
		/// column is "col".
		/// </summary>
		public void txtIn_ButtonClick(object sender, System.EventArgs e)
		{
			string SqlColumn = "col";
			CiselnikVycetVyber cv = null;
			if(definiceEnum.AnyObject!=null && definiceEnum.AnyObject is Interfaces.AvICiselnik)
			{
				cv = new CiselnikVycetVyber(definiceEnum, false, null, (AvCiselnik)definiceEnum.AnyObject, false, DifferentDataProIn);
				SqlColumn = definiceEnum.SqlColumnSyntax;
			}
			else
				cv = new CiselnikVycetVyber(definiceEnum, false, null, null, false, DifferentDataProIn);
			if(txtIn.Text.Length>0) 
			{
				// The current selection is cleared with -1 first, then the rows whose column
				// matches each semicolon-separated value already in txtIn are selected.
				cv.Grid.AvROGrid1.SelectRows(new int[]{-1});
				string[] hodnoty =  txtIn.Text.Split(";".ToCharArray());
				cv.Grid.AvROGrid1.SelectRows(SqlColumn, hodnoty);
			}
			// Cancel or a null result leaves the text unchanged.
			if(cv.ShowAsDialog()!= DialogResult.OK) return;
			DataTable dt = cv.Grid.GetSelectedRows(); 
			if(dt == null) return;
			// Rebuilds the text from the selected rows, joined with ";" and with the trailing
			// separator removed; rows "A" and "B" give "A;B", and an empty table gives "".
			txtIn.Text = "";
			for(int X = 0; X < dt.Rows.Count; X++) 
				txtIn.Text += dt.Rows[X][SqlColumn].ToString() + ";";
			if(txtIn.Text.Length > 0)
				txtIn.Text = txtIn.Text.Substring(0, txtIn.Text.Length-1);
		}


		public event EventHandler AfterValueChange;

		string uid=null;
		[System.ComponentModel.DefaultValue(null)]
		public string UID 
		{
			get {return uid;}
			set {uid = value;}
		}

		/// <summary>
		/// Empty text skips the lookup. documentType is assigned only by IdeckoDoTempTabulky, so it
		/// is still empty here unless that property was read first, for example by PridejAddParams.
		/// </summary>
		public void SestavKompletniFiltr()
		{
			if(txtOd.Text.Length > 0)
				DMS.EloClientSingle_Proxy.GetDocumentsByFulltext(CYVETOFramework.Session.Current.ID, txtOd.Text, documentType, null);
		}

		/// <summary>
		/// Any earlier fulltextJoin entry is removed first because Hashtable.Add throws on a
		/// duplicate key. The join is added whenever txtOd has text; cesky only decides whether the
		/// readable "UID obsahuje 'text'" description is returned or null.
		/// </summary>
		public override string PridejAddParams(ref System.Collections.Hashtable addp, bool cesky)
		{ string vystup=null;

			if(addp["fulltextJoin"]!=null) addp.Remove("fulltextJoin");
			if(txtOd.Text.Length > 0) 
			{
				vystup = UID + " obsahuje '" + txtOd.Text + "'";
				addp.Add("fulltextJoin", "INNER JOIN cTemp (NOLOCK)  on (cast (dms.dmsID as varchar(36))  = cTemp.IDselectedString "
					+ " and cTemp.sessionid='" + CYVETOFramework.Session.Current.ID.ToString() + "' AND znacka='" + IdeckoDoTempTabulky + "')");
			}

			if(!cesky) vystup = null;
			return vystup;
		}
		public virtual string VratVyrazWhere(bool cesky)
		{string vystup=null;

			return vystup;
		}


		/// <summary>
		/// The first digit of TO chooses quoting for the "to" value and the second digit for the
		/// "from" value: TO01 quotes only the from value, TO10 only the to value, and TO11 both. A
		/// fragment is built when UID is set and the needed values are present (both for between),
		/// for is null and is not null, or for "in" with non-blank txtIn text.
		/// </summary>
		public virtual string VratVyrazWhere(TypyOperandu to)
		{ 
			string vystup = null;
			if(!ModAddParams) {
				string uvozovkaOd = "";
				string uvozovkaDo = "";
	
				
				switch (to) 
				{
					case TypyOperandu.TO00: uvozovkaOd="";uvozovkaDo="";break ; 
					case TypyOperandu.TO01: uvozovkaOd="'";uvozovkaDo=""; break;
					case TypyOperandu.TO10: uvozovkaOd="";uvozovkaDo="'"; break;
					case TypyOperandu.TO11: uvozovkaOd="'";uvozovkaDo="'"; break;
				}

				string cmdOperator = cmdWhereOperators.VratOperatorZComboBoxu(); 
				if((UID!=null && ((txtOd.Text.Length > 0 && cmdOperator != "between") || (txtOd.Text.Length > 0 && txtDo.Text.Length > 0 && cmdOperator == "between"))) || cmdOperator == "is null" || cmdOperator == "is not null" || (cmdOperator == "in" && txtIn.Text.Trim().Length>0))
				{
					vystup = UID;
					switch (cmdOperator)
					{
						case "between": 
							// With UID "cena", values 10 and 20 and TO00, this gives "cena >= 10
							// AND cena <= 20".
							vystup = vystup + " >= " + Hodnota(txtOd.Text, uvozovkaOd);
							vystup = vystup + " AND " + UID + " <= " + Hodnota(txtDo.Text, uvozovkaDo);
							break;
						case "like": 
							vystup = vystup + " " + cmdOperator;
							// Text without % or _ is wrapped as a contains pattern, so "abc" with
							// TO01 becomes "UID like '%abc%'". Text that has its own wildcards is
							// used as typed.
							if(txtOd.Text.IndexOf("%")>-1 || txtOd.Text.IndexOf("_")>-1)
								vystup = vystup + " " + Hodnota(txtOd.Text, uvozovkaOd);
							else
								vystup = vystup + " " + Hodnota("%" + txtOd.Text + "%", uvozovkaOd);
							break;
						case "is null": 
							vystup = vystup + " " + cmdOperator; 
							break;
						case "is not null": 
							vystup = vystup + " " + cmdOperator; 
							break;
						case "in":
							vystup = vystup + " " + cmdOperator + "(" +  Hodnota(txtIn.Text, uvozovkaOd) + ")"; 
							if(txtIn.Text.Trim().Length==0) vystup = null;
							break;
						default: 
							vystup = vystup + " " + cmdOperator + " "; 
							vystup = vystup + Hodnota(txtOd.Text, uvozovkaOd); 
							break;
					}
				}
			}
			return vystup;
		}

		/// <summary>
		/// Quotes inside the value are doubled only when it will be quoted, so O'Brien becomes
		/// 'O''Brien'. Null becomes an empty value.
		/// </summary>
		private static string Hodnota(string text, string uvozovka)
		{
			if (text == null) text = "";
			if (uvozovka.Length > 0) text = text.Replace("'", "''");
			return uvozovka + text + uvozovka;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The operator combo and both text boxes send their change events to the same handler.
		/// </summary>
		private void InitializeComponent() {
			this.lblOdDo = new CYVETO.WinControls.Basic.AvLabel();
			this.txtOd = new CYVETO.WinControls.Basic.AvTextBox();
			this.cmdWhereOperators = new CYVETO.WinControls.Filter.cmdWhereOperators();
			this.txtDo = new CYVETO.WinControls.Basic.AvTextBox();
			this.SuspendLayout();
			// 
			// lblOdDo
			// 
			this.lblOdDo.Location = new System.Drawing.Point(244, 4);
			this.lblOdDo.Name = "lblOdDo";
			this.lblOdDo.Size = new System.Drawing.Size(8, 16);
			this.lblOdDo.TabIndex = 3;
			this.lblOdDo.Text = "-";
			// 
			// txtOd
			// 
			this.txtOd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.txtOd.ForeColor = System.Drawing.SystemColors.InfoText;
			this.txtOd.Location = new System.Drawing.Point(88, 0);
			this.txtOd.Name = "txtOd";
			this.txtOd.NenastavovatNahodnouHodnotu = false;
			this.txtOd.ObjektVyplneneHodnoty = null;
			this.txtOd.Size = new System.Drawing.Size(150, 20);
			this.txtOd.TabIndex = 0;
			this.txtOd.TextChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
			// 
			// cmdWhereOperators
			// 
			this.cmdWhereOperators.BackColor = System.Drawing.SystemColors.Window;
			this.cmdWhereOperators.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmdWhereOperators.DropDownWidth = 120;
			this.cmdWhereOperators.Location = new System.Drawing.Point(0, 0);
			this.cmdWhereOperators.Name = "cmdWhereOperators";
			this.cmdWhereOperators.NenastavovatNahodnouHodnotu = false;
			this.cmdWhereOperators.PictureBoxProNevyplneny = null;
			this.cmdWhereOperators.Size = new System.Drawing.Size(80, 21);
			this.cmdWhereOperators.TabIndex = 2;
			this.cmdWhereOperators.SelectedIndexChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
			// 
			// txtDo
			// 
			this.txtDo.Location = new System.Drawing.Point(266, 0);
			this.txtDo.Name = "txtDo";
			this.txtDo.NenastavovatNahodnouHodnotu = false;
			this.txtDo.ObjektVyplneneHodnoty = null;
			this.txtDo.Size = new System.Drawing.Size(150, 20);
			this.txtDo.TabIndex = 1;
			this.txtDo.TextChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
			// 
			// TextBoxFulltextWhere
			// 
			this.Controls.Add(this.lblOdDo);
			this.Controls.Add(this.cmdWhereOperators);
			this.Controls.Add(this.txtDo);
			this.Controls.Add(this.txtOd);
			this.Name = "TextBoxFulltextWhere";
			this.Size = new System.Drawing.Size(440, 21);
			this.ResumeLayout(false);
		}


		private void cmdWhereOperators_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string selection = cmdWhereOperators.VratOperatorZComboBoxu();

			// 26/12/07 - Pridani volani udalosti pro povinnost.
			if (selection == "between")
			{
				// lblOdDo's visibility is used as the marker for the between layout, so the layout
				// is switched only once.
				if (!lblOdDo.Visible)
				{
					txtOd.Enabled = true;
					lblOdDo.Visible = true;
					txtDo.Visible = true;
				}
				if (AfterOperatorChanged != null)
					AfterOperatorChanged(this, true, true);
			}
			else
			{
				if (selection == "is null" || selection == "is not null")
				{
					// is null and is not null take no value, so the box is disabled and both texts
					// are cleared.
					txtOd.Enabled = false;
					txtOd.Text = null;
					txtDo.Text = null;
					if (AfterOperatorChanged != null)
						AfterOperatorChanged(this, false, false);
				}
				else
				{
					txtOd.Enabled = true;
					if (AfterOperatorChanged != null)
						AfterOperatorChanged(this, true, false);
				}
				if (lblOdDo.Visible)
				{
					lblOdDo.Visible = false;
					txtDo.Visible = false;
				}
			}

			// 12/4/07 - Vytvoreni zalozky In.
			if (selection == "in")
			{
				// Only txtIn is shown, and the required flag is moved from txtOd to it, so just
				// the visible input is required; the else branch moves it back.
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
			// txtDo is required only while it is visible and txtOd is required.
			txtDo.Povinne = (txtDo.Visible && txtOd.Povinne);

			// Walks up the parent chain and asks only the nearest AvFormBasedOnUserControl to
			// highlight this required control.
			Control c = this.Parent;
			if (txtOd.Povinne || txtIn.Povinne)
				while (c != null)
				{
					if (c is AvFormBasedOnUserControl)
					{
						((AvFormBasedOnUserControl)c).ZvyrazniPovinne(this, true);
						break;
					}
					c = c.Parent;
				}

			if(AfterValueChange!= null) AfterValueChange(this, e);
		}

		/// <summary>
		/// Splitting on " AND " yields one part for a single comparison and two for a range. In one
		/// part, the operators are checked in order, each match replacing its separator with "|",
		/// and the last match wins. The combo item whose text contains "(op)" is selected, with the
		/// last matching item winning.
		/// </summary>
		public TypyOperandu RozeberVyrazTO(string vyraz)
		{

			vyraz = vyraz.Replace(" AND ","|");
			string[] radaVyrazu = vyraz.Split("|".ToCharArray());
			string op="";
			TypyOperandu to = TypyOperandu.TO00;
			bool prvniBezUvozovek = false;
			bool druhyBezUvozovek = false;

			if(radaVyrazu.Length==1)
			{
				if(radaVyrazu[0].IndexOf(" = ")>-1){op="=";radaVyrazu[0] = radaVyrazu[0].Replace(" = ","|");}
				if(radaVyrazu[0].IndexOf(" > ")>-1){op=">";radaVyrazu[0] = radaVyrazu[0].Replace(" > ","|");}
				if(radaVyrazu[0].IndexOf(" < ")>-1){op="<";radaVyrazu[0] = radaVyrazu[0].Replace(" < ","|");}
				if(radaVyrazu[0].IndexOf(" <> ")>-1){op="<>";radaVyrazu[0] = radaVyrazu[0].Replace(" <> ","|");}
				if(radaVyrazu[0].IndexOf(" like ")>-1){op="like";radaVyrazu[0] = radaVyrazu[0].Replace(" like ","|");}
				// is null and is not null select their item and return TO00 without touching the
				// text boxes.
				if(radaVyrazu[0].IndexOf(" is null")>-1){op="is null";op="(" + op + ")";
						for(int i = 0; i < cmdWhereOperators.Items.Count; i++)
							if(cmdWhereOperators.Items[i].ToString().IndexOf(op, 0) >-1)
								cmdWhereOperators.SelectedIndex = i;
					return to;}
				if(radaVyrazu[0].IndexOf(" is not null")>-1){op="is not null";op="(" + op + ")";
							for(int i = 0; i < cmdWhereOperators.Items.Count; i++)
								if(cmdWhereOperators.Items[i].ToString().IndexOf(op, 0) >-1)
									cmdWhereOperators.SelectedIndex = i;
					return to;}

				// For "x = 'abc'", the parts are "x" and "'abc'", so txtOd gets abc and TO00 is
				// returned; an unquoted value such as 5 gives TO10. A value that matches neither
				// case clears txtOd.
				string[] fulltex = radaVyrazu[0].Split("|".ToCharArray());
				string hodnota="";
				if(fulltex.Length==2) 
				{
					fulltex[1] = fulltex[1].Trim("%".ToCharArray());
					if(fulltex[1].Length>0 && fulltex[1].Substring(0, 1) == "'" && fulltex[1].Substring(fulltex[1].Length-1, 1) == "'") 
					{to = TypyOperandu.TO00; hodnota = fulltex[1].Substring(1, fulltex[1].Length-2);}
					if(fulltex[1].Length>0 && fulltex[1].Substring(0, 1) != "'" &  fulltex[1].Substring(fulltex[1].Length-1, 1) != "'") {to = TypyOperandu.TO10; hodnota = fulltex[1];}
				}
				txtOd.Text = hodnota;

			op="("+op+")";
			for(int i = 0; i < cmdWhereOperators.Items.Count; i++)
				if(cmdWhereOperators.Items[i].ToString().IndexOf(op, 0) >-1)
					cmdWhereOperators.SelectedIndex = i;


			}

			// For a range, quoting of each side sets the result: both quoted gives TO00, an
			// unquoted first side only gives TO10, an unquoted second side only gives TO01, and
			// both unquoted give TO11. For example, "d >= '1' AND d <= 5" gives TO01.
			if(radaVyrazu.Length==2)
			{
				op = "between";
				string[] first = radaVyrazu[0].Replace(" >= ","|").Split("|".ToCharArray());
				string[] second = radaVyrazu[1].Replace(" <= ","|").Split("|".ToCharArray());
				string hodnotaOd="";
				string hodnotaDo="";
				if(first.Length==2 && second.Length==2)
				{
					if(first[1].Length>0 && first[1].Substring(0, 1) == "'" && first[1].Substring(first[1].Length-1, 1) == "'") 
					{prvniBezUvozovek = false; hodnotaOd = first[1].Substring(1, first[1].Length-2);}
					if(first[1].Length>0 && first[1].Substring(0, 1) != "'" &  first[1].Substring(first[1].Length-1, 1) != "'") {prvniBezUvozovek = true; hodnotaOd = first[1];}
					if(second[1].Length>0 && second[1].Substring(0, 1) == "'" && second[1].Substring(second[1].Length-1, 1) == "'") 
					{druhyBezUvozovek = false; hodnotaDo = second[1].Substring(1, second[1].Length-2);}
					if(second[1].Length>0 && second[1].Substring(0, 1) != "'" &  second[1].Substring(second[1].Length-1, 1) != "'") {druhyBezUvozovek = true; hodnotaDo = second[1];}
					txtOd.Text = hodnotaOd;
					txtDo.Text = hodnotaDo;

					op="("+op+")";
					for(int i = 0; i < cmdWhereOperators.Items.Count; i++)
						if(cmdWhereOperators.Items[i].ToString().IndexOf(op, 0) >-1)
							cmdWhereOperators.SelectedIndex = i;

					if(!prvniBezUvozovek && !druhyBezUvozovek) return TypyOperandu.TO00;
					if(prvniBezUvozovek && !druhyBezUvozovek)  return TypyOperandu.TO10;
					if(!prvniBezUvozovek && druhyBezUvozovek)  return TypyOperandu.TO01;
					if(prvniBezUvozovek && druhyBezUvozovek)   return TypyOperandu.TO11;
				}
			}
			return to;
		}

		/// <summary>
		/// Expects "UID operator value" with no space inside UID; the second token is the operator.
		/// Doubled quotes are swapped for "^^^" so that quote searches find only the value
		/// delimiters.
		/// </summary>
		public void RozeberVyraz(string vyraz)
		{
			int pos_1 = vyraz.IndexOf(" ", 1);
			int pos_2 = vyraz.IndexOf(" ", pos_1+1);
			string vyraz_1 = vyraz.Substring(pos_1+1, pos_2-pos_1-1); //  nutný pro "between", jinak končíme obyčejným =
			string vyraz_2 = vyraz.Substring(pos_2+1); // value, hodnota
			vyraz_2 = vyraz_2.Replace("''", "^^^"); // dočasná výměna

			// For "is", the rest of the text is appended, which gives "is null" or "is not null".
			if(vyraz_1!="is")
				if(vyraz.IndexOf("AND", 1)>-1) 
				{
						int pozice_a_1 = vyraz_2.IndexOf("'", 0);
						int pozice_b_1 = vyraz_2.IndexOf("'", pozice_a_1+1);
						// For "c between 'a' AND 'b'", the first quoted pair goes to txtOd and the
						// second to txtDo, and the operator becomes between.
						txtOd.Text = vyraz_2.Substring(pozice_a_1+1, pozice_b_1-pozice_a_1-1);

						int pozice_a_2 = vyraz_2.IndexOf("'", pozice_b_1+1);
						int pozice_b_2 = vyraz_2.IndexOf("'", pozice_a_2+1);
						vyraz_2 = vyraz_2.Replace("^^^", "'");
						txtDo.Text = vyraz_2.Substring(pozice_a_2+1, pozice_b_2-pozice_a_2-1);
						vyraz_1 = "between"; 
				}
				else
				{
					if(vyraz_1 == "in") 
					{
						// "('a', 'b')" has its quotes removed, ", " becomes ";", and the outer
						// parentheses are cut off, giving "a;b".
						string hodnoty = vyraz_2.Replace("'", "").Replace(", ", ";");
                        hodnoty = hodnoty.Replace("^^^","'");
						txtIn.Text = hodnoty.Substring(1, hodnoty.Length-2);
					}
					else
					{
						// Quotes and % are removed, so "'%ab%'" gives ab.
						txtOd.Text = vyraz_2.Replace("'", "").Replace("%", "").Replace("^^^", "'");
					}
				}
			else
				vyraz_1 = vyraz_1 + " " + vyraz_2;

			vyraz_1 = "(" + vyraz_1 + ")";
			for(int i = 0; i < cmdWhereOperators.Items.Count; i++)
				if(cmdWhereOperators.Items[i].ToString().IndexOf(vyraz_1, 0) >-1)
					cmdWhereOperators.SelectedIndex = i;
		}

		/// <summary>
		/// Resets to the first operator and clears both values, leaving only the from box visible.
		/// </summary>
		public void Smaz()
		{
			cmdWhereOperators.SelectedIndex = 0;
			txtOd.Text = "";
			txtOd.Enabled = true;
			txtDo.Text = "";
			txtDo.Visible = false;
			lblOdDo.Visible = false;
			txtIn.Visible=false;
		}
	}
}
