namespace CYVETO.DMS.Security
{
    /// <summary>
    /// Jak zapsat cilovy soubor prenosu ServerFileStream.
    /// </summary>
    public enum ServerFileStreamFileMode
    {
        /// <summary>
        /// Novy soubor; existuje-li, prenos skonci chybou.
        /// </summary>
        CreateNew
    }
}
