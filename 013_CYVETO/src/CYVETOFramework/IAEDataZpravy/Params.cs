namespace CYVETO.CYVETOFramework.IAEDataZpravy
{
    /// <summary>
    /// Parametry vytvoření zprávy IAE (IAEUtils.VytvoritZpravyKod): název parametru -> hodnota.
    /// </summary>
    public enum Params
    {
        /// <summary>
        /// Id řídící dokumentace, pro kterou se zpráva vytváří (ME30).
        /// </summary>
        eRidiciDokumentace_id
    }
}
