namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Interface, indikující že objekt má vlastnost DeveloperToolTip
    /// </summary>
    public interface IDeveloperToolTip
    {
        /// <summary>
        /// Gets or sets the developer tool tip text.
        /// </summary>
        /// <value>The text PRO developer tool tip.</value>
        string TextProDeveloperToolTip { get; set; }
    }
}
