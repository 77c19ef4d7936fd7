/*
 * Forwards SaveSelectedUcel to cUcelVyberSingl, through CallProcedure.Invoke by method name when
 * AvTrace.OnlyOneProxy is set, otherwise locally.
 */
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Vola cUcelVyberSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cUcelVyberSingl_Proxy
    {
        public static void SaveSelectedUcel(DBGuid sessionId, DataTable vybrane, string sestava, bool jeVyber)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // Arguments are passed by position, so their order must match the target method's
                // parameters.
                CallProcedure.Invoke(typeof(cUcelVyberSingl), "SaveSelectedUcel", new object[] {
                    sessionId,
                    vybrane,
                    sestava,
                    jeVyber});
                return;
            }
            cUcelVyberSingl singl = new cUcelVyberSingl();
            singl.SaveSelectedUcel(sessionId, vybrane, sestava, jeVyber);
        }
    }
}
