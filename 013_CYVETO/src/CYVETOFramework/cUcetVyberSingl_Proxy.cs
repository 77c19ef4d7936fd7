/*
 * Forwards SaveSelectedUcet to cUcetVyberSingl, through CallProcedure.Invoke by method name when
 * AvTrace.OnlyOneProxy is set, otherwise locally.
 */
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Vola cUcetVyberSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cUcetVyberSingl_Proxy
    {
        public static void SaveSelectedUcet(DBGuid sessionId, DataTable vybrane, string sestava, bool jeVyber)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // Arguments are passed by position, so their order must match the target method's
                // parameters.
                CallProcedure.Invoke(typeof(cUcetVyberSingl), "SaveSelectedUcet", new object[] {
                    sessionId,
                    vybrane,
                    sestava,
                    jeVyber});
                return;
            }
            cUcetVyberSingl singl = new cUcetVyberSingl();
            singl.SaveSelectedUcet(sessionId, vybrane, sestava, jeVyber);
        }
    }
}
