namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zmena textu textoveho pole (WinForms i WPF).
    /// </summary>
    public delegate void CYVETOTextChangedEventHandler(object sender, CYVETOTextChangedEventArgs e);
}
