/*
 * Deletes catalogue nodes through cRDSestavySeznamSingl.Delete. When
 * CYVETO.Sys.AvTrace.OnlyOneProxy is set, the call goes through CallProcedure.Invoke by method
 * name. Otherwise it is made directly on a new instance.
 */
namespace CYVETO.CYVETOFramework.RDReports
{
    using System.Collections.Generic;
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cRDSestavySeznamSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cRDSestavySeznamSingl_Proxy
    {
        public static void Delete(cRDSestavySeznam sestava, List<string> node_ids)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(cRDSestavySeznamSingl), "Delete", new object[] {
                    sestava,
                    node_ids});
                // The early return keeps the call from also running locally, so the deletion
                // happens only once.
                return;
            }
            cRDSestavySeznamSingl singl = new cRDSestavySeznamSingl();
            singl.Delete(sestava, node_ids);
        }
    }
}
