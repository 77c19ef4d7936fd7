namespace CYVETO.XAMLControls.Interfaces
{
    /// <summary>
    /// Prvek, ktery umi popsat sam sebe pro dokumentaci (analytiky).
    /// </summary>
    public interface ISelfDescription
    {
        string VratPopisProAnalytiky();
        bool Vnorit { get; }
        bool GenerovatPopis { get; set; }
        string DocUpresneniPopisu { get; set; }
    }
}
