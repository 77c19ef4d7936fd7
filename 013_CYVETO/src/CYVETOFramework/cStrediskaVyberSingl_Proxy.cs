/*
 * Forwards SaveSelectedStred to cStrediskaVyberSingl, through CallProcedure.Invoke by method name
 * when AvTrace.OnlyOneProxy is set, otherwise on a new local instance.
 */
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Vola cStrediskaVyberSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cStrediskaVyberSingl_Proxy
    {
        public static void SaveSelectedStred(DBGuid sessionId, DataTable vybrane, string sestava, bool jeVyber)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // Arguments are passed by position, so their order must match the target method's
                // parameters.
                CallProcedure.Invoke(typeof(cStrediskaVyberSingl), "SaveSelectedStred", new object[] {
                    sessionId,
                    vybrane,
                    sestava,
                    jeVyber});
                return;
            }
            cStrediskaVyberSingl singl = new cStrediskaVyberSingl();
            singl.SaveSelectedStred(sessionId, vybrane, sestava, jeVyber);
        }
    }
}
