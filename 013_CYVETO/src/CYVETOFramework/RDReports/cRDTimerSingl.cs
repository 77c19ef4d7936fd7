using System;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Serverove operace casovacu sestav.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cRDTimerSingl : cBaseForSingl
    {
        public cRDTimerSingl()
        {
        }

        /// <summary>
        /// Spusti (znovu naplanuje) casovac: od ted spocita nasledujici odeslani a ulozi ho v relaci
        /// admUID. dbServer/dbName jsou databaze teto relace (volajici predava Session.Current), ulozeni
        /// jde pres jeji pripojeni. Vraci nasledujici odeslani.
        /// </summary>
        [MethodSingl]
        public DateTime SpustCasovac(DBGuid admUID, cRDTimer casovac, string dbServer, string dbName)
        {
            casovac.SessionId = admUID;
            casovac.PredUlozenimGenerovatNasledujiciOdeslani = true;
            casovac.ServerSave();
            return casovac.NasledujiciOdeslani.ToDateTime();
        }
    }
}
