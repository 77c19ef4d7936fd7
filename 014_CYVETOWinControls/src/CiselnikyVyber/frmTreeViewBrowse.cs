/*
 * Lets the user pick one node from a hierarchical table shown as an expandable tree inside an
 * OK/Cancel form. NastavStrom takes the column names and images from AddTreeViewButtonParams,
 * binds the DataTable, expands it and preselects an ID. Each synchronize event from the tree
 * enables the OK button only for a selected node whose image index is 1 and toggles the
 * expand/collapse menu items. OK stores the chosen row's id column in Selected_id and closes the
 * form; Cancel leaves it null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.CiselnikyVyber
{
	public class frmTreeViewBrowse : CYVETO.WinControls.BasicForms.frmOkZrus
	{
		private CYVETO.WinControls.Agendy.AvTreeViewSCudly avTreeViewSCudly;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Name of the column whose value becomes Selected_id; set by NastavStrom, so that call
		/// must come before OK is clicked.
		/// </summary>
		private string column_id = null;
		/// <summary>
		/// Result of the dialog: null after cancel or before any button is clicked, empty string
		/// when OK is clicked with no node selected, otherwise the row's id.
		/// </summary>
		private string selected_id = null;

		public frmTreeViewBrowse()
		{
			InitializeComponent();
			
			// The base form's buttons get extra handlers here that record the result.
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnZrus.Click += new EventHandler(this.btnZrus_Click);

			// OK stays disabled until the synchronize event sees a qualifying node.
			this.btnOK.Enabled = false;
			
			AvMenuItem[] menu = new AvMenuItem[4];
			
			menu[0] = new AvMenuItem("Rozbalit větev",new EventHandler(rozbalit));
			menu[0].Icon = CYVETO.CYVETOFramework.IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath()+@"\Images\univerzalni\rozbalit_2.ico",16);
			
			menu[1] = new AvMenuItem("Rozbalit vše",new EventHandler(rozbalitVse));
			menu[1].Icon = CYVETO.CYVETOFramework.IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath()+@"\Images\univerzalni\rozbalit_vse_2.ico",16);
			
			menu[2] = new AvMenuItem("Zabalit větev",new EventHandler(zabalit));
			menu[2].Icon = CYVETO.CYVETOFramework.IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath()+@"\Images\univerzalni\zabalit_2.ico",16);
			
			menu[3] = new AvMenuItem("Zabalit vše",new EventHandler(zabalitVse));
			menu[3].Icon = CYVETO.CYVETOFramework.IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath()+@"\Images\univerzalni\zabalit_vse_2.ico",16);
			
			AvContextMenu cMenu = new AvContextMenu(menu);
			
			this.ContextMenuStrip = cMenu;
		}

		/// <summary>
		/// The selected_id parameter shadows the field, so it only preselects a node and does not
		/// change Selected_id.
		/// </summary>
		public void NastavStrom(AvCiselnik.AddTreeViewButtonParams param, DataTable dataSource, string selected_id)
		{
			this.column_id = param.Column_id;
			avTreeViewSCudly.IDParentIdentifier = param.Column_parent_id;
			avTreeViewSCudly.IDText = param.Column_text;
			avTreeViewSCudly.Picture = null;
			// The first picture becomes the base Picture and each further one is added with
			// AddImage, so image order follows param.Pictures.
			if (param.Pictures != null && param.Pictures.Length > 0) 
			{
				foreach (string p in param.Pictures)
				{
					if (this.avTreeViewSCudly.Picture == null)
						this.avTreeViewSCudly.Picture = p;
					else
						this.avTreeViewSCudly.AddImage(p);
				}
			}
			avTreeViewSCudly.ImageIndexField =  param.Column_imageIndexField;
			avTreeViewSCudly.SelectedImageIndexField = param.Column_selectedImageIndexField;
			// Hooked here, so synchronize handling starts only after NastavStrom; each call adds
			// another handler.
			avTreeViewSCudly.SynchronizeEvent += new SynchronizeDelegate(avTreeViewSCudly_SynchronizeEvent);

			// The column and image settings above are applied before the table is bound and
			// loaded.
			avTreeViewSCudly.TreeView.SetDataTable(dataSource,this.column_id,param.Column_parent_id,param.Column_text);
			avTreeViewSCudly.TreeView.RequeryFromDataSet();
			// ExpandAll runs only when at least one top-level node exists.
			if (avTreeViewSCudly.TreeView.GetNodeCount(false) > 0)
				avTreeViewSCudly.TreeView.ExpandAll();
			avTreeViewSCudly.SelectRow(selected_id);
		}

		/// <summary>
		/// Runs whenever the tree reports a synchronized row; the uid and dr arguments are not
		/// used.
		/// </summary>
		private void avTreeViewSCudly_SynchronizeEvent(string uid, System.Data.DataRow dr)
		{
			this.btnOK.Enabled = false;
			
			// With an empty tree all four menu items are disabled, otherwise all four are enabled.
			if (avTreeViewSCudly.TreeView.GetNodeCount(true) != 0 )
			{
				if (this.ContextMenu != null)
				{
					if(this.ContextMenu.MenuItems[0] != null)
						this.ContextMenu.MenuItems[0].Enabled = true;
					if(this.ContextMenu.MenuItems[1] != null)
						this.ContextMenu.MenuItems[1].Enabled = true;
					if(this.ContextMenu.MenuItems[2] != null)
						this.ContextMenu.MenuItems[2].Enabled = true;
					if(this.ContextMenu.MenuItems[3] != null)
						this.ContextMenu.MenuItems[3].Enabled = true;
				}
			}
			else
			{
				if (this.ContextMenu != null)
				{
					if(this.ContextMenu.MenuItems[0] != null)
						this.ContextMenu.MenuItems[0].Enabled = false;
					if(this.ContextMenu.MenuItems[1] != null)
						this.ContextMenu.MenuItems[1].Enabled = false;
					if(this.ContextMenu.MenuItems[2] != null)
						this.ContextMenu.MenuItems[2].Enabled = false;
					if(this.ContextMenu.MenuItems[3] != null)
						this.ContextMenu.MenuItems[3].Enabled = false;
				}
			}
			
			// Only a selected node with image index 1 enables OK; a node with index 0, for
			// example, leaves it disabled.
			if (avTreeViewSCudly.TreeView.SelectedNode != null)
			{
				if (avTreeViewSCudly.TreeView.SelectedNode.ImageIndex == 1)
					this.btnOK.Enabled = true;
			}
			
		}

		private void rozbalit(object sender, EventArgs e)
		{
			if (avTreeViewSCudly.TreeView.SelectedNode != null)  
				avTreeViewSCudly.TreeView.SelectedNode.ExpandAll();
		}

		/// <summary>
		/// Walks the top-level nodes and expands each together with its descendants.
		/// </summary>
		private void rozbalitVse(object sender, EventArgs e)
		{
			for(int i = 0; i < avTreeViewSCudly.TreeView.GetNodeCount(false); i++)  
				avTreeViewSCudly.TreeView.Nodes[i].ExpandAll();
		}

		private void zabalit(object sender, EventArgs e)
		{
			if (avTreeViewSCudly.TreeView.SelectedNode != null)
				avTreeViewSCudly.TreeView.SelectedNode.Collapse();
		}

		/// <summary>
		/// Collapses each top-level node.
		/// </summary>
		private void zabalitVse(object sender, EventArgs e)
		{
			for(int i = 0; i < avTreeViewSCudly.TreeView.GetNodeCount(false); i++)  
				avTreeViewSCudly.TreeView.Nodes[i].Collapse();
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
		
		#region Properties
		public string Selected_id
		{
			get 
			{
				return this.selected_id;
			}
		}
		#endregion

		/// <summary>
		/// Clears the result so a cancelled dialog reports null.
		/// </summary>
		private void btnZrus_Click(object sender, EventArgs e)
		{
			this.selected_id = null;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The id is read from the tree's current data row using column_id; with no selected
			// node the result is an empty string.
			if (avTreeViewSCudly.TreeView.SelectedNode != null)
				selected_id = this.avTreeViewSCudly.TreeView.CurrentDataRow[this.column_id].ToString();
			else
				selected_id = "";

			// The form is closed through Thisform after the result is stored.
			this.Thisform.Close();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.avTreeViewSCudly = new CYVETO.WinControls.Agendy.AvTreeViewSCudly();
			this.HorniPanel.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(72, 9);
			this.btnOK.Name = "btnOK";
			// 
			// btnZrus
			// 
			this.btnZrus.Location = new System.Drawing.Point(152, 9);
			this.btnZrus.Name = "btnZrus";
			// 
			// DolniPanel
			// 
			this.DolniPanel.Location = new System.Drawing.Point(0, 260);
			this.DolniPanel.Name = "DolniPanel";
			this.DolniPanel.Size = new System.Drawing.Size(300, 40);
			// 
			// HorniPanel
			// 
			this.HorniPanel.Controls.Add(this.avTreeViewSCudly);
			this.HorniPanel.Name = "HorniPanel";
			this.HorniPanel.Size = new System.Drawing.Size(300, 260);
			// 
			// avTreeViewSCudly
			// 
			this.avTreeViewSCudly.BLock = false;
			this.avTreeViewSCudly.Dock = System.Windows.Forms.DockStyle.Fill;
			this.avTreeViewSCudly.IDIdentifier = "id";
			this.avTreeViewSCudly.IDParentIdentifier = null;
			this.avTreeViewSCudly.IDText = null;
			this.avTreeViewSCudly.ImageIndexField = null;
			this.avTreeViewSCudly.Location = new System.Drawing.Point(0, 0);
			this.avTreeViewSCudly.Name = "avTreeViewSCudly";
			this.avTreeViewSCudly.ObjektProLoad = null;
			this.avTreeViewSCudly.ObjektProSynchronizaci = null;
			this.avTreeViewSCudly.Picture = null;
			this.avTreeViewSCudly.SelectedImageIndexField = null;
			this.avTreeViewSCudly.SelectedPicture = null;
			this.avTreeViewSCudly.Size = new System.Drawing.Size(300, 260);
			this.avTreeViewSCudly.TabIndex = 0;
			this.avTreeViewSCudly.UID = null;
			// 
			// frmTreeViewBrowse
			// 
			this.Name = "frmTreeViewBrowse";
			this.Size = new System.Drawing.Size(300, 300);
			this.HorniPanel.ResumeLayout(false);

		}
		#endregion
	}
}
