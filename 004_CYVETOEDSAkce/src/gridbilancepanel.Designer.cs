using System;
using System.Drawing;

namespace CYVETO.EDS.Akce {
	partial class GridBilancePanel {
		#region Designer generated code

		private CYVETO.EDS.Base.IsPanel isPanel1;
		private CYVETO.EDS.Base.IsPanel isPanelPravy;		
		private CYVETO.WinControls.Basic.AvButton isButtonUlozit;
		private CYVETO.WinControls.Basic.AvButton isButtonSmazat;
		private CYVETO.WinControls.Basic.AvButton isButtonPridatRok;
		private CYVETO.WinControls.Basic.AvButton isButtonPridat;
		private int panelWidth;


		private GridBilance gridBilance2;

		private CYVETO.WinControls.Basic.AvButton isButtonRozdelitEU;
		private System.ComponentModel.Container components = null;

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitGridBilance() {


		}


		#region Component Designer generated code
		private void InitializeComponent() {
			this.isPanel1 = new CYVETO.EDS.Base.IsPanel();
			this.gridBilance2 = new CYVETO.EDS.Akce.GridBilance();
			this.isPanelPravy = new CYVETO.EDS.Base.IsPanel();
			this.isButtonRozdelitEU = new CYVETO.WinControls.Basic.AvButton();
			this.isButtonPridat = new CYVETO.WinControls.Basic.AvButton();
			this.isButtonUlozit = new CYVETO.WinControls.Basic.AvButton();
			this.isButtonSmazat = new CYVETO.WinControls.Basic.AvButton();
			this.isButtonPridatRok = new CYVETO.WinControls.Basic.AvButton();
			this.isPanel1.SuspendLayout();
			this.isPanelPravy.SuspendLayout();
			this.SuspendLayout();
			// 
			// isPanel1
			// 
			this.isPanel1.Controls.Add(this.gridBilance2);
			this.isPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.isPanel1.Location = new System.Drawing.Point(0, 0);
			this.isPanel1.Name = "isPanel1";
			this.isPanel1.Size = new System.Drawing.Size(548, 180);
			this.isPanel1.TabIndex = 0;
			// 
			// gridBilance2
			//
			this.gridBilance2.AllowUserToDeleteRows = true;
			this.gridBilance2.AutoResizeColumnsOnCreation = false;
			this.gridBilance2.AutoScroll = true;
			this.gridBilance2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
			this.gridBilance2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
			this.gridBilance2.BackColor = System.Drawing.Color.BlanchedAlmond;
			this.gridBilance2.Bdc = null;
			this.gridBilance2.BottomCounterColor = System.Drawing.Color.BlanchedAlmond;
			this.gridBilance2.BusObjekt = null;
			this.gridBilance2.CurrentCell = null;
			this.gridBilance2.DalsiWhere = null;
			this.gridBilance2.DBReadOnlyColumns = null;
			this.gridBilance2.DefaultColumnHeight = 21;
			this.gridBilance2.DefaultEmptyValueForDec = 0;
			this.gridBilance2.DefaultEmptyValueForInt32 = 0;
			this.gridBilance2.DefaultRowHeight = 21;
			this.gridBilance2.DefaultShowDetail = false;
			this.gridBilance2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridBilance2.EnableFancyLook = false;
			this.gridBilance2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridBilance2.GridHeadersColor = System.Drawing.Color.BlanchedAlmond;
			this.gridBilance2.IdForXML = "AVMEGridBilance";
			this.gridBilance2.IsMultiSelect = true;
			this.gridBilance2.Location = new System.Drawing.Point(0, 0);
			this.gridBilance2.MenuAgendy = null;
			this.gridBilance2.ModAddParams = false;
			this.gridBilance2.Name = "gridBilance2";
			this.gridBilance2.NoveUkladani = false;
			this.gridBilance2.PictureBoxProNevyplneny = null;
			this.gridBilance2.RowsCountForAutoSizeColumns = 20;
			this.gridBilance2.Size = new System.Drawing.Size(548, 180);
			this.gridBilance2.SqlObjectName = null;
			this.gridBilance2.CYVETOZakazatSortovani = true;
			this.gridBilance2.TabIndex = 0;
			this.gridBilance2.VisualColumnsAutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
			this.gridBilance2.VsechnyVyrazy = false;
			// 
			// isPanelPravy
			// 
			this.isPanelPravy.BackColor = System.Drawing.Color.BlanchedAlmond;
			this.isPanelPravy.Controls.Add(this.isButtonRozdelitEU);
			this.isPanelPravy.Controls.Add(this.isButtonPridat);
			this.isPanelPravy.Controls.Add(this.isButtonUlozit);
			this.isPanelPravy.Controls.Add(this.isButtonSmazat);
			this.isPanelPravy.Controls.Add(this.isButtonPridatRok);
			this.isPanelPravy.Dock = System.Windows.Forms.DockStyle.Right;
			this.isPanelPravy.Location = new System.Drawing.Point(548, 0);
			this.isPanelPravy.Name = "isPanelPravy";
			this.isPanelPravy.Size = new System.Drawing.Size(87, 180);
			this.isPanelPravy.TabIndex = 1;
			// 
			// isButtonRozdelitEU
			// 
			this.isButtonRozdelitEU.Location = new System.Drawing.Point(4, 80);
			this.isButtonRozdelitEU.Name = "isButtonRozdelitEU";
			this.isButtonRozdelitEU.Size = new System.Drawing.Size(76, 23);
			this.isButtonRozdelitEU.TabIndex = 5;
			this.isButtonRozdelitEU.Text = "Rozdělit EU";
			this.isButtonRozdelitEU.TriTecky = false;
			this.isButtonRozdelitEU.Click += new System.EventHandler(this.isButtonRozdelitEU_Click);
			// 
			// isButtonPridat
			// 
			this.isButtonPridat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.isButtonPridat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.isButtonPridat.Location = new System.Drawing.Point(4, 6);
			this.isButtonPridat.Name = "isButtonPridat";
			this.isButtonPridat.Size = new System.Drawing.Size(76, 23);
			this.isButtonPridat.TabIndex = 4;
			this.isButtonPridat.Text = "Přidat";
			this.isButtonPridat.TriTecky = false;
			this.isButtonPridat.Click += new System.EventHandler(this.isButtonPridat_Click);
			// 
			// isButtonUlozit
			// 
			this.isButtonUlozit.Location = new System.Drawing.Point(4, 104);
			this.isButtonUlozit.Name = "isButtonUlozit";
			this.isButtonUlozit.Size = new System.Drawing.Size(76, 23);
			this.isButtonUlozit.TabIndex = 3;
			this.isButtonUlozit.Text = "Uložit";
			this.isButtonUlozit.TriTecky = false;
			this.isButtonUlozit.Visible = false;
			this.isButtonUlozit.Click += new System.EventHandler(this.isButton4_Click);
			// 
			// isButtonSmazat
			// 
			this.isButtonSmazat.Location = new System.Drawing.Point(4, 56);
			this.isButtonSmazat.Name = "isButtonSmazat";
			this.isButtonSmazat.Size = new System.Drawing.Size(76, 23);
			this.isButtonSmazat.TabIndex = 2;
			this.isButtonSmazat.Text = "Smazat";
			this.isButtonSmazat.TriTecky = false;
			this.isButtonSmazat.Click += new System.EventHandler(this.isButton3_Click);
			// 
			// isButtonPridatRok
			// 
			this.isButtonPridatRok.Location = new System.Drawing.Point(4, 31);
			this.isButtonPridatRok.Name = "isButtonPridatRok";
			this.isButtonPridatRok.Size = new System.Drawing.Size(76, 23);
			this.isButtonPridatRok.TabIndex = 1;
			this.isButtonPridatRok.Text = "Přidat rok";
			this.isButtonPridatRok.TriTecky = false;
			this.isButtonPridatRok.Click += new System.EventHandler(this.isButton2_Click);
			// 		 		
			// GridBilancePanel
			// 
			this.Controls.Add(this.isPanel1);
			this.Controls.Add(this.isPanelPravy);
			this.Name = "GridBilancePanel";
			this.Size = new System.Drawing.Size(635, 180);
			this.isPanel1.ResumeLayout(false);
			this.isPanelPravy.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#endregion

		private void isButton2_Click(object sender, EventArgs e)
		{
			try
			{
				if (gridBilance2.RowsCount > 0)
				{
					gridBilance2.PridatRok();
				}
			}
			catch (Exception ex)
			{
				CYVETO.CYVETOFramework.CYVETOError.UserErrors(ex);
			}
		}

		private void isButton4_Click(object sender, EventArgs e)
		{
			try
			{
				gridBilance2.NactiData((CYVETO.CYVETOFramework.DBGuid)(string)null);
			}
			catch (Exception ex)
			{
				CYVETO.CYVETOFramework.CYVETOError.UserErrors(ex);
			}
		}

		private void isButton3_Click(object sender, EventArgs e)
		{
			try
			{
				gridBilance2.SmazatRadek();
			}
			catch (Exception ex)
			{
				CYVETO.CYVETOFramework.CYVETOError.UserErrors(ex);
			}
		}

		private void isButtonPridat_Click(object sender, EventArgs e)
		{
			try
			{
				Pridej();
			}
			catch (Exception ex)
			{
				CYVETO.CYVETOFramework.CYVETOError.UserErrors(ex);
			}
		}
	}
}
