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

        /// <summary>
        /// Sloupec s identifikatorem nadrizeneho uzlu a sloupec s textem uzlu.
        /// </summary>
        string IDParentIdentifier { get; set; }
        string IDText { get; set; }
    }
}
