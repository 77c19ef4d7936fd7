/*
 * Both branches pass the same two arguments and return the same string, so callers get one result
 * type whichever path runs.
 */
namespace CYVETO.LanbeVan.Fakturace
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cFaPrijatyDokladSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cFaPrijatyDokladSingl_Proxy
    {
        public static string VratSazbuRadku(string cFaPrijatyDoklad_id, DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // Invoke looks the method up by this name string, passes the array in parameter
                // order and returns an object that is cast back to string.
                return ((string)(CallProcedure.Invoke(typeof(cFaPrijatyDokladSingl), "VratSazbuRadku", new object[] {
                    cFaPrijatyDoklad_id, sId})));
            }
            return new cFaPrijatyDokladSingl().VratSazbuRadku(cFaPrijatyDoklad_id, sId);
        }
    }
}
