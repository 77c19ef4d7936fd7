namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Slozeny WinForms prvek (AvUserControl); WPF formular podle toho pozna prvek, jehoz povinne
    /// polozky ma zvyraznit.
    /// </summary>
    public interface IAvUserControl
    {
    }
}
