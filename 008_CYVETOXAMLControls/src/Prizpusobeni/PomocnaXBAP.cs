namespace CYVETO.XAMLControls.Prizpusobeni
{
    /// <summary>
    /// Pomocna data klienta WPF/XBAP sdilena mezi obsluhami.
    /// </summary>
    public static class PomocnaXBAP
    {
        /// <summary>
        /// Zasobnik volani chyby nacteny z proxy serveru; obsluha chyb (XAMLSSWErrors) ho po
        /// zpracovani chyby maze.
        /// </summary>
        public static string StackTraceFromProxy { get; set; }
    }
}
