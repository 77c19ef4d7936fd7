namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Ovladaci prvek, ktery umi rict, zda je spravne vyplnen.
    /// </summary>
    public interface IAvControl
    {
        bool IsValid();
    }
}
