/*
 * Forwards VratVolneCisloInventuryProSklad to cVsInventuraSingl. When OnlyOneProxy is set, it goes
 * through CallProcedure.Invoke by method name and casts the result to string; otherwise it calls a
 * new local instance. The three arguments keep the same order on both paths.
 */
namespace CYVETO.LanbeVan.VystrojniSklad
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cVsInventuraSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cVsInventuraSingl_Proxy
    {
        public static string VratVolneCisloInventuryProSklad(string cVsSklad_id, string ucetniRok, DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CallProcedure.Invoke(typeof(cVsInventuraSingl), "VratVolneCisloInventuryProSklad", new object[] {
                    cVsSklad_id, ucetniRok, sId})));
            }
            return new cVsInventuraSingl().VratVolneCisloInventuryProSklad(cVsSklad_id, ucetniRok, sId);
        }
    }
}
