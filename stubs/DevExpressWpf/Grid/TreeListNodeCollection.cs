// Stand-in for DevExpress.Xpf.Grid.TreeListNodeCollection (DevExpress WPF): the child nodes of a tree list node.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Grid
{
    public class TreeListNodeCollection : Collection<TreeListNode>
    {
        private readonly TreeListNode owner;

        internal TreeListNodeCollection(TreeListNode owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TreeListNode item)
        {
            item.ParentNode = owner;
            base.InsertItem(index, item);
        }
    }
}
