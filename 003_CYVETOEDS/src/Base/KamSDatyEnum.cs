/*
 * Lists the targets data can go to (database, file or web service, with -1 for undecided); the
 * later names are aliases sharing those same values.
 */
namespace CYVETO.EDS.Base
{
    public enum KamSDatyEnum
    {
        Neurceno = -1,
        Databaze = 0,
        Soubor = 1,
        Webservice = 2,
        // jmena, kterymi cil dat nazyva frmEDS: XML je soubor projektu (.EDS), Prochazim je prohlizeni a ukladani
        // v agende, tj. databaze (i po otevreni souboru, ktery se do ni importuje)
        XML = Soubor,
        Prochazim = Databaze,
        // odeslani do centralni databaze (Odeslat MF) jde pres webovou sluzbu
        CentralniDatabaze = Webservice,
    }
}
