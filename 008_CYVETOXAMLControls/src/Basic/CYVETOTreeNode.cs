/*
 * Two implementations of ITreeViewNode. CYVETOTreeNodeNew adapts a DevExpress TreeListNode whose
 * content is a DataRowView: it reads the ID and text from the row and creates short-lived wrappers
 * for parents and children on demand, holding only the view, the node and the column name.
 * CYVETOTreeNode is a WPF TreeViewItem whose header is an icon next to a text block. It keeps ID,
 * ParentId and the data row in fields, and hands selection bookkeeping to the CYVETOTreeView given
 * at construction. That container is also used to find ancestors by ParentId when a whole tree is
 * expanded or collapsed.
 */
using DevExpress.Xpf.Grid;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Wrappers are not cached; every parent or child lookup builds a new object, so two wrappers
    /// for the same TreeListNode are distinct objects.
    /// </summary>
    public class CYVETOTreeNodeNew : ITreeViewNode, IDisposable
    {
        DevExpress.Xpf.Grid.TreeListView treeView = null;
        DevExpress.Xpf.Grid.TreeListNode node = null;
        string mainColumn = null;

        internal CYVETOTreeNodeNew(DevExpress.Xpf.Grid.TreeListView treeView, TreeListNode node, string mainColumn)
        {
            this.treeView = treeView;
            this.node = node;
            this.mainColumn = mainColumn;
        }

        /// <summary>
        /// Reads the row's "id" column as text; assigning ID has no effect.
        /// </summary>
        public string ID
        {
            get
            {
                return NodeDataRow["id"].ToString();
            }
            set
            { }

        }

        public string Text
        {
            get
            {
                // The label comes from the column named by mainColumn.
                return NodeDataRow[mainColumn].ToString();
            }
        }

        public string ParentId
        {
            get
            {
                // A root node has no parent, so ParentNode is null and no parent ID is returned.
                if (node.ParentNode == null)
                    return null;
                return new CYVETOTreeNodeNew(treeView, node.ParentNode, mainColumn).ID;
            }
        }

        public int Level
        {
            get { return node.Level; }
        }

        /// <summary>
        /// Casts the node's Content to DataRowView, so any other kind of content makes the cast
        /// throw.
        /// </summary>
        public DataRow NodeDataRow
        {
            get { return ((DataRowView)node.Content).Row; }
        }

        /// <summary>
        /// Returns a fresh array of new wrappers, one per child, which is empty when the node has
        /// no children.
        /// </summary>
        public ITreeViewNode[] CYVETONodes
        {
            get
            {
                List<ITreeViewNode> lst = new List<ITreeViewNode>(node.Nodes.Count);
                if (node.HasChildren)
                {
                    foreach (DevExpress.Xpf.Grid.TreeListNode n in node.Nodes)
                        lst.Add(new CYVETOTreeNodeNew(treeView, n, mainColumn));
                }

                return lst.ToArray();
            }

        }

        public void CYVETOSelect()
        {
            treeView.FocusedNode = node;
        }

        public void CYVETOExpand()
        {
            node.IsExpanded = true;
        }

        /// <summary>
        /// CYVETOExpandBranch and CYVETOExpandTree both expand this node and everything below it;
        /// neither one climbs to the root.
        /// </summary>
        public void CYVETOExpandBranch()
        {
            node.ExpandAll();
        }

        public void CYVETOExpandTree()
        {
            node.ExpandAll();
        }

        public void CYVETOCollapse()
        {
            node.IsExpanded = false;
        }

        public void CYVETOCollapseTree()
        {
            node.CollapseAll();
        }

        /// <summary>
        /// Builds the path by walking up TreeListNode parents and putting each parent's text and a
        /// backslash in front. For example, root "A", child "B" and this node "C" give A\B\C.
        /// </summary>
        public string CYVETOFullPath()
        {
            string ret = Text;
            for (DevExpress.Xpf.Grid.TreeListNode parent = node; parent.ParentNode != null; parent = parent.ParentNode)
            {
                ret = string.Format("{0}\\{1}", new CYVETOTreeNodeNew(treeView, parent.ParentNode, mainColumn).Text, ret);
            }

            return ret;
        }


        /// <summary>
        /// Only drops the references to the view and the node; the grid objects themselves are left
        /// untouched.
        /// </summary>
        public void Dispose()
        {
            treeView = null;
            node = null;
        }
    }




    /// <summary>
    /// A WPF tree item with an icon-and-text header. Selection is driven through the owning
    /// CYVETOTreeView, so the node needs a container before it can be selected or double-clicked.
    /// </summary>
    public class CYVETOTreeNode : TreeViewItem, ITreeViewNode
    {
        /// <summary>
        /// A separate dependency property registered on CYVETOTreeNode, not the inherited
        /// TreeViewItem.IsSelectedProperty. The IsSelected property further down reads and writes
        /// this one.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(CYVETOTreeNode));

        private CYVETOStackPanel stackPanelPackage;
        private CYVETOImage icon;
        private AbsTextBlock textBlock;
        CYVETOTreeView cyvetoTreeViewContainer = null;
        string id;
        string parentId;
        DataRow nodeDataRow;
        int? index;
        public int? Index
        {
            set { index = value; }
            get { return index; }
        }

        /// <summary>
        /// Builds a node with no container, no parent ID, no icon and empty text.
        /// </summary>
        public CYVETOTreeNode(string uid) : this(null, uid, null, null, "") { }

        /// <summary>
        /// Sets ID and ParentId first, then builds the header as a horizontal panel holding the
        /// icon followed by the styled text block.
        /// </summary>
        public CYVETOTreeNode(CYVETOTreeView treeView, string uid, string parentId, ImageSource imageSource, string text)
        {
            ID = uid;
            ParentId = parentId;
            stackPanelPackage = new CYVETOStackPanel();
            stackPanelPackage.Orientation = Orientation.Horizontal;

            string filename = CYVETO.CYVETOFramework.Enviroment.GetAppPath();

            // The icon must exist before ImageSource is assigned, because that setter writes
            // icon.Source.
            icon = new CYVETOImage();
            this.ImageSource = imageSource;
            textBlock = new AbsTextBlock();
            textBlock.Text = text;


            CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(textBlock, "SeznamAgendAbsTextBlockStrom");
            stackPanelPackage.Children.Add(icon);
            stackPanelPackage.Children.Add(textBlock);

            this.Header = stackPanelPackage;
            cyvetoTreeViewContainer = treeView;
            Expanded += new RoutedEventHandler(CYVETOTreeNode_Expanded);
        }

        /// <summary>
        /// On the first expansion the children are sorted by Text in ascending order. Later
        /// expansions find the sort description already in place and add nothing.
        /// </summary>
        private void CYVETOTreeNode_Expanded(object sender, RoutedEventArgs e)
        {
            if (this.Items.SortDescriptions.Count == 0)
                this.Items.SortDescriptions.Add(new SortDescription("Text", ListSortDirection.Ascending));
        }

        /// <summary>
        /// Replaces the base handling. The press may select the node, then the node takes keyboard
        /// focus and the event is marked handled so it does not bubble up to ancestor nodes.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            processSelection(e);
            this.Focus();
            e.Handled = true;
        }

        public event CYVETOMouseDoubleClickEventHandler CYVETOMouseDoubleClick;

        // Znefunkčnění double click na item, který není selectnutý.
        protected virtual void OnCYVETOMouseDoubleClick(System.Windows.Input.MouseButtonEventArgs e)
        {
            // dolezite aby to tady bylo, neco co je tu behavior kontroluje
            if (CYVETOMouseDoubleClick != null)
                CYVETOMouseDoubleClick(this, e);

        }

        /// <summary>
        /// Only a double click on the node that is already current toggles expansion and raises
        /// CYVETOMouseDoubleClick. The event is always swallowed.
        /// </summary>
        protected override void OnMouseDoubleClick(System.Windows.Input.MouseButtonEventArgs e)
        {

            // Matches by ID string rather than by object identity.
            if (cyvetoTreeViewContainer.CurrentNodeID == ID)
            {
                if (IsExpanded)
                {
                    this.CYVETOCollapse();
                }
                else
                {
                    this.CYVETOExpand();
                }
                // dolezite aby to tady bylo, neco co je tu behavior kontroluje
                OnCYVETOMouseDoubleClick(e);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Selects only on a press with the left button down and the right button not held. A
        /// right-click alone therefore only moves focus.
        /// </summary>
        private void processSelection(System.Windows.Input.MouseButtonEventArgs e)
        {

            if (e.LeftButton != System.Windows.Input.MouseButtonState.Released &&
                e.RightButton != System.Windows.Input.MouseButtonState.Pressed)
            {
                CYVETOSelect();
            }
        }

        /// <summary>
        /// In multi-select mode, a plain click clears all other selections before toggling this
        /// node, while a Ctrl+click only toggles it. In single-select mode the node is selected and
        /// the container is asked to unselect the previous one. Afterwards the container updates
        /// its collection, then LastSelectedNode is set, and finally the selection change is
        /// raised.
        /// </summary>
        public void CYVETOSelect()
        {
            if (cyvetoTreeViewContainer.CYVETOIsMultiSelect)
            {
                if (!isCtrlPressed)
                {
                    cyvetoTreeViewContainer.UnselectAllSelectedNodes();
                    switchSelected();
                }
                else
                {
                    switchSelected();
                }
            }
            else
            {
                switchSelected();
                cyvetoTreeViewContainer.UnselectLastNode(this);
            }
            cyvetoTreeViewContainer.ProcessMultipleSelectNodeCollection(this);
            cyvetoTreeViewContainer.LastSelectedNode = this;
            cyvetoTreeViewContainer.OnSelectionChanges();

        }

        /// <summary>
        /// Toggles only in multi-select mode. In single-select mode the node always ends up
        /// selected, so clicking an already selected node leaves it selected.
        /// </summary>
        private void switchSelected()
        {
            if (this.IsSelected && cyvetoTreeViewContainer.CYVETOIsMultiSelect) this.IsSelected = false; else this.IsSelected = true;
        }

        private bool isCtrlPressed
        {
            get
            {
                return Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
            }
        }

        public string Text
        {
            get { return textBlock.Text; }
            set { textBlock.Text = value; }
        }

        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string ParentId
        {
            get
            {
                return parentId;
            }
            set
            {
                parentId = value;
            }
        }

        public DataRow NodeDataRow
        {
            get
            {
                return nodeDataRow;
            }
            set
            {
                nodeDataRow = value;
            }
        }

        /// <summary>
        /// Counts the ancestor nodes, so a root node reports 0 and its child reports 1.
        /// </summary>
        public int Level
        {
            get
            {
                // Counting stops at the first logical parent that is not a CYVETOTreeNode, such as
                // the TreeView itself.
                CYVETOTreeNode parent = this.Parent as CYVETOTreeNode;
                int level = parent != null ? 1 : 0;
                if (parent != null)
                    while (parent.Parent is CYVETOTreeNode)
                    {
                        parent = parent.Parent as CYVETOTreeNode;
                        ++level;
                    }

                return level;
            }
        }

        public ImageSource ImageSource
        {
            get
            {
                return icon.Source;
            }
            set
            {
                icon.Source = value;
            }
        }

        public void CYVETOExpandAll()
        {
            this.ExpandSubtree();
        }

        /// <summary>
        /// Climbs by ParentId through the container's FindNode until it reaches a node whose
        /// ParentId is empty, then expands that root's whole branch. The climb follows ParentId,
        /// not the visual parent.
        /// </summary>
        public void CYVETOExpandTree()
        {
            CYVETOTreeNode n = this;
            while (!string.IsNullOrEmpty(n.ParentId))
                n = cyvetoTreeViewContainer.FindNode(n.ParentId) as CYVETOTreeNode;

            n.CYVETOExpandBranch();
        }

        /// <summary>
        /// Expands this node and all of its descendants.
        /// </summary>
        public void CYVETOExpandBranch()
        {
            CYVETOExpand();

            // The cast in the foreach requires every child item to be a CYVETOTreeNode.
            foreach (CYVETOTreeNode each in CYVETONodes)
            {
                each.CYVETOExpandBranch();

            }
        }

        public void CYVETOExpand()
        {
            this.IsExpanded = true;
        }

        /// <summary>
        /// Collapses recursively and assumes every item is a CYVETOTreeNode.
        /// </summary>
        public void CYVETOCollapse()
        {
            this.IsExpanded = false;
            foreach (CYVETOTreeNode node in this.Items)
            {
                node.IsExpanded = false;
                if (node.HasItems)
                    node.CYVETOCollapse();
            }
        }

        /// <summary>
        /// Does the same climb as CYVETOExpandTree, then collapses everything from the root down.
        /// </summary>
        public void CYVETOCollapseTree()
        {
            CYVETOTreeNode n = this;
            while (!string.IsNullOrEmpty(n.ParentId))
                n = cyvetoTreeViewContainer.FindNode(n.ParentId) as CYVETOTreeNode;

            n.CYVETOCollapse();
        }

        public bool IsSelected
        {
            get { return (bool)this.GetValue(IsSelectedProperty); }
            set { this.SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// A snapshot copy of Items, so adding or removing children later does not change an array
        /// already returned.
        /// </summary>
        public ITreeViewNode[] CYVETONodes
        {
            get
            {
                ITreeViewNode[] retVal = new ITreeViewNode[this.Items.Count];
                this.Items.CopyTo(retVal, 0);
                return retVal;
            }

        }

        /// <summary>
        /// Returns the nearest logical ancestor that is a TreeViewItem, cast to CYVETOTreeNode, so
        /// another TreeViewItem type there throws.
        /// </summary>
        public static CYVETOTreeNode CYVETOGetParentItem(TreeViewItem item)
        {
            // Walks the logical tree and skips any parent that is not a TreeViewItem, until it
            // finds one or reaches the top.
            DependencyObject parent = LogicalTreeHelper.GetParent(item);
            while (parent != null)
            {
                if (parent is TreeViewItem)
                    return (CYVETOTreeNode)parent;

                parent = LogicalTreeHelper.GetParent(parent);
            }

            return null;
        }

        /// <summary>
        /// Walks logical TreeViewItem parents rather than ParentId, putting each parent's text and
        /// a backslash in front. For example, "A", "B" and "C" from the root down give A\B\C.
        /// </summary>
        public string CYVETOFullPath()
        {
            string ret = Convert.ToString(this.Text);
            for (CYVETOTreeNode parent = CYVETOGetParentItem(this); parent != null; parent = CYVETOGetParentItem(parent))
            {
                ret = parent.Text + "\\" + ret;
            }

            return ret;
        }
    }
}
