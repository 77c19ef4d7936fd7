/*
 * Forwards two VsBusEnvironmentSingl methods: a bool query for a cVsSklad id and a parameterless
 * cache clear. Each goes through CallProcedure.Invoke by name when OnlyOneProxy is set, or
 * otherwise runs on a new local instance.
 */
namespace CYVETO.LanbeVan.VystrojniSklad
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola VsBusEnvironmentSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class VsBusEnvironmentSingl_Proxy
    {
        public static bool UkladatZbytkoveMeziSkladZamObjednavky(string cVsSklad_id, DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((bool)(CallProcedure.Invoke(typeof(VsBusEnvironmentSingl), "UkladatZbytkoveMeziSkladZamObjednavky", new object[] {
                    cVsSklad_id, sId})));
            }
            return new VsBusEnvironmentSingl().UkladatZbytkoveMeziSkladZamObjednavky(cVsSklad_id, sId);
        }

        public static void ClearCacheUkladatZbytkoveMeziSkladZamObjednavky()
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // An empty argument array is passed because the target takes no parameters. The
                // compiler does not check the method name string, so it must match the target
                // exactly.
                CallProcedure.Invoke(typeof(VsBusEnvironmentSingl), "ClearCacheUkladatZbytkoveMeziSkladZamObjednavky", new object[0]);
                return;
            }
            new VsBusEnvironmentSingl().ClearCacheUkladatZbytkoveMeziSkladZamObjednavky();
        }
    }
}
