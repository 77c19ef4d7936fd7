/*
 * Static forwarder for UlozDruhoveTrideni: with AvTrace.OnlyOneProxy set it calls
 * cKodyDruhoveTrideniSingl through CallProcedure.Invoke, passing the record, kod, platnostOd and
 * platnostDo in that order, and casts the result to string. Otherwise a new instance runs it
 * directly.
 */
namespace CYVETO.EDS.Ciselniky
{
    using CYVETO.CYVETOFramework;
    using System.Data.SqlClient;

    public class cKodyDruhoveTrideniSingl_Proxy
    {
        public static string UlozDruhoveTrideni(cKodyDruhoveTrideni cKodyDruhoveTrideni, CYVETO.CYVETOFramework.DBString kod, CYVETO.CYVETOFramework.DBDateTime platnostOd, CYVETO.CYVETOFramework.DBDateTime platnostDo)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CYVETO.CYVETOFramework.CallProcedure.Invoke(typeof(CYVETO.EDS.Ciselniky.cKodyDruhoveTrideniSingl), "UlozDruhoveTrideni", new object[] {
                    cKodyDruhoveTrideni,
                    kod,
                    platnostOd,
                    platnostDo})));
            }
            cKodyDruhoveTrideniSingl singl = new cKodyDruhoveTrideniSingl();
            return singl.UlozDruhoveTrideni(cKodyDruhoveTrideni, kod, platnostOd, platnostDo);
        }
    }
}
