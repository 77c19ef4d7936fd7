/*
 * Routes DeleteZpravaME30 through CallProcedure, by method name and argument array, when
 * AvTrace.OnlyOneProxy is set; otherwise it runs on a new local cIAEDataHashSingle.
 */
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.IAEIntegraceAvisEDS
{
    /// <summary>
    /// Vola cIAEDataHashSingle primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cIAEDataHashSingle_Proxy
    {
        public static void DeleteZpravaME30(DBGuid sessionId, string eRidiciDokumentace_id)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The name string and the argument order must match the server method's signature,
                // or the call fails at run time.
                CallProcedure.Invoke(typeof(cIAEDataHashSingle), "DeleteZpravaME30", new object[] {
                    sessionId, eRidiciDokumentace_id});
                return;
            }
            cIAEDataHashSingle singl = new cIAEDataHashSingle();
            singl.DeleteZpravaME30(sessionId, eRidiciDokumentace_id);
        }
    }
}
