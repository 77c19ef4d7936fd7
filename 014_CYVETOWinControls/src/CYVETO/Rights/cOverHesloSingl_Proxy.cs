using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.Rights
{
    /// <summary>
    /// Opetovne overeni hesla prihlaseneho uzivatele (pred zmenou hesla nebo citlivou akci).
    /// </summary>
    public class cOverHesloSingl_Proxy
    {
        private cOverHesloSingl_Proxy()
        {
        }

        /// <summary>
        /// Zda login a heslo (oboji zasifrovane Cipher, heslo jako Password.Hash) patri uzivateli cUzivatel_id.
        /// </summary>
        public static bool Zkontroluj(string login, string heslo, string cUzivatel_id, DBGuid sessionId)
        {
            Cipher cipher = new Cipher();
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cUzivatel", sessionId, cUzivatel_id);
            if (dt.Rows.Count != 1)
                return false;
            DataRow dr = dt.Rows[0];
            return string.Equals(dr["login"].ToString(), cipher.Decrypt(login), StringComparison.OrdinalIgnoreCase)
                && dr["heslo"] != DBNull.Value && dr["heslo"].ToString() == cipher.Decrypt(heslo);
        }
    }
}
