/*
 * Dialog in which the logged-in user picks one warehouse from those they may access. The
 * constructor loads the user record to fill the header labels and binds the grid to the user's
 * access rows, keeping only rows whose validity window fnc_ValidOdDo accepts for getDate(). It
 * then hooks the Load, double-click and closing handlers. On Load, a single row is accepted
 * automatically, while no rows cancels the dialog with a warning. Grid layout options are read
 * from XML after the first query and saved on closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.VystrojniSklad
{
	public class frmPrihlaseniVsSkladu : frmOkZrus
	{
		private AvPanel panelInfo;
		private AvPanel panelGridy;
		private AvLabel avLabel1;
		private AvLabel avLabel2;
		private AvLabel avLabel3;
		public AvSeznamSCudly GridSeznamPristupu;
		private AvLabel lblCisloUzivatele;
		private AvLabel lblOsobniCislo;
		private AvSplitter splitter1;
		private System.ComponentModel.IContainer components = null;


		private AvLabel lblPrihlasovaciJmeno;

		public frmPrihlaseniVsSkladu()
		{
			this.InitializeComponent();

            cUzivatel uzivatel = new cUzivatel(Session.Current.ID);
            uzivatel = (cUzivatel)uzivatel.ClientLoad(Session.Current.CUzivatel_id.ToString());

			this.lblCisloUzivatele.Text = "";
			this.lblOsobniCislo.Text = uzivatel.OsobniCislo.ToString();
			this.lblPrihlasovaciJmeno.Text = Session.Current.LoginName.ToString();

			GridSeznamPristupu.FilterTabPageVisible = false;


		    
            // The grid loads rows through this data object, so Where must be set before Requery.
            DataProSeznam data = new DataProSeznam("cVsSkladPristupAgenda", Session.Current.ID);

            data.Where = " cUzivatel_id= ''" + Session.Current.CUzivatel_id.ToString() + "'' and dbo.fnc_ValidOdDo(HL.platnostOd, HL.platnostDo, getDate()) = 1";

			GridSeznamPristupu.ColumnMapping(
				new string[] { "kodSkladu", "nazevSkladu", "cisloStrediska", "nazevStrediska" }, new string[] { "Kód skladu", "Název skladu", "Číslo střediska", "Název střediska"});

			this.GridSeznamPristupu.DoubleClick += new EventHandler(GridSeznamPristupu_DoubleClick);

			// Requery needs ObjektProLoad to be set first, and the saved layout is applied only
			// after the rows exist.
			GridSeznamPristupu.ObjektProLoad = data;
			GridSeznamPristupu.Requery();
			GridSeznamPristupu.ReadOptionFromXML();


			this.ClosingForm += new CancelEventHandler(ulozNastaveni);

            this.Load += new EventHandler(frmPrihlaseniVsSkladu_Load);
           

		}

        private void frmPrihlaseniVsSkladu_Load(object sender, EventArgs e)
        {
            // With exactly one row, SelectAll makes that row the selection, so the caller gets it
            // with OK and no user action.
            if (GridSeznamPristupu.AvROGrid1.GetDataTable().Rows.Count == 1)
            {
                GridSeznamPristupu.SelectAll();

                Thisform.DialogResult = DialogResult.OK;
                Thisform.Close();
            }
            else if (GridSeznamPristupu.AvROGrid1.GetDataTable().Rows.Count < 1)
            {
                Thisform.DialogResult = DialogResult.Cancel;
                Thisform.Close();

                // The warning shows after Close has been called, with DialogResult already Cancel.
                AvMessageBox.Show("Nemáte přístup k žádnému skladu!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        
        }

		private void ulozNastaveni(object sender, CancelEventArgs e)
		{
			// A read-only form does not overwrite the stored grid layout.
			if(!ReadOnly)
                GridSeznamPristupu.SaveOptionToXML();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelInfo = new CYVETO.WinControls.Basic.AvPanel();
			this.lblPrihlasovaciJmeno = new CYVETO.WinControls.Basic.AvLabel();
			this.lblOsobniCislo = new CYVETO.WinControls.Basic.AvLabel();
			this.lblCisloUzivatele = new CYVETO.WinControls.Basic.AvLabel();
			this.avLabel3 = new CYVETO.WinControls.Basic.AvLabel();
			this.avLabel2 = new CYVETO.WinControls.Basic.AvLabel();
			this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
			this.panelGridy = new CYVETO.WinControls.Basic.AvPanel();
			this.splitter1 = new CYVETO.WinControls.Basic.AvSplitter();
			this.GridSeznamPristupu = new CYVETO.WinControls.Agendy.AvSeznamSCudly(this.components);
			this.HorniPanel.SuspendLayout();
			this.panelInfo.SuspendLayout();
			this.panelGridy.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(202, 9);
			this.btnOK.Name = "btnOK";
			// 
			// btnZrus
			// 
			this.btnZrus.Location = new System.Drawing.Point(282, 9);
			this.btnZrus.Name = "btnZrus";
			// 
			// DolniPanel
			// 
			this.DolniPanel.Location = new System.Drawing.Point(0, 388);
			this.DolniPanel.Name = "DolniPanel";
			this.DolniPanel.Size = new System.Drawing.Size(560, 40);
			// 
			// HorniPanel
			// 
			this.HorniPanel.Controls.Add(this.panelGridy);
			this.HorniPanel.Controls.Add(this.panelInfo);
			this.HorniPanel.Name = "HorniPanel";
			this.HorniPanel.Size = new System.Drawing.Size(560, 388);
			// 
			// panelInfo
			// 
			this.panelInfo.Controls.Add(this.lblPrihlasovaciJmeno);
			this.panelInfo.Controls.Add(this.lblOsobniCislo);
			this.panelInfo.Controls.Add(this.lblCisloUzivatele);
			this.panelInfo.Controls.Add(this.avLabel3);
			this.panelInfo.Controls.Add(this.avLabel2);
			this.panelInfo.Controls.Add(this.avLabel1);
			this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelInfo.Location = new System.Drawing.Point(0, 0);
			this.panelInfo.Name = "panelInfo";
			this.panelInfo.Size = new System.Drawing.Size(560, 8);
			this.panelInfo.TabIndex = 1;
			// 
			// lblPrihlasovaciJmeno
			// 
			this.lblPrihlasovaciJmeno.Location = new System.Drawing.Point(312, 40);
			this.lblPrihlasovaciJmeno.Name = "lblPrihlasovaciJmeno";
			this.lblPrihlasovaciJmeno.Size = new System.Drawing.Size(48, 16);
			this.lblPrihlasovaciJmeno.TabIndex = 5;
			this.lblPrihlasovaciJmeno.Text = "**********";
			// 
			// lblOsobniCislo
			// 
			this.lblOsobniCislo.Location = new System.Drawing.Point(168, 40);
			this.lblOsobniCislo.Name = "lblOsobniCislo";
			this.lblOsobniCislo.Size = new System.Drawing.Size(48, 16);
			this.lblOsobniCislo.TabIndex = 4;
			this.lblOsobniCislo.Text = "**********";
			// 
			// lblCisloUzivatele
			// 
			this.lblCisloUzivatele.Location = new System.Drawing.Point(16, 40);
			this.lblCisloUzivatele.Name = "lblCisloUzivatele";
			this.lblCisloUzivatele.Size = new System.Drawing.Size(48, 16);
			this.lblCisloUzivatele.TabIndex = 3;
			this.lblCisloUzivatele.Text = "**********";
			// 
			// avLabel3
			// 
			this.avLabel3.Location = new System.Drawing.Point(312, 16);
			this.avLabel3.Name = "avLabel3";
			this.avLabel3.Size = new System.Drawing.Size(67, 16);
			this.avLabel3.TabIndex = 2;
			this.avLabel3.Text = "Přihl. jméno:";
			// 
			// avLabel2
			// 
			this.avLabel2.Location = new System.Drawing.Point(168, 16);
			this.avLabel2.Name = "avLabel2";
			this.avLabel2.Size = new System.Drawing.Size(55, 16);
			this.avLabel2.TabIndex = 1;
			this.avLabel2.Text = "Osobní č.:";
			// 
			// avLabel1
			// 
			this.avLabel1.Location = new System.Drawing.Point(16, 16);
			this.avLabel1.Name = "avLabel1";
			this.avLabel1.Size = new System.Drawing.Size(80, 16);
			this.avLabel1.TabIndex = 0;
			this.avLabel1.Text = "Číslo uživatele:";
			// 
			// panelGridy
			// 
			this.panelGridy.Controls.Add(this.splitter1);
			this.panelGridy.Controls.Add(this.GridSeznamPristupu);
			this.panelGridy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGridy.Location = new System.Drawing.Point(0, 8);
			this.panelGridy.Name = "panelGridy";
			this.panelGridy.Size = new System.Drawing.Size(560, 380);
			this.panelGridy.TabIndex = 2;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 377);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(560, 3);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// GridSeznamPristupu
			// 
			this.GridSeznamPristupu.BtnPopiskySloupcuEnabled = true;
			this.GridSeznamPristupu.CheckBoxColumns = null;
			this.GridSeznamPristupu.ColorStyles = null;
			this.GridSeznamPristupu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridSeznamPristupu.FilterEnabled = false;
			this.GridSeznamPristupu.FilterTabPageVisible = false;
			this.GridSeznamPristupu.GroupingEnabled = false;
			this.GridSeznamPristupu.GuidProText = null;
			this.GridSeznamPristupu.IDIdentifier = "id";
			this.GridSeznamPristupu.IsMultiSelect = false;
			this.GridSeznamPristupu.ItemForDoubleClick = null;
			this.GridSeznamPristupu.LoadKeyValue = null;
			this.GridSeznamPristupu.Location = new System.Drawing.Point(0, 0);
			this.GridSeznamPristupu.LongDateTimeColumns = null;
			this.GridSeznamPristupu.NahravatColumnMapingZXML = true;
			this.GridSeznamPristupu.Name = "GridSeznamPristupu";
			this.GridSeznamPristupu.ObjektProSynchronizaci = null;
			this.GridSeznamPristupu.PolozkyProGridReport = null;
			this.GridSeznamPristupu.Size = new System.Drawing.Size(560, 380);
			this.GridSeznamPristupu.SortEnabled = true;
			this.GridSeznamPristupu.TabIndex = 0;
			this.GridSeznamPristupu.UID = null;
			// 
			// frmPrihlaseniVsSkladu
			// 
			this.NadpisNadForm = "Výběr skladu";
			this.Name = "frmPrihlaseniVsSkladu";
			this.Size = new System.Drawing.Size(560, 428);
			this.HorniPanel.ResumeLayout(false);
			this.panelInfo.ResumeLayout(false);
			this.panelGridy.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Double-click confirms the current row the same way as OK.
		/// </summary>
		private void GridSeznamPristupu_DoubleClick(object sender, EventArgs e)
		{
			Thisform.DialogResult = DialogResult.OK;
			Thisform.Close();
		}
	}
}
