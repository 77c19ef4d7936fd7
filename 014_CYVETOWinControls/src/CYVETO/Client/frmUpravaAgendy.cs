/*
 * Lets the user choose, for every item of an AvSeznamMenu, whether it appears in the popup menu,
 * in the toolbar and among the buttons beside the list. The constructor copies each item's Group
 * bits into a row of three flags in a DataTable that an editable grid shows. A context menu on the
 * grid sets or clears one column, or all three, for every row at once. Pressing OK writes the
 * grid's flags back into the Group of each item, matched by position.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.Client
{
	/// <summary>
	/// Summary description for frmUpravaAgendy.
	/// </summary>
	public class frmUpravaAgendy : CYVETO.WinControls.BasicForms.frmOkZrus
	{
		/// <summary>
		/// Context menu of the grid: "Označ" with its items ending in O sets flags, and "Smaž" with
		/// its items ending in S clears them.
		/// </summary>
		CYVETO.WinControls.Basic.AvContextMenu mnuSelection;
		CYVETO.WinControls.Basic.AvMenuItem mnuOznac;
		CYVETO.WinControls.Basic.AvMenuItem mnuSmaz;

		CYVETO.WinControls.Basic.AvMenuItem mnuVseO;
		CYVETO.WinControls.Basic.AvMenuItem mnuPopupO;
		CYVETO.WinControls.Basic.AvMenuItem mnuButtonO;
		CYVETO.WinControls.Basic.AvMenuItem mnuToolBarO;
		CYVETO.WinControls.Basic.AvToolStripSeparator mnuSeparatorO;

		CYVETO.WinControls.Basic.AvMenuItem mnuVseS;
		CYVETO.WinControls.Basic.AvMenuItem mnuPopupS;
		CYVETO.WinControls.Basic.AvMenuItem mnuButtonS;
		CYVETO.WinControls.Basic.AvMenuItem mnuToolBarS;
		CYVETO.WinControls.Basic.AvToolStripSeparator mnuSeparatorS;
		private CYVETO.CYVETOFramework.AvSeznamMenu avMenu;
		 
		private CYVETO.WinControls.Custom.AvRWGrid2 avGrid1;

		/// <summary>
		/// Holds one row per menu item, in the same order as menu.Items; OznacSmaz edits it
		/// directly.
		/// </summary>
		DataTable dt;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmUpravaAgendy(CYVETO.CYVETOFramework.AvSeznamMenu menu)
		{
			this.InitializeComponent();
			this.ClosingForm += new System.ComponentModel.CancelEventHandler(frmUpravaAgendy_ClosingForm);

			avMenu = menu;
			dt = new DataTable();
			dt.Columns.Add("Nadpis");
			dt.Columns.Add("PopMenu", typeof(bool));
			dt.Columns.Add("Toolbar", typeof(bool));
			dt.Columns.Add("VedleSeznamu", typeof(bool));
			for (int i = 0; i < menu.Items.Length; i++)
			{
				CYVETO.CYVETOFramework.AvSeznamMenu.Item item = menu.Items[i];
				DataRow row = dt.NewRow();
				// Mnemonic ampersands are removed. For example, label "&Open" with description
				// "Opens file" gives "Open  ( Opens file )".
				row["Nadpis"] = item.Label.Replace("&", "") + "  ( " + item.Description + " )";
				// Each flag is true when its ItemLocation bit is set in item.Group; a Group with
				// the PopUp and Buttons bits gives true, false, true.
				row["PopMenu"] = ((int)item.Group & (int)CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.PopUp) > 0;
				row["Toolbar"] = ((int)item.Group & (int)CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.ToolBar) > 0;
				row["VedleSeznamu"] = ((int)item.Group & (int)CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.Buttons) > 0;
				dt.Rows.Add(row);
			}
			avGrid1.AddMetaDataInfo("PopMenu", "Popup menu");
			avGrid1.AddMetaDataInfo("Toolbar", "Toolbar menu");
			avGrid1.AddMetaDataInfo("VedleSeznamu", "Tlačítka vedle seznamu");
			avGrid1.AddMetaDataInfo("Nadpis", "Nadpis");
			avGrid1.SetDataTable(dt);

			// Právě vybranné položky
			mnuSelection = new AvContextMenu();
			mnuSelection.MenuItems.Clear();

			mnuSeparatorS = new AvToolStripSeparator();
			mnuVseS = new AvMenuItem("Vše", new EventHandler(this.Menu_Clicked));
			mnuPopupS = new AvMenuItem("Popup menu", new EventHandler(this.Menu_Clicked));
			mnuToolBarS = new AvMenuItem("Toolbar menu", new EventHandler(this.Menu_Clicked));
			mnuButtonS = new AvMenuItem("Tlačítka vedle seznamu", new EventHandler(this.Menu_Clicked));

			mnuSeparatorO = new AvToolStripSeparator();
			mnuVseO = new AvMenuItem("Vše", new EventHandler(this.Menu_Clicked));
			mnuPopupO = new AvMenuItem("Popup menu", new EventHandler(this.Menu_Clicked));
			mnuToolBarO = new AvMenuItem("Toolbar menu", new EventHandler(this.Menu_Clicked));
			mnuButtonO = new AvMenuItem("Tlačítka  vedle seznamu", new EventHandler(this.Menu_Clicked));

			// Nastaví mnu seznamu jako kontext menu pro seznam
			avGrid1.ContextMenuStrip = mnuSelection;

			// Hlavní položky menu
			mnuOznac = new AvMenuItem("Označ", new EventHandler(this.Menu_Clicked));
			mnuSmaz = new AvMenuItem("Smaž", new EventHandler(this.Menu_Clicked));

			mnuOznac.MenuItems.AddRange(new ToolStripItem[] { mnuVseO, mnuSeparatorO, mnuPopupO, mnuToolBarO, mnuButtonO });
			mnuSmaz.MenuItems.AddRange(new ToolStripItem[] { mnuVseS, mnuSeparatorS, mnuPopupS, mnuToolBarS, mnuButtonS });

			mnuSelection.MenuItems.AddRange(new ToolStripItem[] { mnuOznac, mnuSmaz });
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.avGrid1 = new CYVETO.WinControls.Custom.AvRWGrid2();
			this.DolniPanel.SuspendLayout();
			this.HorniPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(134, 9);
			this.btnOK.Visible = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click_1);
			// 
			// btnZrus
			// 
			this.btnZrus.Location = new System.Drawing.Point(214, 9);
			this.btnZrus.Visible = true;
			// 
			// DolniPanel
			// 
			this.DolniPanel.Location = new System.Drawing.Point(0, 296);
			this.DolniPanel.Size = new System.Drawing.Size(424, 40);
			// 
			// HorniPanel
			// 
			this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.avGrid1});
			this.HorniPanel.Size = new System.Drawing.Size(424, 296);
			// 
			// avGrid1
			// 
			this.avGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.avGrid1.Name = "avGrid1";
			this.avGrid1.Size = new System.Drawing.Size(424, 296);
			this.avGrid1.TabIndex = 0;
			// 
			// frmUpravaAgendy_new
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.HorniPanel,
																		  this.DolniPanel});
			this.Name = "frmUpravaAgendy_new";
			this.Size = new System.Drawing.Size(550, 336);
			this.DolniPanel.ResumeLayout(false);
			this.HorniPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reads the edited table back from the grid and sets or clears each ItemLocation bit in
		/// Group of the item at the same index in avMenu.Items, leaving the other bits of Group
		/// unchanged. Row i must still match avMenu.Items[i] as the constructor built it.
		/// </summary>
		private void btnOK_Click_1(object sender, System.EventArgs e)
		{
			DataTable dtTmp = avGrid1.GetDataTable();
			for (int i = 0; i < dtTmp.Rows.Count; i++)
			{
				DataRow row = dtTmp.Rows[i];
				bool popMenu = System.Convert.ToBoolean(row["PopMenu"]);
				bool toolBar = System.Convert.ToBoolean(row["Toolbar"]);
				bool buttons = System.Convert.ToBoolean(row["VedleSeznamu"]);

				AvSeznamMenu.Item item = avMenu.Items[i];

				if (popMenu) item.Group |= AvSeznamMenu.Item.ItemLocation.PopUp; else item.Group &= ~AvSeznamMenu.Item.ItemLocation.PopUp;
				if (toolBar) item.Group |= AvSeznamMenu.Item.ItemLocation.ToolBar; else item.Group &= ~AvSeznamMenu.Item.ItemLocation.ToolBar;
				if (buttons) item.Group |= AvSeznamMenu.Item.ItemLocation.Buttons; else item.Group &= ~AvSeznamMenu.Item.ItemLocation.Buttons;
			}

		}

		/// <summary>
		/// Only the eight submenu items are matched; clicks on the parent items "Označ" and "Smaž"
		/// match none of them and do nothing.
		/// </summary>
		private void Menu_Clicked(object sender, EventArgs e)
		{
			AvMenuItem mnu = (AvMenuItem)sender;
			if ( mnu == mnuVseO) { OznacSmaz(true, "", true); }
			if ( mnu == mnuVseS) { OznacSmaz(false, "", true); } 
			if ( mnu == mnuPopupO ) { OznacSmaz(true, "PopMenu", false); } 
			if ( mnu == mnuPopupS ) { OznacSmaz(false, "PopMenu", false); }
			if ( mnu == mnuToolBarS ) { OznacSmaz(false, "Toolbar", false); }
			if ( mnu == mnuToolBarO ) { OznacSmaz(true, "Toolbar", false); } 
			if ( mnu == mnuButtonO ) { OznacSmaz(true, "VedleSeznamu", false); } 
			if ( mnu == mnuButtonS ) { OznacSmaz(false, "VedleSeznamu", false); }
		}

		/// <summary>
		/// Sets column Sloupec to Oznac in every row, or all three flag columns when vse is true,
		/// in which case Sloupec is ignored. It then hands dt to the grid again so the grid shows
		/// the change.
		/// </summary>
		private void OznacSmaz(bool Oznac, string Sloupec, bool vse)
		{
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow row = dt.Rows[i];
				if (!vse) { row[Sloupec] = Oznac; }
				else
				{
					row["PopMenu"] = Oznac;
					row["Toolbar"] = Oznac;
					row["VedleSeznamu"] = Oznac;
				}
			}
			avGrid1.SetDataTable(dt);
		}

		private void frmUpravaAgendy_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
		
		}
	}
}
