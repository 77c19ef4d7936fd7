namespace CYVETO.XAMLControls.Reports.Designer.Interfaces
{
    /// <summary>
    /// Sloupec zobrazovany v ovladacich prvcich navrhare sestavy.
    /// </summary>
    public interface IColumnBaseForControl
    {
        /// <summary>
        /// Sloupec je pouzit (je filtrem nebo viditelnym sloupcem).
        /// </summary>
        bool IsColumnUsed { get; }
    }
}
