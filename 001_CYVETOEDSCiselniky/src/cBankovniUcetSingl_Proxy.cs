/*
 * Static forwarder for UlozBankovniUcet: with AvTrace.OnlyOneProxy set it calls cBankovniUcetSingl
 * through CallProcedure.Invoke and casts the result to string, otherwise a new instance runs it
 * directly.
 */
namespace CYVETO.EDS.Ciselniky
{
    using CYVETO.CYVETOFramework;
    using System.Data.SqlClient;

    public class cBankovniUcetSingl_Proxy
    {
        public static string UlozBankovniUcet(cBankovniUcet cBankovniUcet, CYVETO.CYVETOFramework.DBBool hlavniUcet)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CYVETO.CYVETOFramework.CallProcedure.Invoke(typeof(CYVETO.EDS.Ciselniky.cBankovniUcetSingl), "UlozBankovniUcet", new object[] {
                    cBankovniUcet,
                    hlavniUcet})));
            }
            cBankovniUcetSingl singl = new cBankovniUcetSingl();
            return singl.UlozBankovniUcet(cBankovniUcet, hlavniUcet);
        }
    }
}
