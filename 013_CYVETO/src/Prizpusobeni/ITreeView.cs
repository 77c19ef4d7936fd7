namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Strom nezavisly na technologii (WinForms AvTreeView, WPF CYVETOTreeView).
    /// </summary>
    public interface ITreeView
    {
        ITreeViewNode CYVETOSelectedNode { get; }
        ITreeViewNode[] CYVETONodes { get; }
        void CYVETOExpandBranch();
        void CYVETOExpandTree();
        void CYVETOExpandAll();
        void CYVETOCollapseTree();
        void CYVETOCollapseAll();
    }
}
