/*
 * Returns the test agenda for a session, either through CallProcedure by type and method name when
 * AvTrace.OnlyOneProxy is set, or from a new local AkceptTestUtilsSingl instance.
 */
using CYVETO.LanbeVan.GlobalniCiselniky;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Vola AkceptTestUtilsSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class AkceptTestUtilsSingl_Proxy
    {
        public static cSVTestProtokolDetail GetTestAgenda(DBGuid sessionId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The result comes back as object and is cast, so the procedure must return a
                // cSVTestProtokolDetail.
                return ((cSVTestProtokolDetail)(CallProcedure.Invoke(typeof(AkceptTestUtilsSingl), "GetTestAgenda", new object[] {
                    sessionId})));
            }
            AkceptTestUtilsSingl singl = new AkceptTestUtilsSingl();
            return singl.GetTestAgenda(sessionId);
        }
    }
}
