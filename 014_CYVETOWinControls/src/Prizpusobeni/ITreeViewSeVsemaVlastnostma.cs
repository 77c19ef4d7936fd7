namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Stromovy seznam agendy (tisk stromu pres jeho uzly).
    /// </summary>
    public interface ITreeViewSeVsemaVlastnostma
    {
        CYVETO.Prizpusobeni.ITreeView CYVETOTreeView { get; }
    }
}
