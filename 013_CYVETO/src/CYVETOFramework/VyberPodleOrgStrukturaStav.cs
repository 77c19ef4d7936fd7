namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Jak ciselnik omezi nabidku podle organizacni struktury. Hodnota se posila procedure jako
    /// znak (parametr organizacniStrukturaStav); Nepouzit (0) znamena bez omezeni.
    /// </summary>
    public enum VyberPodleOrgStrukturaStav
    {
        Nepouzit = 0,
        All = 'X',
        Vse = 'V',
        NedelatNic = 'N',
        Aktualni = 'A',
        AktualnePlatne = 'P',
        aktualniDatum = 'D',
        mojeZaklad = 'M',
        JenZUzivatelskiStruktury = 'U',
        StejneJakoPracovnik = 'S',
        ChciZmenit = 'Z',
        DilkiVedouci = 'L',
        TaNastavitPriNovem = 'T',
        ParmServer = 'E',
        RozpocetRezijni = 'R',
        RozpoctovyStromAll = 'O',
        OrgStrukturaBezVyberu = 'B',
        SkutecnaMistaRucniProhledavani = 'K',
        V2014_I_AND_V2015_RZ = 'I',
        VratitPlatnost2 = '2'
    }
}
