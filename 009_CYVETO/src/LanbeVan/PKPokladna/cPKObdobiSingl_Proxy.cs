/*
 * Returns the current period of register cPKPokladna_id, through CallProcedure when
 * AvTrace.OnlyOneProxy is set, otherwise from a new local cPKObdobiSingl.
 */
namespace CYVETO.LanbeVan.PKPokladna
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cPKObdobiSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cPKObdobiSingl_Proxy
    {
        public static cPKObdobi SoucasneObdobi(DBGuid sId, string cPKPokladna_id)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The untyped result is cast: a null passes through, and a result of another type
                // throws InvalidCastException.
                return ((cPKObdobi)(CallProcedure.Invoke(typeof(cPKObdobiSingl), "SoucasneObdobi", new object[] {
                    sId, cPKPokladna_id})));
            }
            return new cPKObdobiSingl().SoucasneObdobi(sId, cPKPokladna_id);
        }
    }
}
