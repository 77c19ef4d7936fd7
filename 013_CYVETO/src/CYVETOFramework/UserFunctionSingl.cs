using System;
using System.Collections;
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

        /// <summary>
        /// Hodnoty parametru skupiny (cParametry v modulu skupina) pro klice predane v parametry;
        /// chybejici parametr ma hodnotu "".
        /// </summary>
        [MethodSingl]
        public Hashtable LoadParameters(Hashtable parametry, DBGuid sessionId, string skupina)
        {
            Hashtable hodnoty = new Hashtable();
            foreach (object klic in parametry.Keys)
                hodnoty[klic] = cParametry.DejHodnotu(klic.ToString(), sessionId, skupina);
            return hodnoty;
        }

        /// <summary>
        /// Ulozi vsechny parametry tabulky do skupiny (cParametry v modulu skupina); chybejici zalozi.
        /// </summary>
        [MethodSingl]
        public void SaveParameters(Hashtable parametry, DBGuid sessionId, string skupina)
        {
            foreach (DictionaryEntry parametr in parametry)
                cParametry.UlozHodnotu(parametr.Key.ToString(), sessionId, parametr.Value == null ? null : parametr.Value.ToString(), skupina);
        }
    }
}
