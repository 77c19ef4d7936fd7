/*
 * Lets the user pick an entry from the tree built from cUsCiselnikUmisteni, optionally narrowed by
 * a cUsSklad_id, and returns the chosen row's id. The constructor sends extra parameters to the
 * DataProSeznam loader, names the id, parent, text and image columns, loads the tree, and wires
 * the synchronize event, the OK/Cancel buttons and a four-item expand/collapse context menu. The
 * synchronize handler re-enables OK only for nodes with ImageIndex 3. OK copies the id column of
 * the tree's current data row and closes the form, Cancel empties it, and the caller reads it back
 * through CUsUmisteni_id.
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
	public class frmUsUmisteniBrowse : frmOkZrus
	{
        private AvTreeViewSCudly avTreeViewSCudly;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the selection result. It stays empty until OK is pressed with a selected node, and
        /// Cancel or OK with no selection set it back to empty.
        /// </summary>
        private string cUsUmisteni_id = "";
		
		/// <summary>
		/// A null or empty cUsSklad_id adds no cUsSklad_id parameter, so the loader receives strom
		/// alone.
		/// </summary>
		public frmUsUmisteniBrowse(string cUsSklad_id)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            DataProSeznam dataProStrom = new DataProSeznam("cUsCiselnikUmisteni", Session.Current.ID);
            // The loader receives these parameters through AdditionalParms. The key strom is
            // always added with the value true, and cUsSklad_id is added only when one was
            // supplied.
            System.Collections.Hashtable parms = new System.Collections.Hashtable();
            if (cUsSklad_id != null && cUsSklad_id != "")
                parms.Add("cUsSklad_id", cUsSklad_id);
            parms.Add("strom", true);
            dataProStrom.AdditionalParms = parms;
            avTreeViewSCudly.ObjektProLoad = dataProStrom;
            // Parent links come from IDNadraz and the node text from nazev, with IDIdentifier "id"
            // set in the designer. All of these must be set before Requery builds the nodes.
            avTreeViewSCudly.IDParentIdentifier = "IDNadraz";
            avTreeViewSCudly.IDText = "nazev";
            avTreeViewSCudly.Picture = "\\Images\\ucetni_sklad\\umisteni.ico";
            avTreeViewSCudly.AddImage("\\Images\\ucetni_sklad\\sklady.ico");
            avTreeViewSCudly.AddImage("\\Images\\ucetni_sklad\\sklady_n.ico");
            avTreeViewSCudly.AddImage("\\Images\\ucetni_sklad\\umisteni.ico");
            avTreeViewSCudly.AddImage("\\Images\\ucetni_sklad\\umisteni_n.ico");
            // Four images are added here. The imgIndex column supplies both the normal and the
            // selected image index, and the synchronize handler tests ImageIndex 3.
            avTreeViewSCudly.ImageIndexField = "imgIndex";
            avTreeViewSCudly.SelectedImageIndexField = "imgIndex";
            avTreeViewSCudly.Requery();
            // Attached after the initial Requery, so the handler does not handle events raised
            // during that first load.
            avTreeViewSCudly.SynchronizeEvent += new WinControls.Interfaces.SynchronizeDelegate(avTreeViewSCudly_SynchronizeEvent);

            this.btnOK.Click += new System.EventHandler(btnOK_Click);
            this.btnZrus.Click += new System.EventHandler(btnZrus_Click);

            NadpisNadForm = "Umístění";
            // Stays disabled until the synchronize handler finds a qualifying selected node.
            this.btnOK.Enabled = false;
            AvMenuItem mnuRozbalitVetev = new AvMenuItem("Rozbalit větev", new System.EventHandler(this.rozbalit));
            mnuRozbalitVetev.Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\rozbalit_2.ico", 16);
            AvMenuItem mnuRozbalitVse = new AvMenuItem("Rozbalit vše", new System.EventHandler(this.rozbalitVse));
            mnuRozbalitVse.Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\rozbalit_vse_2.ico", 16);
            AvMenuItem mnuZabalitVetev = new AvMenuItem("Zabalit větev", new System.EventHandler(this.zabalit));
            mnuZabalitVetev.Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\zabalit_2.ico", 16);
            AvMenuItem mnuZabalitVse = new AvMenuItem("Zabalit vše", new System.EventHandler(this.zabalitVse));
            mnuZabalitVse.Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\zabalit_vse_2.ico", 16);
            // This order puts rozbalit, rozbalitVse, zabalit and zabalitVse at menu indexes 0 to
            // 3.
            AvMenuItem[] Polozky = { mnuRozbalitVetev, mnuRozbalitVse, mnuZabalitVetev, mnuZabalitVse };
            AvContextMenu ContextMenu = new AvContextMenu(Polozky);

            this.ContextMenuStrip = ContextMenu;
            // GetNodeCount(false) counts only root nodes. The whole tree is expanded on open only
            // when at least one root was loaded.
            if (avTreeViewSCudly.TreeView.GetNodeCount(false) > 0)
                avTreeViewSCudly.TreeView.ExpandAll();

		}

        /// <summary>
        /// First disables OK so that a previous selection cannot keep it on. It then enables or
        /// disables the four context menu items depending on whether the tree holds any node;
        /// GetNodeCount(true) includes nested nodes. No item is toggled when the form's ContextMenu
        /// property is null.
        /// </summary>
        private void avTreeViewSCudly_SynchronizeEvent(string uid, DataRow dr)
        {
            this.btnOK.Enabled = false;
            if (avTreeViewSCudly.TreeView.GetNodeCount(true) != 0)
            {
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
                // Only ImageIndex 3 allows confirmation. For example, a selected node with
                // ImageIndex 2 keeps OK off, while one with ImageIndex 3 turns it on.
                if (avTreeViewSCudly.TreeView.SelectedNode.ImageIndex == 3)
                    this.btnOK.Enabled = true;
            }
        }

        /// <summary>
        /// Expands the selected node and every node below it. Without a selection it does nothing.
        /// </summary>
        private void rozbalit(System.Object sender, System.EventArgs e)
        {
            if(avTreeViewSCudly.TreeView.SelectedNode != null)
                avTreeViewSCudly.TreeView.SelectedNode.ExpandAll();
        }

        /// <summary>
        /// Iterates over the root nodes by index and expands each full subtree.
        /// </summary>
        private void rozbalitVse(System.Object sender, System.EventArgs e)
        {
            for (int i = 0; i < avTreeViewSCudly.TreeView.GetNodeCount(false); i++)
                avTreeViewSCudly.TreeView.Nodes[i].ExpandAll();
        }

        /// <summary>
        /// Collapses the selected node. Without a selection it does nothing.
        /// </summary>
        private void zabalit(System.Object sender, System.EventArgs e)
        {
            if(avTreeViewSCudly.TreeView.SelectedNode != null)
                avTreeViewSCudly.TreeView.SelectedNode.Collapse();
        }

        /// <summary>
        /// Calls Collapse on every root node.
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
        /// Empties the result, so a cancelled dialog returns an empty CUsUmisteni_id.
        /// </summary>
        private void btnZrus_Click(object sender, System.EventArgs e)
        {
            this.cUsUmisteni_id = "";

        }

        /// <summary>
        /// Stores the id column of the tree's current data row, or empty when no node is selected,
        /// then closes the form through Thisform.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (avTreeViewSCudly.TreeView.SelectedNode != null)
                this.cUsUmisteni_id = avTreeViewSCudly.TreeView.CurrentDataRow["id"].ToString();
            else
                this.cUsUmisteni_id = "";
            Thisform.Close();
        }

        /// <summary>
        /// Read-only result. It is empty when the dialog was cancelled or nothing was selected.
        /// </summary>
        public string CUsUmisteni_id
        {
            get
            {
                return cUsUmisteni_id;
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
            // frmUsUmisteniBrowse
            // 

            this.Name = "frmUsUmisteniBrowse";
            this.Size = new System.Drawing.Size(300, 300);
            this.HorniPanel.ResumeLayout(false);
        }
    
		#endregion
    }
}
