namespace CYVETO.EDS.Base
{
    public enum KamSDatyEnum
    {
        Neurceno = -1,
        Databaze = 0,
        Soubor = 1,
        Webservice = 2,
        XML = 3,
        Prochazim = 4,
        CentralniDatabaze = 5,
    }
}
