/*
 * Shows a tree of DMS documents on a tab, with nodes keyed by id, nested under cDokumentDMS_ID and
 * labelled with jmeno. Nacti points the cDokumentDMS_Grid source at a record's UID and loads it.
 */
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;
using System.Data;

namespace CYVETO.DMS
{
  public class DetailTabFormDokumentyDMS : WinControls.BasicForms.frmUlozAPridej, IDetailForm
  {
    private CYVETO.WinControls.Agendy.AvTreeViewSCudly treeDMS;

    public DetailTabFormDokumentyDMS()
      : base()
    {
      InitializeComponent();
      treeDMS.ObjektProLoad = new DataProSeznam("cDokumentDMS_Grid", Session.Current.ID);
    }

    private void InitializeComponent()
    {
      this.treeDMS = new CYVETO.WinControls.Agendy.AvTreeViewSCudly();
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
      this.treeDMS.Size = new System.Drawing.Size(916, 549);
      this.treeDMS.TabIndex = 0;
      this.treeDMS.UID = null;
      // 
      // tabDMS
      // 
      this.AutoScroll = true;     
      this.HorniPanel.Controls.Add(this.treeDMS);
      this.Location = new System.Drawing.Point(4, 4);
      this.Name = "tabDMS";
      this.Size = new System.Drawing.Size(916, 549);
      this.TabIndex = 5;
      this.Text = "Dokumenty DMS";
      this.ResumeLayout(false);
    }


    #region IDetailForm Members
    public void Nacti(string UID, DataRow dr)
    {
      if (string.IsNullOrEmpty(UID))
        treeDMS.TreeView.Nodes.Clear();
      else
      {
        ((DataProSeznam)treeDMS.ObjektProLoad).ID = UID;
        // The first load runs Requery; once a table exists, RefreshDataset reloads it with the new
        // ID.
        if (treeDMS.TreeView.GetDataTable() == null)
          treeDMS.Requery();
        else
          treeDMS.RefreshDataset();
      }
    }
    #endregion////////////////////
  }
}
