using System;
using System.Data;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Serverova cast pomocnych funkci uzivatele (UserFunctionSingl_Proxy).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class UserFunctionSingl : cBaseForSingl
    {
        /// <summary>
        /// Rok ucetniho roku s danym id (cUcetniRok.rok); 0, kdyz takovy ucetni rok neni.
        /// </summary>
        [MethodSingl]
        public int GetYearFromUcetniRok(DBGuid cUcetniRok_id, DBGuid sessionId)
        {
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cUcetniRok", sessionId, cUcetniRok_id.ToString());
            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0]["rok"] == DBNull.Value)
                return 0;
            return Convert.ToInt32(dt.Rows[0]["rok"]);
        }
    }
}
