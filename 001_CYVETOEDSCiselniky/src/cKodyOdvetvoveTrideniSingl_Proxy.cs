/*
 * Static forwarders to cKodyOdvetvoveTrideniSingl for UlozOdvetvoveTrideni and Copy. Each uses
 * CallProcedure.Invoke when AvTrace.OnlyOneProxy is set and a new instance otherwise.
 */
namespace CYVETO.EDS.Ciselniky
{
    using CYVETO.CYVETOFramework;
    using System.Data.SqlClient;

    public class cKodyOdvetvoveTrideniSingl_Proxy
    {
        public static string UlozOdvetvoveTrideni(cKodyOdvetvoveTrideni cKodyOdvetvoveTrideni, CYVETO.CYVETOFramework.DBString kod, CYVETO.CYVETOFramework.DBDateTime platnostOd, CYVETO.CYVETOFramework.DBDateTime platnostDo)
        {
            // The Invoke result is cast to string, and the four arguments go in the same order as
            // the target's parameters.
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CYVETO.CYVETOFramework.CallProcedure.Invoke(typeof(CYVETO.EDS.Ciselniky.cKodyOdvetvoveTrideniSingl), "UlozOdvetvoveTrideni", new object[] {
                    cKodyOdvetvoveTrideni,
                    kod,
                    platnostOd,
                    platnostDo})));
            }
            cKodyOdvetvoveTrideniSingl singl = new cKodyOdvetvoveTrideniSingl();
            return singl.UlozOdvetvoveTrideni(cKodyOdvetvoveTrideni, kod, platnostOd, platnostDo);
        }
        
        public static void Copy(CYVETO.CYVETOFramework.DBGuid sId, string typObjektu, string rokOld, string rokNew)
        {
            // Copy returns nothing, so the two paths are written as if/else instead of returning
            // early. The argument array keeps the order sId, typObjektu, rokOld, rokNew.
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CYVETO.CYVETOFramework.CallProcedure.Invoke(typeof(CYVETO.EDS.Ciselniky.cKodyOdvetvoveTrideniSingl), "Copy", new object[] {
                    sId,
                    typObjektu,
                    rokOld,
                    rokNew});
        }
            else
            {
                cKodyOdvetvoveTrideniSingl singl = new cKodyOdvetvoveTrideniSingl();
                singl.Copy(sId, typObjektu, rokOld, rokNew);
            }
    }
    }
}
