/*
 * Provides a condition control made of an operator combo box and a text box with a button, for
 * filtering by a related list. The button opens that list's filter and keeps the resulting
 * grid-syntax expression in _syntax, while the text box shows the readable form produced by
 * getCZSyntax. The list object is created lazily by vytvorSeznamADefinici from
 * SeznamySCudlyDefOnly, so that property must be set before any syntax is converted, shown or
 * edited. VratVyrazWhere builds a "UID contain (syntax)" string from the stored expression, and
 * RozeberVyraz reads one back. Every change is reported to the host through AfterValueChange.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Filter;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.WinControls.CiselnikyWhere
{
	public class AvSeznamSCudlyWhere : AvUserControl, IWhereAbleControl, IUID, CYVETO.WinControls.Interfaces.IEnumerable, ICloneable
	{
	  
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		[DefaultValue(FilterRezim.Simple)]
		private FilterRezim rezim = FilterRezim.Simple;

		 /// <summary>
		 /// TopProSimple and the other position and tab-index values are only stored and returned
		 /// by this class.
		 /// </summary>
		 private int topProSimple=-1;

		private CYVETO.WinControls.Filter.cmdWhereOperators cmdWhereOperators;
		int tabIndexProSimple;
		int topProDetail;
		int tabIndexProDetail;
		cDefiniceEnum definiceEnum = new cDefiniceEnum();
		/// <summary>
		/// When true, the button handler shows a wait window while the list filter is initialized.
		/// </summary>
		private bool nahoditWorkingOkno = false;
		private CYVETO.WinControls.Filter.frmFilterProGrid frmFilter=null;
		private AvSeznamSCudlyProFilterObject seznamSCudlyObject = null;
		/// <summary>
		/// Raw filter expression in grid syntax. Setting it through the lower-case syntax property
		/// also refreshes the text box.
		/// </summary>
		private string _syntax;
	 
		private CYVETO.WinControls.Basic.AvTextBoxButton txtIn;

		/// <summary>
		/// Always returns true, and any assigned value is ignored.
		/// </summary>
		public bool ZobrazitOperatorVycet
		{
			get 
			{
				return true;
			}
			set
			{
			}
		}
		public AvSeznamSCudlyProFilterObject SeznamSCudlyObject
		{
			get
			{
				return this.seznamSCudlyObject;
			}
			set
			{
				this.seznamSCudlyObject= value;
			}
			
		}
	
		public void NastavPovinne(bool jak) {}

		#region implementace interface IWhereAbleControl
		/// <summary>
		/// Has no effect. The syntax changes only through Syntax, the text box button, RozeberVyraz
		/// or Smaz.
		/// </summary>
		public void NastavHodnoty(string hodnota1,string hodnota2)
		{
		}

 
		/// <summary>
		/// Povoli konkretni operatory a podle formatu specifikuje vyber panelu.
		/// </summary>
		/// <param name="PovoleneOperatory"></param>
		///  <param name="PrednastavitOperator">Obsahuje hodnotu z enumeratoru operatoru</param>
		///  <param name="HodnotaKPredvyplneni">Obsahuje hodnotu, co předvyplnit, pokud nemá panel vypadat prazdne</param>
		public void NastavOperatory(string[] PovoleneOperatory, string PrednastavitOperator,string HodnotaKPredvyplneni)
		{
			cmdWhereOperators.NastavOperatory(PovoleneOperatory,  PrednastavitOperator ,HodnotaKPredvyplneni);
			// Calling the change handler directly makes AfterValueChange fire after the combo is
			// reconfigured, even if the combo raised no selection event.
			cmdWhereOperators_SelectedIndexChanged(null,null);
		}
	

 
		#endregion
	 


		#region Gettery a Settery 
		public FilterRezim Rezim 
		{
			get {return rezim;}
			set {rezim=value;}
		}
		public int TopProSimple 
		{
			get {return topProSimple;}
			set {topProSimple = value;}
		}
		public int TabIndexProSimple 
		{
			get {return tabIndexProSimple;}
			set {tabIndexProSimple = value;}
		}
		public int TopProDetail 
		{
			get {return topProDetail;}
			set {topProDetail = value;}
		}
		public int TabIndexProDetail 
		{
			get {return tabIndexProDetail;}
			set {tabIndexProDetail = value;}
		}
		#endregion
 
		/// <summary>
		/// The clone shares the definition and list object references with the original. Syntax,
		/// UID, mode and layout values are not copied, and the clone's constructor builds its own
		/// child controls.
		/// </summary>
		public object Clone()
		{
			AvSeznamSCudlyWhere newItem = new AvSeznamSCudlyWhere();
			newItem.SeznamySCudlyDefOnly = this.SeznamySCudlyDefOnly;
			newItem.SeznamSCudlyObject = seznamSCudlyObject;
			return newItem;
		}



	
		/// <summary>
		/// Získá syntax. Nahradí název datového sloupce skutečným.
		/// </summary>
		/// <returns></returns>
		public string GetSqlSyntax()
		{
				return getSqlSyntax();
		}
		
		
		/// <summary>
		/// Creates the list object on first use, then converts _syntax using the definition's
		/// column names, types and SQL column names.
		/// </summary>
		private string getSqlSyntax()
		{
			if (this.seznamSCudlyObject == null)
				vytvorSeznamADefinici();
			return FilterSluzby.ConvertGridSyntaxToSQLWhere(this._syntax,seznamSCudlyObject.SeznamSCudly.Definice.ColumnNames,seznamSCudlyObject.SeznamSCudly.Definice.Types,seznamSCudlyObject.SeznamSCudly.Definice.SQLColumnNames);
		}



		public string GetCZSyntax()
		{
			return getCZSyntax();
		}

		private string getCZSyntax()
		{
			if (this.seznamSCudlyObject == null)
				vytvorSeznamADefinici();
			List<string> listForSQLColumns = null;

			// Each SQL column name is used when present, otherwise the grid column name at the
			// same position. For example, SQLColumnNames {"t.nazev", ""} with ColumnNames
			// {"nazev", "kod"} gives {"t.nazev", "kod"}. ColumnNames must be at least as long as
			// SQLColumnNames, and when SQLColumnNames is null, ColumnNames is passed unchanged.
			if (SeznamSCudlyObject.SeznamSCudly.Definice.SQLColumnNames != null)
			{
				int index = 0;
				listForSQLColumns = new List<string>();
				foreach (string columnName in SeznamSCudlyObject.SeznamSCudly.Definice.SQLColumnNames)
				{
					if (string.IsNullOrEmpty(columnName))
						listForSQLColumns.Add(SeznamSCudlyObject.SeznamSCudly.Definice.ColumnNames[index]);
					else
						listForSQLColumns.Add(columnName);
					index++;
				}

			}
			
			return FilterSluzby.VratCSSynataxi(this._syntax, (listForSQLColumns == null) ? SeznamSCudlyObject.SeznamSCudly.Definice.ColumnNames : listForSQLColumns.ToArray(), SeznamSCudlyObject.SeznamSCudly.Definice.Names, SeznamSCudlyObject.SeznamSCudly.Definice.Types);

		}
	 

		 
		/// <summary>
		/// Unlike a plain assignment to _syntax, this setter refreshes the text box and raises
		/// AfterValueChange. The text change can also raise AfterValueChange through the
		/// TextChanged wiring.
		/// </summary>
		private string syntax 
		{
			get
			{
				return this._syntax;
			}
			set
			{
				this._syntax = value;
				txtIn.Text = getCZSyntax();
				cmdWhereOperators_SelectedIndexChanged(null,null);
			}
		}
		/// <summary>
		/// The getter returns the raw expression. The setter goes through syntax, so the display
		/// and listeners are updated.
		/// </summary>
		public string Syntax
		{
			get { return _syntax; }
			set { syntax = value; }
		}

		#region Implementace IWhereAbleControl
		public cDefiniceEnum DefiniceEnum 
		{
			get {	return definiceEnum;}
			set {definiceEnum =value;}
		}


		public bool NahoditWorkingOkno
		{
			get 
			{
				return nahoditWorkingOkno;
			}
			set 
			{
				nahoditWorkingOkno = value;
			}

		}

		public frmFilterProGrid FrmFilter 
		{
			get {	return frmFilter;}
			set {frmFilter = value;}
		}
		/// <summary>
		/// Requires FrmFilter to be set, because its caption is changed before the try and reset in
		/// finally. The reset also runs on the early return. The current expression seeds the
		/// list's FilterExpression, so the dialog opens with the existing condition. The edited
		/// expression is copied back only when VratFilterProPodSeznam returns true.
		/// </summary>
		public void txtIn_ButtonClick(object sender, EventArgs e)
		{
			frmFilter.NastavWorkingNadpisOkna("výběr z podseznamu");
			try
			{
				string waitScreenID=null;

				// waitScreenID stays null unless a wait window was shown. It is passed on to the
				// list in either case.
				if (nahoditWorkingOkno)
					waitScreenID= CekaciOkno.NahodOkno("Probíhá inicializace filtru podseznamu...");
				//vytvorit Def a SeznamSCudly;
				if (seznamSCudlyObject == null)
					vytvorSeznamADefinici();

				seznamSCudlyObject.SeznamSCudly.FilterExpression = this._syntax;


				//znovu načíst seznam s filterem vlastimi hodnotami
				bool ret = seznamSCudlyObject.SeznamSCudly.VratFilterProPodSeznam(waitScreenID);
				if (ret == false)
					return;

				//nacist filter expression
				string zvoleno = seznamSCudlyObject.SeznamSCudly.FilterExpression;
				//nastavit kontrolu
				syntax = zvoleno;				
			}
			catch (Exception ex)
			{
				// Errors are shown to the user and not rethrown, so the caller continues as if
				// nothing happened.
				CYVETOErrors.UserErrors(ex);
			}
			finally
			{
				frmFilter.NastavWorkingNadpisOkna(null);
			}

		}
		#endregion

		private AvSeznamSCudlyProFilterDefOnly seznamySCudlyDefOnly ;
		public AvSeznamSCudlyProFilterDefOnly SeznamySCudlyDefOnly 
		{
			get {return seznamySCudlyDefOnly;}
			set {seznamySCudlyDefOnly=value;}
		}

		/// <summary>
		/// Fills seznamSCudlyObject from slot IndexProVytvoreniObjektu of the agenda's selection
		/// array, reusing the object already there. When the slot is empty, the object is created
		/// one of two ways. If no parameterized method is set,
		/// MetodaProZiskaniSezSCudlyProPodseznam is called with UidProPodseznam. Otherwise
		/// UidProPodseznam is copied into the parameter object's UID and the parameterized method
		/// is called.
		/// </summary>
		private void vytvorSeznamADefinici()
		{
			//vznikne jenom 1 na celou třídu 

			int ind =seznamySCudlyDefOnly.IndexProVytvoreniObjektu;
			AvSeznamSCudlyProFilterObject[] sez = seznamySCudlyDefOnly.SeznamSCudlyAgendy.GetSeznamyObjectProVyber();
			if (sez[ind] == null)
			{
				if (seznamySCudlyDefOnly.MetodaProZiskaniSezSCudlyProPodseznamParam == null)
					sez[ind] = new AvSeznamSCudlyProFilterObject(this.seznamySCudlyDefOnly.MetodaProZiskaniSezSCudlyProPodseznam(seznamySCudlyDefOnly.UidProPodseznam));
				else
				{
					seznamySCudlyDefOnly.MetodaProZiskaniSezSCudlyProPodseznamParams.UID =seznamySCudlyDefOnly.UidProPodseznam;
					sez[ind] = new AvSeznamSCudlyProFilterObject(this.seznamySCudlyDefOnly.MetodaProZiskaniSezSCudlyProPodseznamParam(this.seznamySCudlyDefOnly.MetodaProZiskaniSezSCudlyProPodseznamParams));
				}
				seznamSCudlyObject = sez[ind];
				cDefiniceFiltru def = seznamSCudlyObject.SeznamSCudly.Definice;
				// The filter definition is filled from the newly created list before its values
				// are copied into the agenda.
				AvFilterTabPage.NaplnDefiniciFiltru(ref def,seznamSCudlyObject.SeznamSCudly,true);
	
				//hodnoty do Agendy, aby si BusObj/Agenda nejedou dokola pri casovych srovnani
				seznamySCudlyDefOnly.SeznamSCudlyAgendy.Definice.ColumnNames[ind] = sez[ind].GetAlias();
				seznamySCudlyDefOnly.SeznamSCudlyAgendy.Definice.Names[ind] = ((Control)sez[ind].SeznamSCudly).Text;
				seznamySCudlyDefOnly.SeznamSCudlyAgendy.Definice.Types[ind] =  typeof(AvSeznamSCudlyWhere).ToString();
				seznamySCudlyDefOnly.SeznamSCudlyAgendy.Definice.SeznamySCudlyObject[ind] = sez[ind];
				// Once this is cleared, the unparameterized branch can no longer create a list
				// object for this definition.
				seznamySCudlyDefOnly.MetodaProZiskaniSezSCudlyProPodseznam =null;
				
	
			}
			else
			{
				seznamSCudlyObject = sez[ind];
			}
			Utils.Utils.AvApplicationDoEvents();
		}
	 
		/// <summary>
		/// Raised by operator changes, text box text changes, syntax updates and NastavOperatory.
		/// </summary>
		public event System.EventHandler AfterValueChange;
		private System.String uid = null;
		#region IUID Members

		[DefaultValue(null)]
		public string UID
		{
			get { return uid; }
			set { uid = value; }
		}

		#endregion

		/// <summary>
		/// Returns null unless UID is set, the combo returns "contain" and the syntax is non-empty.
		/// For example, UID "X" and syntax "[nazev] = 'A'" give "X contain ([nazev] = 'A')". With
		/// cesky true, every single quote is removed, giving "X contain ([nazev] = A)".
		/// </summary>
		public string VratVyrazWhere(bool cesky)
		{
		
			string vyraz = null;
			
			string operatorWhere  = this.cmdWhereOperators.VratOperatorZComboBoxu();
			if (this.UID!= null && operatorWhere == "contain" && syntax != null && syntax.Length >0)
			{
				vyraz = this.UID;
				vyraz = vyraz + " " + operatorWhere + " (" + this._syntax +")";
			}
			if (cesky)
				if (vyraz !=null)
					vyraz = vyraz.Replace("'","");

			return vyraz;
		}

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


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdWhereOperators = new CYVETO.WinControls.Filter.cmdWhereOperators();
			this.SuspendLayout();
			// 
			// cmdWhereOperators
			// 
			this.cmdWhereOperators.BackColor = System.Drawing.SystemColors.Window;
			this.cmdWhereOperators.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmdWhereOperators.DropDownWidth = 120;
			this.cmdWhereOperators.Location = new System.Drawing.Point(0, 0);
			this.cmdWhereOperators.Name = "cmdWhereOperators";
			this.cmdWhereOperators.PictureBoxProNevyplneny = null;
			this.cmdWhereOperators.Size = new System.Drawing.Size(80, 21);
			this.cmdWhereOperators.TabIndex = 2;
			this.cmdWhereOperators.SelectedIndexChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
			// 
			// AvSeznamSCudlyWhere
			// 
			this.Controls.Add(this.cmdWhereOperators);
			this.Name = "AvSeznamSCudlyWhere";
			this.Size = new System.Drawing.Size(344, 21);
			this.ResumeLayout(false);

		}
		#endregion

 

		/// <summary>
		/// InitializeComponent creates the 80-pixel operator combo. The text box is built here
		/// rather than by the designer and placed to the right of the combo at x 88, with
		/// EnableEdit off. Both its TextChanged and ButtonClick events are wired.
		/// </summary>
		public AvSeznamSCudlyWhere()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			txtIn = new AvTextBoxButton();
			this.txtIn.Visible = true;
			this.txtIn.EnableEdit = false;
			this.txtIn.Location = new System.Drawing.Point(88,0);
			this.txtIn.Size = new System.Drawing.Size(216 ,20);
			this.Controls.Add(this.txtIn);
			txtIn.TextChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
			txtIn.ButtonClick += new EventHandler(txtIn_ButtonClick);
	    
			cmdWhereOperators.SestavComboBoxSeznamSCudly();
			
			
			
		}
	
		/// <summary>
		/// Forwards every change as AfterValueChange, with this control as the sender. Nothing
		/// happens when there are no subscribers.
		/// </summary>
		private void cmdWhereOperators_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (AfterValueChange != null)
				AfterValueChange(this, e); 
		}
		public delegate void MyDelegate(object sender, bool prvniHodnota, bool druhaHodnota);
		/// <summary>
		/// Expects text shaped like VratVyrazWhere output. The search for the first space starts at
		/// index 1, the word between the first and second spaces goes into a local, and everything
		/// after the second space becomes the new syntax. For example, "X contain (a = 1)" has
		/// spaces at 1 and 9, so the syntax becomes "(a = 1)", parentheses included. Text with
		/// fewer than two spaces makes Substring throw.
		/// </summary>
		public void RozeberVyraz(string vyraz)
		{
                        int i1 = vyraz.IndexOf(" ", 1);
                        int i2 = vyraz.IndexOf(" ", i1 + 1);
                        string syntax = vyraz.Substring(i1 + 1, i2 - i1 - 1);
                        this.syntax = vyraz.Substring(i2 + 1);
		}
		/// <summary>
		/// Clears the expression only once a list object exists, so clearing never triggers list
		/// creation through getCZSyntax.
		/// </summary>
		public void Smaz()
		{
		  if (seznamSCudlyObject != null)
			this.syntax = "";
		}
	 
	}
}
