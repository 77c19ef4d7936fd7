namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Strom zobrazujici data stromove agendy (WinForms AvTreeViewSCudly, WPF CYVETOTreeViewProAgendu).
    /// </summary>
    public interface ITreeViewProAgendu
    {
        /// <summary>
        /// Po prvnim nacteni dat rozbalit cely strom.
        /// </summary>
        bool ExpandAfterFirstRequery { get; set; }
    }
}
