namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Výčtem se udává nastavení vizuálu seznamu
    /// </summary>
    public enum EPSLook
    {
        /// <summary>
        /// Values are explicit, so reordering members keeps stored numbers stable; new looks need
        /// new numbers.
        /// </summary>
        SystemClasic = 0,
        DarkBlueWorld = 1,
        NewLine = 2
    }
}
