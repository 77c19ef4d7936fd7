namespace CYVETO.DMS
{
    /// <summary>
    /// Typ dokumentu DMS podle zaznamu, ke kteremu se dokument vede; nazev typu je soucasti kodu
    /// prav ("cDokumentDMS" + typ + "_load", "_Printer", "_MailBox").
    /// </summary>
    public enum EloDocumentType
    {
        Smlouva,
        Objednavka,
        Zadanka,
        RTNNVUvolneni,
        RTRozpoctoveOpatreni,
        RTZaznam,
        Pisemnost,
        UTDoklad,
        UcDoklad,
        FaDoklad,
        UTInvProtokol
    }
}
