namespace CYVETO.XAMLControls.Interfaces
{
    /// <summary>
    /// Kontrolka, jejiz obsah se kontroluje vzdy, pokud se kontrola nevypne.
    /// </summary>
    public interface IAlwaysCheck
    {
        bool Kontrolovat { get; set; }
    }
}
