namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Dialog postaveny na UserControlu (AvFormBasedOnUserControl), ktery si sam sestavi formular;
    /// podle toho jej WPF hostitel pozna mezi ostatnimi WinForms prvky.
    /// </summary>
    public interface IFormBasedOnUserControl
    {
    }
}
