namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Vysledek dialogu nezavisly na WinForms/WPF; nazvy OK/Cancel/Yes/No/None odpovidaji MessageBoxResult (Enum.Parse v XAMLMessageBox).
    /// </summary>
    public enum CYVETODialogResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7,
        Ok = OK,
        Ano = Yes,
        Nothing = 100,
        InitialValue = 101,
        Nahodnou = 102
    }
}
