namespace CYVETO.CYVETOFramework.Security
{
    /// <summary>
    /// Uroven pristupu uzivatele k prvku (podle prav). Obsahuje vsechna pojmenovani, pod kterymi ji
    /// prvky uvadeji; stejna uroven ma stejnou hodnotu.
    /// </summary>
    public enum Pristupnosti
    {
        ZAKAZAN = 0,
        Deny = 0,
        PRISTUP_ODMITNUT = 0,
        CTENI = 1,
        Read = 1,
        ZAPSANI = 2,
        Write = 2,
        Vse = 2,
        PRISTUP_POVOLEN_PLNY_PRISTUP = 2
    }
}
