/*
 * A designer panel with two tabs, each holding a DataSourceTreeView: "Bands", a ByBand tree added
 * as the first tab, and "DataSources". The owner sets Manager and Page, then calls Build. Build
 * copies the manager and the document's script language into both trees and rebuilds them, rooting
 * the band tree at a given control or at the page. Dragging a node whose Tag is ReportDragData
 * starts a copy drag-and-drop.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using JalveVex.Reporting.Data;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.DOM.Design;

namespace JalveVex.Reporting.Designer
{
  internal class DataSourcesControl : System.Windows.Forms.UserControl
  {
    private JalveVex.Reporting.Data.IDataSourceManager manager;
    private JalveVex.Reporting.DOM.Page page;

    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private JalveVex.Reporting.DOM.Design.DataSourceTreeView dataSourcesTreeView;
    private JalveVex.Reporting.DOM.Design.DataSourceTreeView bandsTreeView;
    private System.ComponentModel.Container components = null;

    public DataSourcesControl()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Designer generated code
    private void InitializeComponent()
    {
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.bandsTreeView = new DataSourceTreeView();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.dataSourcesTreeView = new DataSourceTreeView();
      tabControl.SuspendLayout();
      tabPage2.SuspendLayout();
      tabPage1.SuspendLayout(); 
      this.SuspendLayout();
      // 
      // tabControl
      // 
      tabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
      tabControl.Controls.Add(tabPage2);
      tabControl.Controls.Add(tabPage1);
      tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      tabControl.Location = new System.Drawing.Point(0, 0);
      tabControl.Name = "tabControl";
      tabControl.SelectedIndex = 0;
      tabControl.Size = new System.Drawing.Size(264, 328);
      tabControl.TabIndex = 0;
      // 
      // tabPage2
      // 
      tabPage2.Controls.Add(this.bandsTreeView);
      tabPage2.Location = new System.Drawing.Point(4, 25);
      tabPage2.Name = "tabPage2";
      tabPage2.Size = new System.Drawing.Size(256, 299);
      tabPage2.TabIndex = 1;
      tabPage2.Text = "Bands";
      // 
      // bandsTreeView
      // 
      bandsTreeView.CurrentControl = null;
      bandsTreeView.DataSourceTreeType = DataSourceTreeType.ByBand;
      bandsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
      bandsTreeView.HideSelection = false;
      bandsTreeView.ImageIndex = -1;
      bandsTreeView.Location = new System.Drawing.Point(0, 0);
      bandsTreeView.Manager = null;
      bandsTreeView.Name = "bandsTreeView";
      bandsTreeView.PathSeparator = ".";
      bandsTreeView.SelectedImageIndex = -1;
      bandsTreeView.ShowNoneValue = false;
      bandsTreeView.ShowSpecialFields = true;
      bandsTreeView.Size = new System.Drawing.Size(256, 299);
      bandsTreeView.Sorted = true;
      bandsTreeView.TabIndex = 0;
      bandsTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
      // 
      // tabPage1
      // 
      tabPage1.Controls.Add(this.dataSourcesTreeView);
      tabPage1.Location = new System.Drawing.Point(4, 25);
      tabPage1.Name = "tabPage1";
      tabPage1.Size = new System.Drawing.Size(256, 299);
      tabPage1.TabIndex = 0;
      tabPage1.Text = "DataSources";
      // 
      // dataSourcesTreeView
      // 
      dataSourcesTreeView.CurrentControl = null;
      dataSourcesTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
      dataSourcesTreeView.HideSelection = false;
      dataSourcesTreeView.ImageIndex = -1;
      dataSourcesTreeView.Location = new System.Drawing.Point(0, 0);
      dataSourcesTreeView.Manager = null;
      dataSourcesTreeView.Name = "dataSourcesTreeView";
      dataSourcesTreeView.PathSeparator = ".";
      dataSourcesTreeView.SelectedImageIndex = -1;
      dataSourcesTreeView.ShowNoneValue = false;
      dataSourcesTreeView.ShowSpecialFields = true;
      dataSourcesTreeView.Size = new System.Drawing.Size(256, 299);
      dataSourcesTreeView.Sorted = true;
      dataSourcesTreeView.TabIndex = 1;
      dataSourcesTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
      // 
      // DataSourcesControl
      // 
      this.Controls.Add(tabControl);
      this.Name = "DataSourcesControl";
      this.Size = new System.Drawing.Size(264, 328);
      tabControl.ResumeLayout(false);
      tabPage2.ResumeLayout(false);
      tabPage1.ResumeLayout(false); 
      this.ResumeLayout(false);
    }
    #endregion

    public JalveVex.Reporting.Data.IDataSourceManager Manager
    {
      get { return manager; }
      set { manager = value; }
    }

    [Browsable(false)]
    public Page Page
    {
      get { return page; }
      set { page = value; }
    }

    /// <summary>
    /// the control for which the band editing- can be "null" 
    /// </summary>
    public void Build(ReportControl control)
    {
      // Manager must be set before Build, because it is copied into each tree before that tree's
      // BuildTree. The script language is copied only when Page and its Document are both set.
      dataSourcesTreeView.Manager = this.Manager;
      if (page != null && page.Document != null)
      {
        dataSourcesTreeView.ScriptLanguage = page.Document.ScriptLanguage;
        bandsTreeView.ScriptLanguage = page.Document.ScriptLanguage;
      }
      dataSourcesTreeView.BuildTree();
      bandsTreeView.Manager = this.Manager;
      // A null control makes the band tree use Page, which is itself null if Page was never set.
      if (control != null)
        bandsTreeView.CurrentControl = control;
      else
        bandsTreeView.CurrentControl = page;

      bandsTreeView.BuildTree();
    }

    private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
    {
      TreeView tree = sender as TreeView;
      object o = (e.Item as TreeNode).Tag;
      // Nodes whose Tag is not ReportDragData cannot be dragged, and the data is offered for
      // copying only.
      if (o != null && (o is ReportDragData))
        tree.DoDragDrop((ReportDragData)o, DragDropEffects.Copy);
    }
  }
}
