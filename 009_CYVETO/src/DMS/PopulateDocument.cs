namespace CYVETO.DMS
{
    /// <summary>
    /// Naplni novy dokument doc kontejneru pri ukladani (DMSUtilsServer.CheckinFile) a vrati kontejner k ulozeni.
    /// </summary>
    public delegate EloDocumentContainer PopulateDocument(EloDocument doc, cDokumentDMS cdoc);
}
