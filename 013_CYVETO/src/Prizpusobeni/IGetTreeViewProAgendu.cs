namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Tovarna stromu pro stromovou agendu (WinForms nebo WPF).
    /// </summary>
    public interface IGetTreeViewProAgendu
    {
        ITreeViewProAgendu GetTreeViewProAgendu();
    }
}
