/*
 * Starts one timer run through cRDTimerSingl.SpustCasovac. When CYVETO.Sys.AvTrace.OnlyOneProxy is
 * set, the call goes through CallProcedure.Invoke. Otherwise a new instance is called directly.
 * The returned DateTime comes back unchanged.
 */
namespace CYVETO.CYVETOFramework.RDReports
{
    using System;
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cRDTimerSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cRDTimerSingl_Proxy
    {
        public static DateTime SpustCasovac(DBGuid admUID, cRDTimer casovac, string dbServer, string dbName)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The object result is unboxed to DateTime, so a null or non-DateTime result
                // throws here.
                return ((DateTime)(CallProcedure.Invoke(typeof(cRDTimerSingl), "SpustCasovac", new object[] {
                    admUID,
                    casovac,
                    dbServer,
                    dbName})));
            }
            cRDTimerSingl singl = new cRDTimerSingl();
            return singl.SpustCasovac(admUID, casovac, dbServer, dbName);
        }
    }
}
