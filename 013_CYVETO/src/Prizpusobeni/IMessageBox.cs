namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Zobrazeni zpravy uzivateli (WinForms nebo WPF), registruje se pres CYVETOAplication.SetMessageBoxObject.
    /// </summary>
    public interface IMessageBox
    {
        CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons, CYVETOMessageBoxIcon icon);
        CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons);
        CYVETODialogResult Show(string text, string caption);
        CYVETODialogResult Show(string text);
    }
}
