namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Uzel stromu nezavisly na technologii (WinForms AvTreeNode, WPF CYVETOTreeNode).
    /// </summary>
    public interface ITreeViewNode
    {
        string Text { get; }
        ITreeViewNode[] CYVETONodes { get; }
        void CYVETOSelect();
        void CYVETOExpand();
        void CYVETOExpandBranch();
        void CYVETOExpandTree();
        void CYVETOCollapse();
        void CYVETOCollapseTree();
        /// <summary>
        /// Cesta od korene, texty uzlu oddelene "\".
        /// </summary>
        string CYVETOFullPath();
    }
}
