namespace CYVETO.Sys.Error
{
    /// <summary>
    /// Druh chyby, podle ktereho okno chyby vybira zobrazeni (SQL ukazuje udaje serveru, Network text o siti).
    /// </summary>
    public enum ErrorInfoType
    {
        General,
        Exception,
        SQL,
        Network,
        PgAdmin,
        Target
    }
}
