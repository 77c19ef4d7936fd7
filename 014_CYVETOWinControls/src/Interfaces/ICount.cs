namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Seznam, ktery umi rict pocet svych zobrazenych polozek.
    /// </summary>
    public interface ICount
    {
        int Count { get; }
    }
}
