/*
 * Forwards SaveSelectedSynt to cSyntetikaVyberSingl, through CallProcedure.Invoke by method name
 * when AvTrace.OnlyOneProxy is set, otherwise on a new local instance.
 */
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Vola cSyntetikaVyberSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cSyntetikaVyberSingl_Proxy
    {
        public static void SaveSelectedSynt(DBGuid sessionId, DataTable vybrane, string sestava, bool jeVyber)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // Arguments are passed by position, so their order must match the target method's
                // parameters.
                CallProcedure.Invoke(typeof(cSyntetikaVyberSingl), "SaveSelectedSynt", new object[] {
                    sessionId,
                    vybrane,
                    sestava,
                    jeVyber});
                return;
            }
            cSyntetikaVyberSingl singl = new cSyntetikaVyberSingl();
            singl.SaveSelectedSynt(sessionId, vybrane, sestava, jeVyber);
        }
    }
}
