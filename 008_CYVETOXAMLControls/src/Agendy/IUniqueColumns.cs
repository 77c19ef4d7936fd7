namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Jedinečné sloupce WPF agendy (tisk historie). Dědí z WinForms rozhraní, takže menu obou světů
    /// (AvItem, CYVETOObecneMenu) u WPF agendy najdou GetUniqueColumns.
    /// </summary>
    public interface IUniqueColumns : CYVETO.WinControls.Agendy.IUniqueColumns
    {
    }
}
