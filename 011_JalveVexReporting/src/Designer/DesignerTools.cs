/*
 * Tool panels that attach to a ReportDesigner. DesignerToolControl is their base. Setting Designer
 * removes the tool from the old designer's Tools and unbinds its action-bound controls, then adds
 * it to the new designer's Tools and calls BindControls, where each BindControl call records an
 * action name and control pair for later unbinding. The designer drives each tool through
 * UpdateTool, whose flags say whether this is an init, a document change or a selection change.
 * DesignerDataSourcesTree rebuilds a DataSourcesControl from the designer's data source manager
 * and current page. DesignerDocumentTree mirrors the document's pages and controls in a TreeView,
 * keeps selection in step both ways, and deletes the selection on the Delete key.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using IContainerControl = JalveVex.Reporting.DOM.IContainerControl;
using System.Reflection;

using JalveVex.Reporting.Data;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.DOM.Design;

namespace JalveVex.Reporting.Designer
{
  [ToolboxItem(false)]
  public class DesignerToolControl : UserControl, IDesignerTool
  {
    private ReportDesigner designer;
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Each entry is an object[] holding the action name and the bound control, so
    /// InternalUnbindControls can unbind each control from the action it was bound to.
    /// </summary>
    private System.Collections.ArrayList controls = new System.Collections.ArrayList();

    public DesignerToolControl()
    {
      InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
        // Setting Designer to null during disposal takes the tool out of the designer's Tools and
        // unbinds its controls.
        this.Designer = null;
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion

    public virtual ReportDesigner Designer
    {
      get { return designer; }
      set 
      {
        // Removing and unbinding use the old designer, so both happen before the field changes.
        // Binding happens only after the tool has been added to the new designer's Tools.
        if (value != designer)
        {
          if (designer != null)
            designer.Tools.Remove(this);
          if (designer != null)
            InternalUnbindControls();
          designer = value;
          if (designer != null)
            designer.Tools.Add(this);
          if (designer != null)
            InternalBindControls();
        }
      }
    }
    
    public virtual void UpdateTool(DesignerToolArgs args)
    {
    }
    
    public virtual void SetStatusText(string text)
    {
    }

    protected void InternalBindControls()
    {
      // Clearing first drops pairs recorded by an earlier binding, so the list holds only what
      // this BindControls call records.
      controls.Clear();
      BindControls();
    }

    protected void InternalUnbindControls()
    {
      if (this.Designer != null)
      {
        for (int i = 0; i < controls.Count; i++)
        {
          object[] obj = (object[])controls[i];
          string name = (string)obj[0];
          // Each recorded control is unbound from its action, which is looked up by name in the
          // designer's Actions.
          this.Designer.Actions[name].UnbindControl(obj[1]);
          controls.Remove(0);
        }
        // The subclass hook runs after the recorded pairs, and only when a designer is attached.
        UnbindControls();
      }
    }


    protected virtual void BindControls()
    {
    }

    protected virtual void UnbindControls()
    {
    }

    protected void BindControl(string actionName, object control)
    {
      // Without a designer, nothing is recorded or bound, so this only has effect when called from
      // BindControls after a designer has been set.
      if (this.Designer != null)
      {
        this.controls.Add(new object[] {actionName, control});
        this.Designer.Actions[actionName].BindControl(control);
      }
    }
  }

  [ToolboxBitmap(typeof(DesignerDataSourcesTree))]
  public class DesignerDataSourcesTree : DesignerToolControl
  {
    private System.Windows.Forms.ImageList imageList;
    private DataSourcesControl dataSourcesControl;
    private System.ComponentModel.IContainer components;

    public DesignerDataSourcesTree()
    {
      InitializeComponent();
      // Init runs in the constructor, before any Designer can be set, so InitTreeView does nothing
      // here; the tree is filled later through UpdateTool.
      Init();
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

    #region Designer generated
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.dataSourcesControl = new JalveVex.Reporting.Designer.DataSourcesControl();
      this.SuspendLayout();
      // 
      // imageList
      // 
      this.imageList.ImageSize = new System.Drawing.Size(16, 16);
      this.imageList.TransparentColor = System.Drawing.Color.Magenta;
      // 
      // dataSourcesControl
      // 
      this.dataSourcesControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataSourcesControl.Location = new System.Drawing.Point(0, 0);
      this.dataSourcesControl.Manager = null;
      this.dataSourcesControl.Name = "dataSourcesControl";
      this.dataSourcesControl.Page = null;
      this.dataSourcesControl.Size = new System.Drawing.Size(248, 352);
      this.dataSourcesControl.TabIndex = 0;
      // 
      // DesignerDataSourcesTree
      // 
      this.Controls.Add(this.dataSourcesControl);
      this.Name = "DesignerDataSourcesTree";
      this.Size = new System.Drawing.Size(248, 352);
      this.VisibleChanged += new System.EventHandler(this.DesignerDataSourcesTree_VisibleChanged);
      this.ResumeLayout(false);
    }
    #endregion
    
    private void Init()
    {
      InitTreeView(null);
    }

    private void InitTreeView(DataBand band)
    {
      if (this.Designer != null)
      {
        dataSourcesControl.Manager = this.Designer.DataSourceManager;
        dataSourcesControl.Page = this.Designer.CurrentPage;
        dataSourcesControl.Build(band);
      }
    }

    /// <summary>
    /// This always returns null, so InitTreeView passes null to Build and the bands tree is rooted
    /// at the current page.
    /// </summary>
    private DataBand FindBand()
    {
      return null;
    }

    public override void UpdateTool(DesignerToolArgs args)
    {
      // Nothing is rebuilt while the tool is hidden. VisibleChanged sends Init and
      // DocumentChanged, so a tool that is shown later catches up.
      if ((args.Init || args.DocumentChanged || args.SelectionChange) 
            && this.Visible)
      {
        InitTreeView(FindBand());
      }
    }
    
    private void DesignerDataSourcesTree_VisibleChanged(object sender, System.EventArgs e)
    {
      if (this.Visible)
      {
        DesignerToolArgs args = new DesignerToolArgs();
        args.Init = true;
        args.DocumentChanged = true;
        this.UpdateTool(args);
      }
    }
  }

  [ToolboxBitmap(typeof(DesignerDocumentTree))]
  public class DesignerDocumentTree : DesignerToolControl
	{
    private System.Windows.Forms.TreeView treeView;
    private System.Windows.Forms.GroupBox groupBox;
    private System.Windows.Forms.ImageList imageList;
    private System.ComponentModel.IContainer components;

    public DesignerDocumentTree()
    {
      InitializeComponent();
      Init();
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
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DesignerDocumentTree));
      this.treeView = new System.Windows.Forms.TreeView();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.groupBox = new System.Windows.Forms.GroupBox();
      this.groupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // treeView
      // 
      this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeView.HideSelection = false;
      this.treeView.ImageList = this.imageList;
      this.treeView.Location = new System.Drawing.Point(3, 16);
      this.treeView.Name = "treeView";
      this.treeView.Size = new System.Drawing.Size(242, 333);
      this.treeView.TabIndex = 0;
      this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
      this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
      // 
      // imageList
      // 
      this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imageList.ImageSize = new System.Drawing.Size(16, 16);
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Magenta;
      // 
      // groupBox
      // 
      this.groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                           this.treeView});
      this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox.Name = "groupBox";
      this.groupBox.Size = new System.Drawing.Size(248, 352);
      this.groupBox.TabIndex = 1;
      this.groupBox.TabStop = false;
      this.groupBox.Text = "Document Tree";
      // 
      // DesignerDocumentTree
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.groupBox});
      this.Name = "DesignerDocumentTree";
      this.Size = new System.Drawing.Size(248, 352);
      this.VisibleChanged += new System.EventHandler(this.DesignerDocumentTree_VisibleChanged);
      this.groupBox.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    private void Init()
    {
		  int index;

      // Each control type's ToolboxBitmap image is appended to imageList in ControlTypes order,
      // after the images loaded from the resource stream. UpdateNode picks a control's image as
      // its ControlTypes index plus 2, and uses 1 for pages.
      foreach (Type t in ReportControl.ControlTypes)
		  {
			  index = 2;
			  object[] o = t.GetCustomAttributes(typeof(ToolboxBitmapAttribute), true);
			  if (o.Length > 0)
			  {
				  ToolboxBitmapAttribute attr = (ToolboxBitmapAttribute)o[0];
				  Image img = attr.GetImage(t);
          if (img != null)
            index = imageList.Images.Add(img, Color.White);
        }
      }

      InitTreeView();
		}

    private void InitTreeView()
    {
      // The root node, tagged with the Document, is added only when a designer and a document both
      // exist, so Nodes can be empty afterwards.
      treeView.Nodes.Clear();

      if (this.Designer != null && this.Designer.Document != null)
      {
        TreeNode root = new TreeNode(this.Designer.Document.Name, -1, -1);
        root.Tag = this.Designer.Document;
      
        treeView.Nodes.Add(root);
      }
    }

    private TreeNode GetNode(TreeNode parentNode, ReportControl control)
    {
      foreach (TreeNode item in parentNode.Nodes)
        if (item.Tag == control)
          return item;
      return null;
    }

    private void UpdateNode(TreeNode node)
    {
      // Brings one node's children in line with its Tag's child list (Pages for a Document,
      // Controls for a container), then recurses into every child.
      node.Text = (node.Tag as ReportComponent).Name;
      IList list = null;
      if (node.Tag is Document)
        list = (node.Tag as Document).Pages;
      else if (node.Tag is IContainerControl)
        list = (node.Tag as IContainerControl).Controls;

      if (list != null)
      {
        // Stale nodes are collected first and removed in a second loop, because removing from
        // node.Nodes while the foreach walks it would break the enumeration.
        ArrayList toRemove = new ArrayList();
        foreach (TreeNode item in node.Nodes)
          if (!list.Contains(item.Tag))
            toRemove.Add(item);

        foreach (TreeNode item in toRemove)
          node.Nodes.Remove(item);

        TreeNode tn;
        // For example, with list [A, B, C] and nodes [B, A]: A sits at node index 1 but list index
        // 0, so it moves to 0, giving [A, B]. B already matches. C is missing, so it is inserted
        // at 2.
        foreach (ReportControl control in list)
        {
          tn = GetNode(node, control);
          if (tn == null)
          {
            tn = new TreeNode(control.Name);
            tn.Tag = control;
            if (control is Page)
              tn.ImageIndex = 1;
            else
              tn.ImageIndex = ReportControl.ControlTypes.IndexOf(control.GetType()) + 2;
            tn.SelectedImageIndex = tn.ImageIndex;
            // Inserting at the list index holds because the list is walked in order, so every
            // earlier item already sits at its own position.
            node.Nodes.Insert(list.IndexOf(control), tn);
          }
          else if (node.Nodes.IndexOf(tn) != list.IndexOf(control))
          {
            node.Nodes.Remove(tn);
            node.Nodes.Insert(list.IndexOf(control), tn);
          }

          UpdateNode(tn);
        }
      }
    }

    /// <summary>
    /// Depth-first search that compares Tags by reference, checks the root before its children, and
    /// returns null when nothing matches.
    /// </summary>
    private TreeNode FindNode(TreeNode root, object obj)
    {
      if (root.Tag == obj)
        return root;
      else
      {
        TreeNode res;
        foreach (TreeNode item in root.Nodes)
        {
          res = FindNode(item, obj);
          if (res != null)
            return res;
        }
        return null;
      }
    }

    private void SelectNode(object obj)
    {
      // A null result clears the tree's selection.
      TreeNode res = FindNode(treeView.Nodes[0], obj);
      if (treeView.SelectedNode != res)
        treeView.SelectedNode = res;
    }

    /// <summary>
    /// This flag is true while UpdateTool changes the tree, so treeView_AfterSelect ignores
    /// selections made by the tool itself instead of pushing them back to the designer.
    /// </summary>
    private bool updateFlag = false;

    public override void UpdateTool(DesignerToolArgs args)
    {
      if (this.Visible)
      {
        treeView.BeginUpdate();
        updateFlag = true;
        if (args.DocumentChanged || args.Init)
        {
          // The tree is rebuilt from scratch only on Init or when it is empty; otherwise
          // UpdateNode patches the existing nodes in place.
          if (treeView.Nodes.Count == 0 || args.Init)
            InitTreeView();
          if (this.Designer.Document != null)
            UpdateNode(treeView.Nodes[0]);
          if (this.Designer.Selection.SelectedObject != null)
            SelectNode(this.Designer.Selection.SelectedObject);
        }

        if (args.SelectionChange)
          if (this.Designer.Selection.SelectedObject != null)
            SelectNode(this.Designer.Selection.SelectedObject);
        updateFlag = false;
        treeView.EndUpdate();
      }
    }

    private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
      
      if (!updateFlag)
      {
        if (treeView.SelectedNode != null)
        if (Designer.Selection.Main != treeView.SelectedNode.Tag)
        {
          // Selecting a Page node also switches the designer to that page, and a control node is
          // scrolled into view. Any other node makes the Document the selection.
          Designer.Selection.SelectedObject = treeView.SelectedNode.Tag;
          if (treeView.SelectedNode.Tag is Page)
            Designer.PageNumber = this.Designer.Document.Pages.IndexOf(treeView.SelectedNode.Tag as Page);
          else if (treeView.SelectedNode.Tag is ReportControl)
            Designer.ViewController.EnsureVisible(treeView.SelectedNode.Tag as ReportControl);
          else
            Designer.Selection.SelectedObject = this.Designer.Document;
        }
      }
    }

    private void treeView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete)
      {
        if (treeView.SelectedNode != null)
        {
          // Delete removes whatever the designer has selected; the tree only needs to have a
          // selected node.
          Designer.DeleteSelectedObjects();
        } // end Selected Node != null
      } // end delete button pressed
    }

    private void DesignerDocumentTree_VisibleChanged(object sender, System.EventArgs e)
    {
      // Showing the tool counts as a document change plus a selection change, without Init, so an
      // existing tree is patched rather than rebuilt.
      if (this.Visible && this.Designer != null)
      {
        DesignerToolArgs args = new DesignerToolArgs();
        args.DocumentChanged = true;
        args.SelectionChange = true;
        this.UpdateTool(args);
      }
    }
	}
}
