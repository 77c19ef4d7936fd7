/*
 * A panel that pairs a GridBilance grid with a strip of buttons on the right, and forwards nearly
 * all of its public members to that grid. The nacteno flag makes Nacti load data only on its first
 * call, until ResetNacteno clears it. ReadOnly and setReadOnly pass the read-only state to the
 * grid and disable the whole panel. setReadOnly also collapses the button strip to zero width and
 * restores it from panelWidth, which the constructor captures. Button handlers in the designer
 * part call grid operations and pass any exception to CYVETOError.UserErrors.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using System.Windows.Forms;

namespace CYVETO.EDS.Akce
{
	public partial class GridBilancePanel : EDSFormPanel
	{
		#region Local members

		/// <summary>
		/// Set by the first Nacti call, so later calls do nothing until ResetNacteno clears it.
		/// </summary>
		private bool nacteno = false;

		#endregion

		#region Interface

		/// <summary>
		/// Lets the next Nacti call load again, and also resets the grid's row-code editing.
		/// </summary>
		public void ResetNacteno()
		{
			nacteno = false;
			gridBilance2.ResetEditaceKoduRadku();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public int AktualniRok
		{
			get { return gridBilance2.AktualniRok; }
			set { gridBilance2.AktualniRok = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public int MinRok
		{
			get { return gridBilance2.MinRok; }
			set { gridBilance2.MinRok = value; }
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public int MaxRok
		{
			get { return gridBilance2.MaxRok; }
			set { gridBilance2.MaxRok = value; }
		}

		public bool ReadOnly
		{
			get
			{
				return gridBilance2.ReadOnly;
			}
			set
			{
				gridBilance2.ReadOnly = value;
				// Disabling the panel also disables the button strip, not just the grid.
				Enabled = !value;
			}
		}

		public bool IsInvest
		{
			get
			{
				return gridBilance2.IsInvest;
			}
			set
			{
				gridBilance2.IsInvest = value;
			}
		}
		#endregion

		#region Public methods
 
		public GridBilancePanel()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			// Read after InitializeComponent so it holds the strip's designed width (87);
			// setReadOnly and Nacti restore the strip to this width.
			panelWidth = isPanelPravy.Size.Width;
			

			InitGridBilance();
			gridBilance2.Init();
		}

		public void vynulujCastky()
		{
			gridBilance2.vynulujCastky();

		}

		/// <summary>
		/// Runs the grid's initialisation again and, outside the designer, loads its data with a
		/// null DBGuid.
		/// </summary>
		public void Init(CYVETO.EDS.Base.AgendaIsprofinBase aAgenda, Akce.GridBilance gridBilance)
		{
			InitGridBilance();
			gridBilance2.Init();
			if (CYVETO.Sys.SharedFramework.NotDesignMode)
			{
				gridBilance2.NactiData((DBGuid)(string)null);
			}
		}
		public override void Init(cSynchroDataFormu objDataZalozek)
		{
			// Nacti reads DataFormu.JeToCerpani from this object, so this override has to run
			// before the first Nacti call.
			this.ObjDataZalozek = objDataZalozek;
			
			gridBilance2.Init(objDataZalozek);
		}
 		public override bool Zmeneno
		{
			get
			{
				return gridBilance2.Zmeneno;
			}
		}
		public override void NastavZmeneno(bool zmeneno)
		{
			// Clears or sets the flag on the panel base first, then on the grid, which is the only
			// source the Zmeneno getter reads.
			base.NastavZmeneno(zmeneno);
			gridBilance2.NastavZmeneno(zmeneno);
		}
		public int VratPocetRadku()
		{
			return gridBilance2.VratPocetRadku();
		}
		
		/// <summary>
		/// A true value shrinks the button strip to width 0 and disables the panel. A false value
		/// widens it back to panelWidth, for example 87, and enables the panel again.
		/// </summary>
		public void setReadOnly(bool RO)
		{
			gridBilance2.ReadOnly = RO;

			if (RO == false)
			{
				isPanelPravy.Width = panelWidth;
			} else
				isPanelPravy.Width = 0;


			this.Enabled = !RO;
        }
		
		#endregion
		
		
		#region Event Handlers
		public void Uloz()
		{
			gridBilance2.UlozData();
		}

		public void Pridej()
		{
			try
			{
			
				gridBilance2.PridatRadek();
			}
			catch (Exception ex)
			{
				CYVETOError.UserErrors(ex);
			}

		}

		/// <summary>
		/// Gathers every grid validation message into one builder and shows them all in a single
		/// error box, followed by the fixed closing text.
		/// </summary>
		public override bool ValidujHodnoty()
		{
			StringBuilder protokol = new StringBuilder();

			if (gridBilance2.ValidateAll(ref protokol) == false)
			{
				AvMessageBox.Show(protokol.ToString() + "Data nutno opravit", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}
		public void NaplnReportTable(DataTable dt)
		{
			gridBilance2.NaplnReportTable(dt);
		}
		/// <summary>
		/// Runs once per ResetNacteno cycle. When the form data is a drawdown (JeToCerpani), the
		/// add, add-year, delete and split buttons are disabled first. Change events are then wired
		/// before the grid loads dt within the aminRok–amaxRok range.
		/// </summary>
		public void Nacti(DataTable dt, int aminRok, int amaxRok)
		{

			if (nacteno == false)
			{
				if (ObjDataZalozek.DataFormu.JeToCerpani == true)
				{
					isButtonPridat.Enabled = false;
					isButtonPridatRok.Enabled = false;
					isButtonSmazat.Enabled = false;
					isButtonRozdelitEU.Enabled = false;
					isPanelPravy.Width = panelWidth;
			
				}

				NastavOnChangeUdalosti(this);
				gridBilance2.Nacti(dt,aminRok,amaxRok);
				nacteno = true;
			}
 		}

		public override void SetAdded()
		{
			gridBilance2.SetAdded();
		}

		/// <summary>
		/// Throws unless T is DataTable, and returns null when nothing changed, so callers get a
		/// table only for changed data.
		/// </summary>
		public override T VratBusiness<T>()
		{
			if (typeof(T) != typeof(DataTable))
				throw new Exception("Panel Bilance musí vracet objekt typu DataTable");
			if (this.Zmeneno == true)
				return gridBilance2.VratTabulku() as T;
			else 
				return default(T);
		}

		/// <summary>
		/// Metoda pro získání tabulky potřebné k uložení na serveru, vždy vrací tabulku, nejen při změně na panelu. 
		/// Pokud nebyla za běhu změna udělána vrací tabulku bez rowstate
		/// </summary>
		/// <typeparam name="T">Musí být DataTable</typeparam>
		/// <returns>DataTable let se na serveru uloží</returns>
		public T VratBusinessVzdy<T>() where T : class
		{
			if (typeof(T) != typeof(DataTable))
				throw new Exception("Panel Bilance musí vracet objekt typu DataTable");
			// Helpers are repainted before the table is taken, unlike VratBusiness, which also
			// returns the table only when Zmeneno is true.
			gridBilance2.RepaintAllHelpers();

			return gridBilance2.VratTabulku() as T;
		}


		public bool ValidateAll(ref StringBuilder protokol)
		{
			return gridBilance2.ValidateAll(ref protokol);
		}

		public void Prenacti()
		{
			gridBilance2.Prenacti();
		}

		public override void Reset()
		{
			gridBilance2.Reset();
		}
		public void NastavMinMaxRok(cProjekt projekt, bool prvni)
		{
			gridBilance2.NastavMinMaxRok(projekt, prvni);


		}

		#endregion

		private void isButtonRozdelitEU_Click(object sender, EventArgs e)
		{
			try
			{
				gridBilance2.RozdelitEU();
			}
			catch(Exception ex)
			{
				CYVETOError.UserErrors(ex);
			}
		}

		public override void zmenitID(DBGuid EProjekt_id)
		{
			gridBilance2.zmenitID(EProjekt_id);
		}
	}
}
