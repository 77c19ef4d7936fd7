using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Agendy;
using System.Data;

namespace CYVETO.WinControls.CiselnikyVyber
{
	/// <summary>
	/// Summary description for CiselnikUctuVyber.
	/// </summary>
	/// 
	public class CiselnikUctuVyber : CYVETO.WinControls.Custom.AvFormBasedOnUserControl
	{
		private DataProSeznam sezUcet = null;
		private AvLabel avLabelOd;
		private AvLabel avLabelDo;
		public AvSeznamSCudly grid;	
		private AvTextBoxMask avCisloUcetOd;
		private AvTextBoxMask avCisloUcetDo;
		private System.ComponentModel.IContainer components;

        private CYVETO.WinControls.Basic.AvCheckBox chckNeplatne;		

		public CiselnikUctuVyber()
		{
			try
			{

				isMultiSelect = true;
				InitializeComponent();
				grid.IsMultiSelect=isMultiSelect;
				grid.ColumnMapping(new string[] {"cisloUctu","nazevUctu"},new string[] {"Účet","Název účtu"});
				grid.GroupingEnabled = false;
				grid.FilterTabPageVisible=false;
				grid.FilterEnabled=false;
				grid.AvROGrid1.CurrentRowNumber= -1;

				grid.SelectionChange +=new EventHandlerAA(SelectionUcetChanged);
			}
			catch
			{
			}
		}
		#region Metody
		/// <summary>
		/// Metoda vráti označené řádky v gridu ve forme DataТablu
		/// </summary>
		public System.Data.DataTable GetSelectedRows()
		{
			System.Data.DataTable dtReturnData = grid.GetSelectedRows();

			if(dtReturnData == null)
				dtReturnData = new DataTable();
			return dtReturnData;
		}
		/// <summary>
        /// Skrije zobrazovaní platných/neplatných účtu
		/// </summary>
        public void SkryjPrepinacPlatneNeplatne()
        {
            chckNeplatne.Visible = false;
        }
		#endregion
		#region Eventy
		/// <summary>
		/// Event kerý reaguje na zmenu výberu v gridu
		/// </summary>
		/// <param name="intPocet"></param>
		private void SelectionUcetChanged(int intPocet)
		{
			if(grid.AvROGrid1.GetDataTable()!=null)
			{
				// SelectedAll is true only when the selected count equals the row count; an empty
				// table with zero selected also counts as all.
				this.SelectedAll = grid.AvROGrid1.GetDataTable().Rows.Count == intPocet;
				// Selected stays null, not an empty array, when nothing is selected.
				string[] selected = null;
				if (intPocet>0)
				{
					System.Data.DataTable vybraneRadky = grid.AvROGrid1.GetSelectedRows();
					if (vybraneRadky!=null)
					{
						selected = new string[vybraneRadky.Rows.Count];
						for (int i = 0;i<vybraneRadky.Rows.Count;i++)
						{
							selected[i] = vybraneRadky.Rows[i]["ID"].ToString();
						}
					}
				}
				this.Selected = selected;
				// In multi-select mode subscribers get the selection count, and in single-select
				// mode the current row index, which may be -1.
				if(selectionChangeHandler!=null)
					if(isMultiSelect)
						selectionChangeHandler(intPocet);
					else
						selectionChangeHandler(grid.AvROGrid1.CurrentRowNumber);
			}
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
            this.grid = new CYVETO.WinControls.Agendy.AvSeznamSCudly(this.components);
            this.avLabelOd = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabelDo = new CYVETO.WinControls.Basic.AvLabel();
            this.avCisloUcetOd = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.avCisloUcetDo = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.chckNeplatne = new CYVETO.WinControls.Basic.AvCheckBox();
            this.HorniPanel.SuspendLayout();
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 496);
            this.DolniPanel.Name = "DolniPanel";
            this.DolniPanel.Size = new System.Drawing.Size(264, 0);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.chckNeplatne);
            this.HorniPanel.Controls.Add(this.avCisloUcetDo);
            this.HorniPanel.Controls.Add(this.avCisloUcetOd);
            this.HorniPanel.Controls.Add(this.avLabelOd);
            this.HorniPanel.Controls.Add(this.avLabelDo);
            this.HorniPanel.Controls.Add(this.grid);
            this.HorniPanel.Name = "HorniPanel";
            this.HorniPanel.Size = new System.Drawing.Size(264, 496);
            this.HorniPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.HorniPanel_Paint);
            // 
            // grid
            // 
            this.grid.CheckBoxColumns = null;
            this.grid.ColorStyles = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DockPadding.Top = 80;
            this.grid.FilterEnabled = true;
            this.grid.GroupingEnabled = true;
            this.grid.GuidProText = null;
            this.grid.IDIdentifier = "id";
            this.grid.IsMultiSelect = false;
            this.grid.ItemForDoubleClick = null;
            this.grid.LoadKeyValue = null;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.ObjektProSynchronizaci = null;
            this.grid.Size = new System.Drawing.Size(264, 496);
            this.grid.SortEnabled = true;
            this.grid.TabIndex = 6;
            this.grid.UID = null;
            this.grid.Load += new System.EventHandler(this.grid_Load);
            // 
            // avLabelOd
            // 
            this.avLabelOd.Location = new System.Drawing.Point(12, 16);
            this.avLabelOd.Name = "avLabelOd";
            this.avLabelOd.Size = new System.Drawing.Size(20, 16);
            this.avLabelOd.TabIndex = 8;
            this.avLabelOd.Text = "od:";
            // 
            // avLabelDo
            // 
            this.avLabelDo.Location = new System.Drawing.Point(12, 40);
            this.avLabelDo.Name = "avLabelDo";
            this.avLabelDo.Size = new System.Drawing.Size(20, 16);
            this.avLabelDo.TabIndex = 7;
            this.avLabelDo.Text = "do:";
            // 
            // avCisloUcetOd
            // 
            this.avCisloUcetOd.Location = new System.Drawing.Point(48, 14);
            this.avCisloUcetOd.MaxLength = 18;
            this.avCisloUcetOd.Name = "avCisloUcetOd";
            this.avCisloUcetOd.Size = new System.Drawing.Size(196, 20);
            this.avCisloUcetOd.TabIndex = 9;
            this.avCisloUcetOd.TextChanged += new System.EventHandler(this.avCisloUcetOd_TextChanged);
            // 
            // avCisloUcetDo
            // 
            this.avCisloUcetDo.Location = new System.Drawing.Point(48, 38);
            this.avCisloUcetDo.MaxLength = 18;
            this.avCisloUcetDo.Name = "avCisloUcetDo";
            this.avCisloUcetDo.Size = new System.Drawing.Size(196, 20);
            this.avCisloUcetDo.TabIndex = 10;
            this.avCisloUcetDo.TextChanged += new System.EventHandler(this.avCisloUcetDo_TextChanged);
            // 
            // chckNeplatne
            // 
            this.chckNeplatne.GuidProText = null;
            this.chckNeplatne.Location = new System.Drawing.Point(60, 60);
            this.chckNeplatne.Name = "chckNeplatne";
            this.chckNeplatne.Size = new System.Drawing.Size(136, 16);
            this.chckNeplatne.TabIndex = 11;
            this.chckNeplatne.Text = "zobrazit i neplatné";
            this.chckNeplatne.CheckedChanged += new System.EventHandler(this.chckNeplatne_CheckedChanged);
            // 
            // CiselnikUctuVyber
            // 
            this.Name = "CiselnikUctuVyber";
            this.Size = new System.Drawing.Size(264, 496);
            this.HorniPanel.ResumeLayout(false);

		}
		#endregion

		#region Atributy
		/// <summary>
		/// Metoda, kdyby se přidává nová funkce do tohoto eventu, tak ho nesmáže správně,
		/// pokud se nelíbí teda přidaup nějakou novou funkcíí.
		/// </summary>
		public event EventHandlerSelectChange SelectionChange
		{
			// The accessors forward to the private delegate selectionChangeHandler, which SelectionUcetChanged
			// invokes.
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
		/// Metoda pro připojení dat do pravého seznamů
		/// </summary>
		/// <param name="sWhere">Umožnuje dopnit podmínče Where do zdrojů dat bez nutnosti
		/// vytvářet nový zdroj dat</param>
		public void PripojData(string sWhere)
		{
			// The data source and its binding to the grid are created once; later calls only
			// change the Where condition.
			if(sezUcet==null)
			{
				sezUcet=new DataProSeznam("cUcetVyberWhere",Session.Current.ID);
				grid.ObjektProLoad = sezUcet;
			}
			// A null sWhere keeps the previous condition, so a filter cannot be cleared by passing
			// null.
			if(sWhere!=null)
			{
				sezUcet.Where=sWhere;
			}
			// The first call runs a full Requery and later calls only refresh the dataset;
			// uzProbehRequery records which one applies.
			if(this.uzProbehRequery)
				grid.RefreshDataset();
			else
				grid.Requery();

			grid.ClearSelection();
			this.uzProbehRequery = true;

			#region odchytit event
			// Moving the current row to 0 makes the grid raise its selection event after the
			// reload.
			grid.AvROGrid1.CurrentRowNumber = 0;
			#endregion
			
			// Reapplies the valid-only filter to the freshly loaded rows, because loading replaces
			// the data table.
			chckNeplatne_CheckedChanged(null,null);
		}
		
		private void HorniPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
		}

		private void grid_Load(object sender, System.EventArgs e)
		{

		}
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
		}
	
		private bool isMultiSelect;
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
				avCisloUcetDo.Visible = value;
				avLabelDo.Visible = value;
				avLabelOd.Visible = value;
				// The single-select layout is applied only when switching to false. Setting true
				// later does not restore the original padding or position.
				if(!value)
				{
					grid.DockPadding.Top=47;
					avCisloUcetOd.Top = 10;
					// Subtracting Left minus 15 from Left always leaves Left at 15.
					avCisloUcetOd.Left-=avCisloUcetOd.Left-15;
				}
			}
		}

		private bool selectedAll;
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
		#region
		private int iLenght=0;
		private int iRow = -1;

				/// <summary>
				/// Event, který hlídá zmény v político od a naplňuje pol
				/// </summary>
				/// <param name="sender"></param>
				/// <param name="e"></param>
		private void avCisloUcetOd_TextChanged(object sender, System.EventArgs e)
		{
			string sOd=avCisloUcetOd.Text.Replace(" ","");
			string sDo=avCisloUcetDo.Text.Replace(" ","");

			try
			{
				// Both bounds are parsed as Int64 only to check they hold digits; a non-digit
				// shows a message and skips selection.
				if(sOd!="")
					Convert.ToInt64(sOd);
				if(sDo!="")
					Convert.ToInt64(sDo);
			}
			catch
			{
				AvMessageBox.Show("Číslo účtu se může skládat jen z číslic");
				return;
			}

			if(IsMultiSelect)
			{
				#region Budu mazat od posledního
				// If the typed prefix of "od" exceeds the same-length prefix of "do", the last
				// digit is removed. For example, od 52 with do 418 compares 52 > 41 and becomes 5.
				if(sOd.Length<=sDo.Length && sOd.Length>0)
				{
					//Хорня хранице је већа од доње
					if (Convert.ToInt64(sOd)>Convert.ToInt64(sDo.Substring(0,sOd.Length)))
					{
						avCisloUcetOd.Text=sOd.Substring(0,sOd.Length-1);
						// Re-inserts the space after the third digit. This assignment raises
						// TextChanged again.
						if(avCisloUcetOd.Text.Length>2)
							avCisloUcetOd.Text=avCisloUcetOd.Text.Insert(3," ");
						avCisloUcetOd.SelectionStart=avCisloUcetOd.Text.Length;
						return;

					}
				}
				#endregion
				// Selects rows whose cislo falls between the two bounds, padded to the
				// 18-character field length.
				grid.AvROGrid1.SelectRows("cislo",sOd,sDo,1,avCisloUcetOd.MaxLength);
			}
			else//Ciselník nebude multiselektový
			{
				if(sOd.Trim().Length>0)
				{
					// Single-select mode jumps to the matching row. An unmatched entry loses its
					// last digit, so the box only ever holds a prefix of an existing number.
					iRow = grid.AvROGrid1.SelectRows("cislo",avCisloUcetOd.Text.ToString());
					if(iRow == -1)
					{
						avCisloUcetOd.Text=sOd.Substring(0,sOd.Length-1);
						if(avCisloUcetOd.Text.Length>2)
							avCisloUcetOd.Text=avCisloUcetOd.Text.Insert(3," ");
						avCisloUcetOd.SelectionStart=avCisloUcetOd.Text.Length;
					}
				}
				else
				{
					grid.AvROGrid1.CurrentRowNumber=-1;
				}
			}
			
		}

		/// <summary>
		/// Event, který hlídá zmény v político do a naplňuje pol
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void avCisloUcetDo_TextChanged(object sender, System.EventArgs e)
		{
			string sOd=avCisloUcetOd.Text.Replace(" ","");
			string sDo=avCisloUcetDo.Text.Replace(" ","");

			try
			{
				if(sOd!="")
					Convert.ToInt64(sOd);
				if(sDo!="")
					Convert.ToInt64(sDo);
			}
			catch
			{
				AvMessageBox.Show("Číslo účtu se může skládat jen z číslic");
				return;
			}


			#region Budu mazat od posledního

			// Each digit of "do" is compared with the digit at the same position in "od". A digit
			// that would make "do" fall below "od" is removed.
			for (int i = 0; i < sDo.Length; i++)
			{
				// Positions beyond the length of "od" leave no constraint, so the range is just
				// reselected.
				if(sOd.Length< i+1)
				{
					grid.AvROGrid1.SelectRows("cislo",sOd,sDo,1,avCisloUcetDo.MaxLength);
					continue;
				}
				else
				{
					// Compares "do" with an "od" prefix of the shorter length. For example, od 415
					// with do 42 compares 42 > 41.
					iLenght = sDo.Length > sOd.Length ? sOd.Length : sDo.Length;
					//значит от начала
					//dolní hranice je větší nebo se mažou čísla
					if (Convert.ToInt64(sDo.Substring(i,1))>=Convert.ToInt64(sOd.Substring(i,1)) ||
						Convert.ToInt64(sDo) > Convert.ToInt64(sOd.Substring(0,iLenght)))
					{
						grid.AvROGrid1.SelectRows("cislo",sOd,sDo,1,avCisloUcetDo.MaxLength);
					}
					else
					{
						//Dolní hranice je menší a znamená to, že se jedná o přidávání do hrotdní hranice
						avCisloUcetDo.Text=sDo.Substring(0,sDo.Length-1);
						if(avCisloUcetDo.Text.Length>2)
							avCisloUcetDo.Text=avCisloUcetDo.Text.Insert(3," ");
						avCisloUcetDo.SelectionStart=avCisloUcetDo.Text.Length;
					}
				}
			}
			#endregion
		}

		public string[] Selected
		{
			get
			{return selected;}
			set
			{selected = value;}
		}
		#region Filtrace na aktivní/neaktivní účty
		/// <summary>
		/// Nastavuje filtr v závislosti na parametru. 
		/// </summary>
		/// <param name="platne">Pokud je true provede se filtrace na všechny 
		/// platné. V opačném případě se ruší filtr.</param>
		private void nastavFiltrNaPouzePlatne(System.Boolean platne)
		{
			// Skipped until data is loaded; PripojData calls it again after loading.
			if(grid.AvROGrid1.GetDataTable()!=null)
			{
				if(platne)
					grid.AvROGrid1.FiltrujSe(" platnost='P' ");
				else
					grid.AvROGrid1.FiltrujSe(null);
			}
		}
		#endregion
		#endregion
		#endregion

    	#region
		private string[] selected;
		/// <summary>
		/// Delegát pro využití událostí učtu. 
		/// </summary>
		/// <param name="iPocet"></param>
		public delegate void EventHandlerSelectChange(int iPocet);
		private EventHandlerSelectChange selectionChangeHandler;
		private bool uzProbehRequery = false;
		#endregion

        private void chckNeplatne_CheckedChanged(object sender, System.EventArgs e)
        {
            // An unchecked box means only rows with platnost 'P' are shown.
            nastavFiltrNaPouzePlatne(!chckNeplatne.Checked);
        }
	}
}
