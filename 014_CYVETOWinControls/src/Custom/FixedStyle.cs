namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Možné pozice sloupců v SsGridView, při horizontálním posunu.
    /// </summary>
    public enum FixedStyle
    {
        /// <summary>
        /// Implicit values 0, 1, 2: Left is 0, so the default value of this enum is Left, not None.
        /// </summary>
        Left,
        None,
        Right
    }
}
