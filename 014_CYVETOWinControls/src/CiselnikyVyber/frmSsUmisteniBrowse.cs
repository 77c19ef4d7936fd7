/*
 * Shows the rows loaded from cSsCiselnikUmisteni as a tree and lets the user pick one, returning
 * that row's id. The constructor binds the tree to a DataProSeznam loader, names the parent, text
 * and image columns, loads the data, wires the synchronize event and the buttons, and builds an
 * expand/collapse context menu. On each synchronization the form decides again whether OK may be
 * pressed, based on the selected node's image index. OK stores the id of the tree's current data
 * row and closes the form, Cancel clears it, and the caller reads the result through
 * CSsUmisteni_id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;


namespace CYVETO.WinControls.CiselnikyVyber
{
	public class frmSsUmisteniBrowse : frmOkZrus
	{
        private AvTreeViewSCudly avTreeViewSCudly;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the dialog result. It is empty until OK is pressed with a node selected, and it is
        /// reset to empty by Cancel or by OK with no selection.
        /// </summary>
        private string cSsUmisteni_id = "";
		
		public frmSsUmisteniBrowse()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The loader and the column names (IDIdentifier "id" from the designer, cSsUmisteni_id
            // as parent and nazevTree as text) must all be set before Requery reads the data.
            DataProSeznam dataProStrom = new DataProSeznam("cSsCiselnikUmisteni", Session.Current.ID);
            avTreeViewSCudly.ObjektProLoad = dataProStrom;
            avTreeViewSCudly.IDParentIdentifier = "cSsUmisteni_id";
            avTreeViewSCudly.IDText = "nazevTree";
            avTreeViewSCudly.Picture = "\\Images\\ucetni_sklad\\umisteni.ico";
            avTreeViewSCudly.AddImage("\\Images\\spisova_sluzba\\SS_umisteni.ico");
            avTreeViewSCudly.AddImage("\\Images\\spisova_sluzba\\SS_umisteni_n.ico");
            // Both the normal and the selected node image are read from the imgIndex column. The
            // synchronize handler tests the resulting ImageIndex to decide whether OK is allowed.
            avTreeViewSCudly.ImageIndexField = "imgIndex";
            avTreeViewSCudly.SelectedImageIndexField = "imgIndex";
            avTreeViewSCudly.Requery();
            // The handler is attached only after the first Requery, so it does not handle anything
            // raised during that first load.
            avTreeViewSCudly.SynchronizeEvent += new WinControls.Interfaces.SynchronizeDelegate(avTreeViewSCudly_SynchronizeEvent);

            this.btnOK.Click += new System.EventHandler(btnOK_Click);
            this.btnZrus.Click += new System.EventHandler(btnZrus_Click);

            NadpisNadForm = "Umístění";
            // OK starts disabled. Only the synchronize handler turns it on, and only for a
            // qualifying node.
            this.btnOK.Enabled = false;
            AvMenuItem mnuRozbalitVetev = new AvMenuItem("Rozbalit větev", new System.EventHandler(this.rozbalit));
            mnuRozbalitVetev.Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\rozbalit_2.ico", 16);
            AvMenuItem mnuRozbalitVse = new AvMenuItem("Rozbalit vše", new System.EventHandler(this.rozbalitVse));
            mnuRozbalitVse.Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\rozbalit_vse_2.ico", 16);
            AvMenuItem mnuZabalitVetev = new AvMenuItem("Zabalit větev", new System.EventHandler(this.zabalit));
            mnuZabalitVetev.Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\zabalit_2.ico", 16);
            AvMenuItem mnuZabalitVse = new AvMenuItem("Zabalit vše", new System.EventHandler(this.zabalitVse));
            mnuZabalitVse.Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\zabalit_vse_2.ico", 16);
            // The items keep this order, so the handlers rozbalit, rozbalitVse, zabalit and
            // zabalitVse sit at menu indexes 0 to 3.
            AvMenuItem[] Polozky = { mnuRozbalitVetev, mnuRozbalitVse, mnuZabalitVetev, mnuZabalitVse };
            AvContextMenu ContextMenu = new AvContextMenu(Polozky);

            this.ContextMenuStrip = ContextMenu;
            // GetNodeCount(false) counts root nodes only. The tree is fully expanded on open only
            // when at least one root exists.
            if (avTreeViewSCudly.TreeView.GetNodeCount(false) > 0)
                avTreeViewSCudly.TreeView.ExpandAll();

		}

        /// <summary>
        /// Disables OK first, so an earlier selection cannot leave it enabled. GetNodeCount(true)
        /// also counts nested nodes, so the four menu items are enabled whenever the tree has any
        /// node at all. OK is then re-enabled only when the selected node's ImageIndex is 1; for
        /// example, a selected node with ImageIndex 0 keeps OK disabled.
        /// </summary>
        private void avTreeViewSCudly_SynchronizeEvent(string uid, DataRow dr)
        {
            this.btnOK.Enabled = false;
            if (avTreeViewSCudly.TreeView.GetNodeCount(true) != 0)
            {
                // When the form's ContextMenu property is null, no item is toggled.
                if (this.ContextMenu != null)
                {
                    if (this.ContextMenu.MenuItems[0] != null)
                        this.ContextMenu.MenuItems[0].Enabled = true;
                    if (this.ContextMenu.MenuItems[1] != null)
                        this.ContextMenu.MenuItems[1].Enabled = true;
                    if (this.ContextMenu.MenuItems[2] != null)
                        this.ContextMenu.MenuItems[2].Enabled = true;
                    if (this.ContextMenu.MenuItems[3] != null)
                        this.ContextMenu.MenuItems[3].Enabled = true;
                }
            }
            else
            {
                if (this.ContextMenu != null)
                {
                    if (this.ContextMenu.MenuItems[0] != null)
                        this.ContextMenu.MenuItems[0].Enabled = false;
                    if (this.ContextMenu.MenuItems[1] != null)
                        this.ContextMenu.MenuItems[1].Enabled = false;
                    if (this.ContextMenu.MenuItems[2] != null)
                        this.ContextMenu.MenuItems[2].Enabled = false;
                    if (this.ContextMenu.MenuItems[3] != null)
                        this.ContextMenu.MenuItems[3].Enabled = false;
                }
            }
            if (avTreeViewSCudly.TreeView.SelectedNode != null)
            {
                if (avTreeViewSCudly.TreeView.SelectedNode.ImageIndex == 1)
                    this.btnOK.Enabled = true;
            }
        }

        /// <summary>
        /// Expands the selected node together with all its descendants. It does nothing when no
        /// node is selected.
        /// </summary>
        private void rozbalit(System.Object sender, System.EventArgs e)
        {
            if(avTreeViewSCudly.TreeView.SelectedNode != null)
                avTreeViewSCudly.TreeView.SelectedNode.ExpandAll();
        }

        /// <summary>
        /// Walks the root nodes by index and expands each one's whole subtree, which expands every
        /// node in the tree.
        /// </summary>
        private void rozbalitVse(System.Object sender, System.EventArgs e)
        {
            for (int i = 0; i < avTreeViewSCudly.TreeView.GetNodeCount(false); i++)
                avTreeViewSCudly.TreeView.Nodes[i].ExpandAll();
        }

        /// <summary>
        /// Collapses the selected node. It does nothing when no node is selected.
        /// </summary>
        private void zabalit(System.Object sender, System.EventArgs e)
        {
            if(avTreeViewSCudly.TreeView.SelectedNode != null)
                avTreeViewSCudly.TreeView.SelectedNode.Collapse();
        }

        /// <summary>
        /// Calls Collapse on each root node in turn.
        /// </summary>
        private void zabalitVse(System.Object sender, System.EventArgs e)
        {
            for (int i = 0; i < avTreeViewSCudly.TreeView.GetNodeCount(false); i++)
                avTreeViewSCudly.TreeView.Nodes[i].Collapse();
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

        /// <summary>
        /// Clears the result, so CSsUmisteni_id reads empty after the dialog is cancelled.
        /// </summary>
        private void btnZrus_Click(object sender, System.EventArgs e)
        {
            this.cSsUmisteni_id = "";

        }

        /// <summary>
        /// Takes the id column of the tree's current data row as the result, or empty when no node
        /// is selected, then closes the form through Thisform.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (avTreeViewSCudly.TreeView.SelectedNode != null)
                this.cSsUmisteni_id = avTreeViewSCudly.TreeView.CurrentDataRow["id"].ToString();
            else
                this.cSsUmisteni_id = "";
            Thisform.Close();

        }

        /// <summary>
        /// Read-only result for the caller. It is empty when nothing was chosen or the dialog was
        /// cancelled.
        /// </summary>
        public string CSsUmisteni_id
        {
            get
            {
                return cSsUmisteni_id;
            }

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
            // frmSsUmisteniBrowse
            // 

            this.Name = "frmSsUmisteniBrowse";
            this.Size = new System.Drawing.Size(300, 300);
            this.HorniPanel.ResumeLayout(false);
        }
    
		#endregion
    }
}
