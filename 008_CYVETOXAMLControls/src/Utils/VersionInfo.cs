namespace CYVETO.XAMLControls.Utils
{
    /// <summary>
    /// Verze klienta zobrazovana ve stavovem radku hlavniho okna.
    /// </summary>
    public static class VersionInfo
    {
        /// <summary>
        /// Verze sestaveni (dll) klienta, napr. "1.0.0.0".
        /// </summary>
        public static string VersionDll
        {
            get { return typeof(VersionInfo).Assembly.GetName().Version.ToString(); }
        }
    }
}
