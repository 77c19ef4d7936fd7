namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Prvek s identifikatorem UID (polozka filtru, menu, pravo ...).
    /// </summary>
    public interface IUID
    {
        string UID { get; set; }
    }
}
