using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Filter;
namespace CYVETO.WinControls.CiselnikyVyber
{
	/// <summary>
	/// Summary description for Zamestnanci.
	/// </summary>
	public class CiselnikyZamenstnanciVyber : CYVETO.WinControls.Custom.AvFormBasedOnUserControl
	{
		protected DataProSeznam seznam = null;
		protected AvSeznamSCudly grid;
		private System.Windows.Forms.TextBox avTextDo;
		private System.Windows.Forms.TextBox avTextOd;
		private System.Windows.Forms.TextBox avCisloDo;
		private System.Windows.Forms.TextBox avCisloOd;
		private AvLabel avLabelOd;
		private AvLabel avLabelDo;
		private System.ComponentModel.IContainer components;
		public CiselnikyZamenstnanciVyber()
		{
			try
			{
				// isMultiSelect must be set before InitializeComponent so the grid mode can be
				// copied right after; errors here are shown to the user.
				isMultiSelect = true;
				InitializeComponent();
				grid.IsMultiSelect = isMultiSelect;
				grid.GroupingEnabled=false;
				grid.FilterTabPageVisible=false;
				grid.FilterEnabled=false;

				grid.SelectionChange +=new EventHandlerAA(SelectionChanged);
			}
			catch (Exception ex)
			{
				AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#region Eventy
		/// <summary>
		/// Event kerý reaguje na zmenu výberu v gridu
		/// </summary>
		/// <param name="intPocet"></param>
		private void SelectionChanged(int intPocet)
		{
			// Unlike the account panel, this has no null check, so it requires the grid to have a
			// data table.
			this.SelectedAll = grid.AvROGrid1.GetDataTable().Rows.Count == intPocet;
			string[] selected=null;
			string[] selectedOC=null;
			if (intPocet>0)
			{
				// Both arrays are sized by intPocet. If the grid returns fewer rows, the trailing
				// entries stay null.
				selected=new string[intPocet];
				selectedOC=new string[intPocet];
				System.Data.DataTable vybraneRadky = grid.AvROGrid1.GetSelectedRows();
				if (vybraneRadky!=null)
				{
					for (int i = 0;i<vybraneRadky.Rows.Count;i++)
					{
						selected[i] = vybraneRadky.Rows[i]["ID"].ToString();
						selectedOC[i] = vybraneRadky.Rows[i]["osobniCislo"].ToString();
					}
					// probihaSynchronizace guards against re-entry. Setting the text boxes fires their
					// TextChanged handlers, which would select rows again.
					if(!probihaSynchronizace)
					{
						probihaSynchronizace=true;
						// The text boxes are filled from the grid only when the user is working in
						// the grid in single-select mode, so typing in the boxes is not
						// overwritten.
						if(!this.IsMultiSelect && grid.ContainsFocus)
						{
							avCisloOd.Text=vybraneRadky.Rows[0]["osobniCislo"].ToString();
							avTextOd.Text=vybraneRadky.Rows[0]["prijmeni"].ToString();
						}
						probihaSynchronizace=false;
					}
				}
			}
			this.Selected = selected;
			this.SelectedOsobniCislo = selectedOC;
			selected = null;
			selectedOC = null;
			// In multi-select mode subscribers get the count, otherwise the current row index.
			if(selectionChangeHandler!=null)
				if(isMultiSelect)
					selectionChangeHandler(intPocet);
				else
					selectionChangeHandler(grid.AvROGrid1.CurrentRowNumber);

		}
		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            CYVETO.WinControls.Filter.cDefiniceFiltru _definiceFiltru1 = new CYVETO.WinControls.Filter.cDefiniceFiltru();
            this.grid = new CYVETO.WinControls.Agendy.AvSeznamSCudly(this.components);
            this.avTextDo = new System.Windows.Forms.TextBox();
            this.avTextOd = new System.Windows.Forms.TextBox();
            this.avCisloDo = new System.Windows.Forms.TextBox();
            this.avCisloOd = new System.Windows.Forms.TextBox();
            this.avLabelOd = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabelDo = new CYVETO.WinControls.Basic.AvLabel();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 408);
            this.DolniPanel.Size = new System.Drawing.Size(288, 0);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.HorniPanel.Controls.Add(this.avTextDo);
            this.HorniPanel.Controls.Add(this.avTextOd);
            this.HorniPanel.Controls.Add(this.avCisloDo);
            this.HorniPanel.Controls.Add(this.avCisloOd);
            this.HorniPanel.Controls.Add(this.avLabelOd);
            this.HorniPanel.Controls.Add(this.avLabelDo);
            this.HorniPanel.Controls.Add(this.grid);
            this.HorniPanel.Dock = System.Windows.Forms.DockStyle.None;
            this.HorniPanel.Size = new System.Drawing.Size(288, 408);
            // 
            // grid
            // 
            this.grid.AllowReadOptionFromXML = true;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.BtnPopiskySloupcuEnabled = true;
            this.grid.CheckBoxColumns = null;
            this.grid.ColorStyles = null;
            this.grid.CurrentRowNumber = -1;
            _definiceFiltru1.AdditionalParms = null;
            _definiceFiltru1.BaseSeznam = null;
            _definiceFiltru1.ColumnNames = null;
            _definiceFiltru1.FilterColumnNames = null;
            _definiceFiltru1.LogicOperator = null;
            _definiceFiltru1.Names = null;
            _definiceFiltru1.Nazev = null;
            _definiceFiltru1.ReadFromSQLServer = false;
            _definiceFiltru1.RealTypes = null;
            _definiceFiltru1.SeznamySCudlyDefOnly = null;
            _definiceFiltru1.SeznamySCudlyObject = null;
            _definiceFiltru1.SQLColumnNames = null;
            _definiceFiltru1.Types = null;
            _definiceFiltru1.UID = null;
            _definiceFiltru1.Vyber = false;
            _definiceFiltru1.Vyraz = null;
            this.grid.Definice = _definiceFiltru1;
            this.grid.FilterEnabled = true;
            this.grid.FilterExpression = null;
            this.grid.GroupingEnabled = true;
            this.grid.GroupPanelShow = true;
            this.grid.GuidProText = null;
            this.grid.HlavickaIdParamertName = null;
            this.grid.IDIdentifier = "id";
            this.grid.IdParentSQLColumnName = null;
            this.grid.IdSqlColumnMaping = null;
            this.grid.InvisibleColumns = null;
            this.grid.IsMultiSelect = true;
            this.grid.ItemForDoubleClick = null;
            this.grid.LoadKeyValue = null;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.LongDateTimeColumns = null;
            this.grid.MainFrame = null;
            this.grid.ModAddParams = false;
            this.grid.NahoditWorkingOkno = false;
            this.grid.NahravatColumnMapingZXML = true;
            this.grid.Name = "grid";
            this.grid.NazevProcProNaplneniTmpHist = "cHistoryShow";
            this.grid.ObjektProSynchronizaci = null;
            this.grid.Padding = new System.Windows.Forms.Padding(0, 70, 0, 0);
            this.grid.PictureBoxProNevyplneny = null;
            this.grid.PolozkyProGridReport = null;
            this.grid.PrimaryTableName = null;
            this.grid.PrimaryTablePrefix = null;
            this.grid.Size = new System.Drawing.Size(288, 408);
            this.grid.SortEnabled = true;
            this.grid.SqlPanelText = "";
            this.grid.TabIndex = 0;
            this.grid.UID = null;
            this.grid.VsechnyVyrazy = false;
            this.grid.ZnovuVytvoritSloupcePriRefreshDataset = false;
            // 
            // avTextDo
            // 
            this.avTextDo.Location = new System.Drawing.Point(102, 40);
            this.avTextDo.MaxLength = 40;
            this.avTextDo.Name = "avTextDo";
            this.avTextDo.Size = new System.Drawing.Size(175, 20);
            this.avTextDo.TabIndex = 6;
            this.avTextDo.TextChanged += new System.EventHandler(this.avTextDo_TextChanged);
            // 
            // avTextOd
            // 
            this.avTextOd.Location = new System.Drawing.Point(102, 14);
            this.avTextOd.MaxLength = 40;
            this.avTextOd.Name = "avTextOd";
            this.avTextOd.Size = new System.Drawing.Size(175, 20);
            this.avTextOd.TabIndex = 5;
            this.avTextOd.TextChanged += new System.EventHandler(this.avTextOd_TextChanged);
            // 
            // avCisloDo
            // 
            this.avCisloDo.Location = new System.Drawing.Point(40, 40);
            this.avCisloDo.MaxLength = 6;
            this.avCisloDo.Name = "avCisloDo";
            this.avCisloDo.Size = new System.Drawing.Size(60, 20);
            this.avCisloDo.TabIndex = 4;
            this.avCisloDo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.avCisloDo_KeyPress);
            this.avCisloDo.TextChanged += new System.EventHandler(this.avCisloDo_TextChanged);
            // 
            // avCisloOd
            // 
            this.avCisloOd.Location = new System.Drawing.Point(40, 14);
            this.avCisloOd.MaxLength = 6;
            this.avCisloOd.Name = "avCisloOd";
            this.avCisloOd.Size = new System.Drawing.Size(60, 20);
            this.avCisloOd.TabIndex = 2;
            this.avCisloOd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.avCisloOd_KeyPress);
            this.avCisloOd.TextChanged += new System.EventHandler(this.avCisloOd_TextChanged);
            // 
            // avLabelOd
            // 
            this.avLabelOd.Location = new System.Drawing.Point(8, 18);
            this.avLabelOd.Name = "avLabelOd";
            this.avLabelOd.Size = new System.Drawing.Size(22, 13);
            this.avLabelOd.TabIndex = 1;
            this.avLabelOd.Text = "od:";
            // 
            // avLabelDo
            // 
            this.avLabelDo.Location = new System.Drawing.Point(8, 44);
            this.avLabelDo.Name = "avLabelDo";
            this.avLabelDo.Size = new System.Drawing.Size(22, 13);
            this.avLabelDo.TabIndex = 3;
            this.avLabelDo.Text = "do:";
            // 
            // CiselnikyZamenstnanciVyber
            // 
            this.Name = "CiselnikyZamenstnanciVyber";
            this.Size = new System.Drawing.Size(288, 408);
            this.HorniPanel.ResumeLayout(false);
            this.HorniPanel.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region Atributy
		/// <summary>
		/// Metoda, kdyby se přidává nová funkce do tohoto eventu, tak ho nesmáže správně,
		/// pokud se nelíbí teda přidaup nějakou novou funkcíí.
		/// </summary>
		public event EventHandlerSelectChange SelectionChange
		{
			// Subscribers are stored in selectionChangeHandler, which SelectionChanged invokes.
			add
			{
				selectionChangeHandler += value;
			}
			remove
			{
				selectionChangeHandler -= value;
			}
		}
		#endregion

