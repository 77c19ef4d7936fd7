/*
 * Forwards two checks on a SIP package to cERMSSIPSingl, either through CallProcedure when
 * AvTrace.OnlyOneProxy is set, or on a new local instance otherwise.
 */
namespace CYVETO.LanbeVan.ERMSSpravaElektronickychDokumentu
{
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cERMSSIPSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cERMSSIPSingl_Proxy
    {
        /// <summary>
        /// The method is named by string, so renaming the cERMSSIPSingl method breaks only the
        /// CallProcedure path; the boxed result is cast back to bool.
        /// </summary>
        public static bool MoznoZkontrolovatPripojeneDokumenty(string cERMSSIP_id, DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((bool)(CallProcedure.Invoke(typeof(cERMSSIPSingl), "MoznoZkontrolovatPripojeneDokumenty", new object[] {
                    cERMSSIP_id, sId})));
            }
            return new cERMSSIPSingl().MoznoZkontrolovatPripojeneDokumenty(cERMSSIP_id, sId);
        }

        public static void ZkontrolovatPripojeneDokumenty(string cERMSSIP_id, string sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(cERMSSIPSingl), "ZkontrolovatPripojeneDokumenty", new object[] {
                    cERMSSIP_id, sId});
                return;
            }
            new cERMSSIPSingl().ZkontrolovatPripojeneDokumenty(cERMSSIP_id, sId);
        }
    }
}
