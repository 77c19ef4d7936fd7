namespace CYVETO.WinControls.Utils
{
    /// <summary>
    /// Interface pro okno, kde je možné si pamatovat hodnotu posledního kontrolního součtu.
    /// </summary>
    public interface IKontrolaSoubehu
    {
        /// <summary>
        /// Identifies form and record for a concurrent-edit check; the stored checksum is compared
        /// against the current one.
        /// </summary>
        string IDFormulareProSoubeh { get; }
        string IDZaznamuProSoubeh { get; }
        string PosledniKontrolniSoucetSoubeh { get; set; }
        string UidProKontroluSoubehu { get; set; }
    }
}
