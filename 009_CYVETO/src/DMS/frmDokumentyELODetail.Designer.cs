namespace CYVETO.DMS
{
    partial class frmDokumentyELODetail
    {
        private void InitializeComponent()
        {
            this.treeDMS = new CYVETO.WinControls.Agendy.AvTreeViewSCudly();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(299, 9);
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(424, 9);
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 498);
            this.DolniPanel.Size = new System.Drawing.Size(798, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.treeDMS);
            this.HorniPanel.Size = new System.Drawing.Size(798, 498);
            // 
            // treeDMS
            // 
            this.treeDMS.BLock = false;
            this.treeDMS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeDMS.IDIdentifier = "id";
            this.treeDMS.IDParentIdentifier = "cDokumentDMS_ID";
            this.treeDMS.IDText = "jmeno";
            this.treeDMS.IgnorujChybejiciNody = false;
            this.treeDMS.ImageIndexField = null;
            this.treeDMS.ItemForDoubleClick = null;
            this.treeDMS.Location = new System.Drawing.Point(0, 0);
            this.treeDMS.Name = "treeDMS";
            this.treeDMS.NevyhazujCekaciOkno = false;
            this.treeDMS.ObjektProLoad = null;
            this.treeDMS.ObjektProSynchronizaci = null;
            this.treeDMS.Picture = null;
            this.treeDMS.SelectedImageIndexField = null;
            this.treeDMS.SelectedPicture = null;
            this.treeDMS.Size = new System.Drawing.Size(798, 498);
            this.treeDMS.TabIndex = 0;
            this.treeDMS.UID = null;
            // 
            // frmDokumentyELODetail
            // 
            this.Name = "frmDokumentyELODetail";
            this.Size = new System.Drawing.Size(798, 538);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CYVETO.WinControls.Agendy.AvTreeViewSCudly treeDMS;
    }
}
