/*
 * Forwards each period query to cPoObdobiSingl, unchanged. When AvTrace.OnlyOneProxy is set it
 * goes through CallProcedure.Invoke; otherwise a fresh instance is called directly.
 */
namespace CYVETO.LanbeVan.Pokladna
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cPoObdobiSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cPoObdobiSingl_Proxy
    {
        public static bool JeZalozenoObdobi(DBGuid sId, string cPokladna_id, bool hlasit)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The target method is named by a string here, so renaming it is not caught at
                // compile time. The unboxing cast throws if Invoke returns null.
                return ((bool)(CallProcedure.Invoke(typeof(cPoObdobiSingl), "JeZalozenoObdobi", new object[] {
                    sId, cPokladna_id, hlasit})));
            }
            return new cPoObdobiSingl().JeZalozenoObdobi(sId, cPokladna_id, hlasit);
        }

        public static cPoObdobi SoucasneObdobi(DBGuid sId, string cPokladna_id)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((cPoObdobi)(CallProcedure.Invoke(typeof(cPoObdobiSingl), "SoucasneObdobi", new object[] {
                    sId, cPokladna_id})));
            }
            return new cPoObdobiSingl().SoucasneObdobi(sId, cPokladna_id);
        }
    }
}
