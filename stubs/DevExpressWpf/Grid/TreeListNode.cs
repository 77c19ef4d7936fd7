// Stand-in for DevExpress.Xpf.Grid.TreeListNode (DevExpress WPF): one node of a tree list, holding a row and its child nodes.
namespace DevExpress.Xpf.Grid
{
    public class TreeListNode
    {
        private readonly TreeListNodeCollection nodes;

        public TreeListNode(object content)
        {
            Content = content;
            nodes = new TreeListNodeCollection(this);
        }

        public object Content { get; set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodeCollection Nodes { get { return nodes; } }
        public bool HasChildren { get { return nodes.Count > 0; } }
        /// <summary>
        /// This stub only stores the flag and no view shows or hides child rows, unlike DevExpress,
        /// where expanding changes the visible rows.
        /// </summary>
        public bool IsExpanded { get; set; }

        public int Level
        {
            get
            {
                int level = 0;
                for (TreeListNode p = ParentNode; p != null; p = p.ParentNode)
                    level++;
                return level;
            }
        }

        public void ExpandAll()
        {
            IsExpanded = true;
            foreach (TreeListNode n in nodes)
                n.ExpandAll();
        }

        public void CollapseAll()
        {
            IsExpanded = false;
            foreach (TreeListNode n in nodes)
                n.CollapseAll();
        }
    }
}
