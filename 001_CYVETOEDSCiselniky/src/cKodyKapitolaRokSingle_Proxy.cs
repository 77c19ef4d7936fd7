/*
 * Static forwarders for PosunRokKapitoly and PosunRokDatabaze on cKodyKapitolaRokSingle, each
 * returning a string.
 */
namespace CYVETO.EDS.Ciselniky
{
    using CYVETO.CYVETOFramework;
    using System.Data.SqlClient;

    public class cKodyKapitolaRokSingle_Proxy
    {
        public static string PosunRokKapitoly(cKodyKapitolaRok kr)
        {
            // With AvTrace.OnlyOneProxy set, the call goes through CallProcedure.Invoke by method
            // name and the result is cast to string; otherwise a new instance runs it directly.
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CYVETO.CYVETOFramework.CallProcedure.Invoke(typeof(CYVETO.EDS.Ciselniky.cKodyKapitolaRokSingle), "PosunRokKapitoly", new object[] {
                    kr})));
            }
            cKodyKapitolaRokSingle singl = new cKodyKapitolaRokSingle();
            return singl.PosunRokKapitoly(kr);
        }
        
        public static string PosunRokDatabaze(CYVETO.CYVETOFramework.DBGuid SessionId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CYVETO.CYVETOFramework.CallProcedure.Invoke(typeof(CYVETO.EDS.Ciselniky.cKodyKapitolaRokSingle), "PosunRokDatabaze", new object[] {
                    SessionId})));
            }
            cKodyKapitolaRokSingle singl = new cKodyKapitolaRokSingle();
            return singl.PosunRokDatabaze(SessionId);
        }
    }
}
