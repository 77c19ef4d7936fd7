namespace CYVETO.LanbeVan.DMS.Interfaces
{
    /// <summary>
    /// Soubor dokumentu DMS, at je ulozeny na serveru ELO (EloDocument), nebo v SQL (DMSDocumentInDB).
    /// </summary>
    public interface IDMSDocument
    {
    }
}
