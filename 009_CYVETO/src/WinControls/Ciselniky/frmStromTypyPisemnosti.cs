/*
 * Lets the user pick a document type from a tree that AvTreeViewSCudly builds from rows, using the
 * id, cTypPisemnosti_id (parent) and nazev columns. The caller loads the tree with NactiStrom, may
 * preselect a node through ID, and reads ID after the dialog closes with OK. Each row change
 * stores the node's id and enables OK only while a node is current. A double-click then confirms
 * and closes like OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Vyber typu pisemnosti ze stromu (radky id, cTypPisemnosti_id nadrazeneho typu, nazev).
    /// OK jde stisknout na vybranem uzlu; dvojklik vybere a zavre.
    /// </summary>
    public class frmStromTypyPisemnosti : frmOkZrus
    {
        private AvTreeViewSCudly treeTypyPis;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Starts as a null DBString, so ID reads null until a node becomes current or is set.
        /// </summary>
        private DBString id = (DBString)(string)null;

        public frmStromTypyPisemnosti()
        {
            InitializeComponent();
            treeTypyPis.TreeView.RowChange += new Basic.AvTreeView.EventHandlerUID(this.TreeView_RowChange);
            treeTypyPis.TreeView.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
        }

        /// <summary>
        /// Id vybraneho typu pisemnosti; nastaveni vybere jeho uzel.
        /// </summary>
        public DBString ID
        {
            get { return id; }
            set
            {
                treeTypyPis.TreeView.CurrentNodeID = value.ToString();
                id = value;
            }
        }

        /// <summary>
        /// Nactena data stromu.
        /// </summary>
        public DataTable Data
        {
            get { return treeTypyPis.TreeView.GetDataTable(); }
        }

        public void NactiStrom(DataProSeznam seznam)
        {
            treeTypyPis.ObjektProLoad = seznam;
            // The source must be assigned before RefreshDataset loads the tree from it; presetting
            // ID makes sense only after this call, when the nodes exist.
            treeTypyPis.RefreshDataset();
        }

        /// <summary>
        /// Rozbali vsechny uzly stromu.
        /// </summary>
        public void RozbalStrom()
        {
            treeTypyPis.TreeView.ExpandAll();
        }

        private void TreeView_RowChange(string UID, DataRow dr)
        {
            id = (DBString)UID;
            // A null UID means no node is current, so OK is disabled and double-click does
            // nothing.
            btnOK.Enabled = UID != null;
        }

        private void treeView_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-click confirms only when OK would be allowed and the form has a host window
            // in Thisform.
            if (btnOK.Enabled && Thisform != null)
            {
                Thisform.DialogResult = DialogResult.OK;
                Thisform.Close();
            }
        }

        public override void OdstransiPredDispose()
        {
            base.OdstransiPredDispose();
            treeTypyPis.OdstranSiObjekty();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tree's objects are released before the components and the base form are
                // disposed.
                OdstransiPredDispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.treeTypyPis = new CYVETO.WinControls.Agendy.AvTreeViewSCudly();
            base.DolniPanel.SuspendLayout();
            base.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            this.btnOK.Location = new System.Drawing.Point(194, 9);
            this.btnOK.Visible = true;
            this.btnOK.Enabled = false;
            this.btnZrus.Location = new System.Drawing.Point(274, 9);
            this.btnZrus.Visible = true;
            this.DolniPanel.Location = new System.Drawing.Point(0, 432);
            this.DolniPanel.Size = new System.Drawing.Size(544, 40);
            this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.treeTypyPis });
            this.HorniPanel.Size = new System.Drawing.Size(544, 432);
            this.HorniPanel.TabIndex = 0;
            this.treeTypyPis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeTypyPis.IDIdentifier = "id";
            this.treeTypyPis.IDParentIdentifier = "cTypPisemnosti_id";
            this.treeTypyPis.IDText = "nazev";
            this.treeTypyPis.Name = "treeTypyPis";
            this.treeTypyPis.ObjektProLoad = null;
            this.treeTypyPis.Size = new System.Drawing.Size(544, 432);
            this.treeTypyPis.TabIndex = 0;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { base.HorniPanel, base.DolniPanel });
            this.NadpisNadForm = "Typy písemností";
            this.Name = "frmStromTypyPisemnosti";
            this.Size = new System.Drawing.Size(544, 472);
            base.DolniPanel.ResumeLayout(false);
            base.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