		#region Metody a Delegáti
		/// <summary>
		/// Delegát pro využití událostí učtu. 
		/// </summary>
		/// <param name="iPocet"></param>
		public delegate void EventHandlerSelectChange(int iPocet);
		private EventHandlerSelectChange selectionChangeHandler;
		/// <summary>
		/// Metoda pro označení řádku podle 'cisloZaMena'
		/// </summary>
		/// <param name="sValues">string[] cislaZamestnancu</param>
		public void SelectRows(System.String sColumn, System.String[] sValues)
		{
			grid.AvROGrid1.SelectRows(sColumn,sValues);
		}
		/// <summary>
		/// odstraní označení všech řádků v gridu
		/// </summary>
		public void SelectAll()
		{
			grid.AvROGrid1.SelectAll();
		}
		/// <summary>
		/// Odstraní označení všech řádků a smáže hledadlo
		/// </summary>
		public void ClearSelection()
		{
			grid.ClearSelection();
			// Clearing the boxes fires their TextChanged handlers, which may reselect rows or
			// reset the current row.
			avCisloDo.Text = "";
			avCisloOd.Text = "";
			avTextDo.Text = "";
			avTextOd.Text = "";
		}
		/// <summary>
		/// Defaultne je nastaveno na hodnotu true pokud jí změníme pak je nastavené hledadlo pro jeden
		/// záznam.
		/// </summary>
		public bool IsMultiSelect 
		{
			get
			{
				return isMultiSelect;
			}
			set
			{
				isMultiSelect = value;
				grid.IsMultiSelect = value;
				avCisloDo.Visible = value;
				avTextDo.Visible = value;
				avLabelDo.Visible = value;
				avLabelOd.Visible = value;
				if(!value)
				{
					// Applied only when switching to false. Setting true later does not restore
					// the original layout.
					grid.DockPadding.Top=47;
					avCisloOd.Top = 10;
					avCisloOd.Left = avLabelOd.Left;
					avTextOd.Top = 10;
					avTextOd.Left = avTextOd.Left-13;
				}
			}
		}
		/// <summary>
		/// Metoda pro připojení dat do pravého seznamů
		/// </summary>
		/// <param name="sWhere">Umožnuje dopnit podmínče Where do zdrojů dat bez nutnosti
		/// vytvářet nový zdroj dat</param>
		public virtual void PripojData(string sWhere)
		{
			PripojData(sWhere,0);
		}
		/// <summary>
		/// ciselnik goes into a local parameter table that is never passed on, so it has no effect
		/// on the loaded data.
		/// </summary>
		public virtual void PripojData(string sWhere, int ciselnik)
		{
			try
			{
				// Column mapping and the data source are set up on the first call only.
				if(seznam==null)
				{
					grid.ColumnMapping(new string[] {"osobniCislo","prijmeni","jmeno"},new string[] {"Osobní číslo","Příjmení","Jméno"});
					Hashtable parametry = new Hashtable();
					parametry.Add("ciselnik",ciselnik);
					seznam = new DataProSeznam("cZamestnanec",Session.Current.ID);
					grid.ObjektProLoad = seznam;
				}
				if(sWhere!=null)
				{
					seznam.Where=sWhere;
				}
				// On refreshes, the selection is cleared before the data is reloaded so stale row
				// indexes are not kept.
				if(this.uzProbehRequery)
				{
					grid.ClearSelection();
					grid.RefreshDataset();
				}
				else
					grid.Requery();
				this.uzProbehRequery = true;
			}
			catch(Exception ex)
			{
				CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
			}
		}


