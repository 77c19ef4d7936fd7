namespace CYVETO.XAMLControls.Interfaces
{
    /// <summary>
    /// Formular dokladu ve WinForms provedeni (frmDoklad2); detail agendy ho zobrazuje jako doklad.
    /// </summary>
    public interface IfrmDoklad2
    {
        bool CheckControl();
    }
}
