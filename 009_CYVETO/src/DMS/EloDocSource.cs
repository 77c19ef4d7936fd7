namespace CYVETO.DMS
{
    /// <summary>
    /// Odkud pochazi obsah kontejneru dokumentu.
    /// </summary>
    public enum EloDocSource
    {
        File,
        Scanner,
        Mail,
        Printer
    }
}
