/*
 * Both branches hand over the same two arguments and give back the same string, so callers need
 * not know which path ran.
 */
namespace CYVETO.LanbeVan.Fakturace
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cFaVydanyDokladSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cFaVydanyDokladSingl_Proxy
    {
        public static string VratSazbuRadku(string cFaVydanyDoklad_id, DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // CallProcedure.Invoke finds the method by this name string, takes the arguments
                // in parameter order, and its object result is cast to string.
                return ((string)(CallProcedure.Invoke(typeof(cFaVydanyDokladSingl), "VratSazbuRadku", new object[] {
                    cFaVydanyDoklad_id, sId})));
            }
            return new cFaVydanyDokladSingl().VratSazbuRadku(cFaVydanyDoklad_id, sId);
        }
    }
}
