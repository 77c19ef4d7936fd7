/*
 * Static entry points that forward PriradBankyKIsprofinu and VyradBankyZIsprofinu to
 * cBankaISPROFINSingl. When AvTrace.OnlyOneProxy is set they go through CallProcedure.Invoke;
 * otherwise they call a new instance directly.
 */
namespace CYVETO.EDS.Ciselniky
{
    using CYVETO.CYVETOFramework;
    using System.Data.SqlClient;

    public class cBankaISPROFINSingl_Proxy
    {
        public static void PriradBankyKIsprofinu(string[] bids, CYVETO.CYVETOFramework.DBGuid sId)
        {
            // With the flag set, the target is named by a string and given an argument array, so
            // the string and the order bids, sId must keep matching the target method.
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CYVETO.CYVETOFramework.CallProcedure.Invoke(typeof(CYVETO.EDS.Ciselniky.cBankaISPROFINSingl), "PriradBankyKIsprofinu", new object[] {
                    bids,
                    sId});
        }
            else
            {
                cBankaISPROFINSingl singl = new cBankaISPROFINSingl();
                singl.PriradBankyKIsprofinu(bids, sId);
            }
    }
        
        public static void VyradBankyZIsprofinu(string[] bids, CYVETO.CYVETOFramework.DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CYVETO.CYVETOFramework.CallProcedure.Invoke(typeof(CYVETO.EDS.Ciselniky.cBankaISPROFINSingl), "VyradBankyZIsprofinu", new object[] {
                    bids,
                    sId});
        }
            else
            {
                cBankaISPROFINSingl singl = new cBankaISPROFINSingl();
                singl.VyradBankyZIsprofinu(bids, sId);
            }
    }
    }
}
