/*
 * Forwards GetCPlatbaStavZPismenka to cPlatbaSingl. When OnlyOneProxy is set, it goes through
 * CallProcedure.Invoke by method name and casts the result to string; otherwise it calls a new
 * local instance.
 */
namespace CYVETO.LanbeVan.StykSBankou
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cPlatbaSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cPlatbaSingl_Proxy
    {
        public static string GetCPlatbaStavZPismenka(string pismenko, DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CallProcedure.Invoke(typeof(cPlatbaSingl), "GetCPlatbaStavZPismenka", new object[] {
                    pismenko, sId})));
            }
            return new cPlatbaSingl().GetCPlatbaStavZPismenka(pismenko, sId);
        }
    }
}
