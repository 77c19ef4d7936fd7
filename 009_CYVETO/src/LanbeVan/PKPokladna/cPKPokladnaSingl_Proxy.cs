/*
 * Forwards two cash-register operations to cPKPokladnaSingl, through CallProcedure by method name
 * when AvTrace.OnlyOneProxy is set, otherwise on a new local instance.
 */
namespace CYVETO.LanbeVan.PKPokladna
{
    using System.Data;
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cPKPokladnaSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cPKPokladnaSingl_Proxy
    {
        /// <summary>
        /// Takes the register id before the session id, unlike the other proxies, and the argument
        /// array keeps that order. The remote result is cast to DataTable.
        /// </summary>
        public static DataTable GetPoklInfo(string cPKPokladna_id, DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((DataTable)(CallProcedure.Invoke(typeof(cPKPokladnaSingl), "GetPoklInfo", new object[] {
                    cPKPokladna_id, sId})));
            }
            return new cPKPokladnaSingl().GetPoklInfo(cPKPokladna_id, sId);
        }

        /// <summary>
        /// Passes the whole cPKPokladna object rather than an id, so on the CallProcedure path the
        /// instance itself travels as the argument.
        /// </summary>
        public static void UdelejUzaverku(cPKPokladna pokladna)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(cPKPokladnaSingl), "UdelejUzaverku", new object[] {
                    pokladna});
                return;
            }
            new cPKPokladnaSingl().UdelejUzaverku(pokladna);
        }
    }
}
