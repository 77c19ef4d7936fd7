/*
 * Static forwarder for MaParagrafy on cKodOdvetvoveTrideniSingl: with AvTrace.OnlyOneProxy set it
 * goes through CallProcedure.Invoke and casts the result to bool, otherwise a new instance answers
 * directly.
 */
namespace CYVETO.EDS.Ciselniky
{
    using CYVETO.CYVETOFramework;
    using System.Data.SqlClient;

    public class cKodOdvetvoveTrideniSingl_Proxy
    {
        public static bool MaParagrafy(string guid, cKodOdvetvoveTrideni bus)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((bool)(CYVETO.CYVETOFramework.CallProcedure.Invoke(typeof(CYVETO.EDS.Ciselniky.cKodOdvetvoveTrideniSingl), "MaParagrafy", new object[] {
                    guid,
                    bus})));
            }
            cKodOdvetvoveTrideniSingl singl = new cKodOdvetvoveTrideniSingl();
            return singl.MaParagrafy(guid, bus);
        }
    }
}