		/// <summary>
		/// Vrací true pokud je označen existující počet řádek stejně jako je v gridu.
		/// </summary>
		public bool SelectedAll
		{
			get
			{
				return selectedAll;
			}
			set
			{
				selectedAll = value;
			}
		}
		#region Vlastní
		private int iLenght=0;
		private int iRow = -1;

		private void avCisloOd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits and Backspace (code 8) can be typed, which keeps the Convert.ToInt32
			// calls in the TextChanged handlers from failing on typed input.
			if(char.IsDigit(e.KeyChar) || e.KeyChar==8)
				e.Handled=false;
			else
				e.Handled=true;
		}

		private void avCisloDo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(char.IsDigit(e.KeyChar) || e.KeyChar==8)
				e.Handled=false;
			else
				e.Handled=true;
		}
		private void avTextOd_TextChanged(object sender, System.EventArgs e)
		{
				// Looks up a personal number by the surname text. A miss returns null and leaves
				// the number box unchanged.
				if(probihaSynchronizace)
					return;
				string osobniCislo = grid.AvROGrid1.FindRecord("prijmeni","osobniCislo",avTextOd.Text);
				if(osobniCislo!=null)
				{
					avCisloOd.Text=osobniCislo;
				}
			}
		#region
		private bool probihaSynchronizace=false;
		/// <summary>
		/// Funkce, která hlídá změny v textboxu od. První část od tohoto textboxu, která patří k 
		/// akci ciselnik uctú. Zde se volá event TexChange a sami nastavujeme v závislosti na novém
		/// textu a vstupní hodnotě (MultiSelect)
		/// </summary>
		/// <param name="sender">Objekt, který volá event</param>
		/// <param name="e">Paremetr eventu</param>
		private void avCisloOd_TextChanged(object sender, System.EventArgs e)
		{
			// Changing a box's own text inside this handler raises TextChanged again, and the flag
			// makes that inner call do nothing.
			if(!probihaSynchronizace)
			{
				probihaSynchronizace=true;
				string sOd=avCisloOd.Text;
				string sDo=avCisloDo.Text;
				if(this.IsMultiSelect)
				{
					#region Budu mazat od posledního
					// When the "od" prefix exceeds the same-length "do" prefix, its last digit is
					// removed. For example, od 7 with do 612 compares 7 > 6 and becomes empty.
					if(sOd.Length<=sDo.Length && sOd.Length>0)
					{
						//Horní hranice je větší než dolní
						int iOd, iDo;
						if (int.TryParse(sOd, out iOd) && int.TryParse(sDo.Substring(0,sOd.Length), out iDo) && iOd>iDo)
						{
							avCisloOd.Text=sOd.Substring(0,sOd.Length-1);
							avCisloOd.SelectionStart=avCisloOd.Text.Length;
						}
					}
					#endregion
					try
					{
						//Normální chování
						grid.AvROGrid1.SelectRows("osobniCislo",avCisloOd.Text.ToString(),avCisloDo.Text.ToString(),1,avCisloOd.MaxLength);
					}
					catch(Exception ex)
					{
						CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
					}
				}
				//Ciselník je jen na jeden výběr
				else
				{
				// In single-select mode this reacts only to user typing; text set from the grid
				// while the box lacks focus is ignored.
				if(avCisloOd.Focused)
				{
					if(sOd.Trim().Length>0)
					{
						iRow = grid.AvROGrid1.SelectRows("osobniCislo",avCisloOd.Text.ToString());
						// An entry with no match loses its last digit, so the box always holds a
						// prefix of an existing personal number.
						if(iRow == -1)
						{
							avCisloOd.Text=sOd.Substring(0,sOd.Length-1);
							avCisloOd.SelectionStart=avCisloOd.Text.Length;
						}
						else
						{
							string str = grid.AvROGrid1.FindRecord("osobniCislo","prijmeni",avCisloOd.Text);
							if(str!=null)
							{
								avTextOd.Text=str;
							}
						}
					}
					else
					{
						//Není vybraný žádný řádek
						grid.AvROGrid1.CurrentRowNumber=-1;
						avTextOd.Text="";
					}
				}
				}
				probihaSynchronizace=false;
			}
		}

		/// <summary>
		/// Funkce, která hlídá změny v textboxu do. Druhá část od tohoto textboxu, která patří k 
		/// akci ciselnik uctú. Zde se volá event TexChange a sami nastavujeme v závislosti na novém
		/// textu a vstupní hodnotě (MultiSelect)
		/// </summary>
		/// <param name="sender">Objekt, který volá event</param>
		/// <param name="e">Paremetr eventu</param>
		private void avCisloDo_TextChanged(object sender, System.EventArgs e)
		{
			if(!probihaSynchronizace)
			{
				probihaSynchronizace=true;
				string sOd=avCisloOd.Text;
				string sDo=avCisloDo.Text;
				// Pasted text is not filtered by KeyPress; text with any character but a digit leaves
				// the selection as it is.
				if (System.Text.RegularExpressions.Regex.IsMatch(sOd+sDo, "[^0-9]"))
					sDo="";

				// Checks digit by digit so that "do" never falls below "od"; the offending last
				// digit is removed. Here the mode argument is 2, where "od" uses 1.
				for (int i = 0; i < sDo.Length; i++)
				{
					#region Budu mazat od posledního
					if(sOd.Length< i+1)
					{
						//Idem dalej
						grid.AvROGrid1.SelectRows("osobniCislo",avCisloOd.Text.ToString(),avCisloDo.Text.ToString(),2,avCisloDo.MaxLength);
						continue;
					}
					else
					{
						iLenght = sDo.Length > sOd.Length ? sOd.Length : sDo.Length;
						//značí to od počátku
						//Dolní hranice je větší nebo se mažou čísla
						if (Convert.ToInt32(sDo.Substring(i,1))>=Convert.ToInt32(sOd.Substring(i,1)) ||
							Convert.ToInt32(sDo) > Convert.ToInt32(sOd.Substring(0,iLenght)))
						{
							//Значит нормально, выделяем нужные строки
							grid.AvROGrid1.SelectRows("osobniCislo",avCisloOd.Text.ToString(),avCisloDo.Text.ToString(),2,avCisloDo.MaxLength);
						}
						else
						{
							//Dolní hranice je menší a znamená to, že se jedná o přidávání do hrotdní hranice
							avCisloDo.Text=sDo.Substring(0,sDo.Length-1);
							avCisloDo.SelectionStart=avCisloDo.Text.Length;
						}
					}
					#endregion
				}
				probihaSynchronizace=false;
			}
		}
		private void avTextDo_TextChanged(object sender, System.EventArgs e)
		{
			string osobniCislo = grid.AvROGrid1.FindRecord("prijmeni","osobniCislo",avTextDo.Text);
			if(osobniCislo!=null)
			{
				avCisloDo.Text=osobniCislo;
			}
		}
		#endregion
	
		private string[] selectedOsobniCislo;
		private string[] selected;
		private bool selectedAll;

		public string[] SelectedOsobniCislo
		{
			get
			{return selectedOsobniCislo;}
			set
			{selectedOsobniCislo = value;}
		}
		public string[] Selected
		{
			get
			{return selected;}
			set
			{selected = value;}
		}
		private bool isMultiSelect;
		#endregion
		#endregion

    	#region
		protected bool uzProbehRequery = false;
		#endregion
	}
}
