/*
 * Forwards two cFaDokladSingl queries, either through CallProcedure when AvTrace.OnlyOneProxy is
 * set or on a new local instance, and returns the string result either way.
 */
namespace CYVETO.LanbeVan.Fakturace
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cFaDokladSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cFaDokladSingl_Proxy
    {
        /// <summary>
        /// Arguments are packed in the called method's parameter order and the method is named by
        /// string, so both must match cFaDokladSingl exactly.
        /// </summary>
        public static string LzePlatebni(IcFaDoklad doklad, bool sPlatbou)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CallProcedure.Invoke(typeof(cFaDokladSingl), "LzePlatebni", new object[] {
                    doklad, sPlatbou})));
            }
            return new cFaDokladSingl().LzePlatebni(doklad, sPlatbou);
        }

        public static string GetIdStavu(string pismenko, IcFaDoklad doklad)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CallProcedure.Invoke(typeof(cFaDokladSingl), "GetIdStavu", new object[] {
                    pismenko, doklad})));
            }
            return new cFaDokladSingl().GetIdStavu(pismenko, doklad);
        }
    }
}
