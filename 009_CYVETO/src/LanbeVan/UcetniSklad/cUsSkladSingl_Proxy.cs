/*
 * Forwards VratTableKaretKeSkladu to cUsSkladSingl. With OnlyOneProxy set, it goes through
 * CallProcedure.Invoke by method name and casts the result to DataTable; otherwise it calls a new
 * local cUsSkladSingl directly with the same three arguments.
 */
namespace CYVETO.LanbeVan.UcetniSklad
{
    using System.Data;
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cUsSkladSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cUsSkladSingl_Proxy
    {
        public static DataTable VratTableKaretKeSkladu(string cUsSklad_id, bool jenNenulove, DBGuid sId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((DataTable)(CallProcedure.Invoke(typeof(cUsSkladSingl), "VratTableKaretKeSkladu", new object[] {
                    cUsSklad_id, jenNenulove, sId})));
            }
            return new cUsSkladSingl().VratTableKaretKeSkladu(cUsSklad_id, jenNenulove, sId);
        }
    }
}
