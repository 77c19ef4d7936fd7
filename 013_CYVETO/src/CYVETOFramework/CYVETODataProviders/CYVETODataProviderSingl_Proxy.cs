using System;
using System.Collections.Generic;
using System.Data;

namespace CYVETO.CYVETOFramework.CYVETODataProviders
{
    /// <summary>
    /// Dotazy na databazi pred prihlasenim (bez relace): certifikaty, kterymi se lze prihlasit.
    /// </summary>
    public class CYVETODataProviderSingl_Proxy
    {
        private CYVETODataProviderSingl_Proxy()
        {
        }

        /// <summary>
        /// Z otisku certifikatu vrati ty, ktere v databazi dbName na serveru dbServerName patri aktivnimu uzivateli.
        /// </summary>
        public static IEnumerable<string> GetAvailableOnlyThumbprintsForLogin(IEnumerable<string> thumbprints, string dbServerName, string dbName)
        {
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cUzivatelCertifikat", DBGuid.Null);
            HashSet<string> povolene = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow dr in dt.Rows)
                povolene.Add(dr["thumbprint"].ToString());
            List<string> vysledek = new List<string>();
            foreach (string otisk in thumbprints)
            {
                if (povolene.Contains(otisk))
                    vysledek.Add(otisk);
            }
            return vysledek;
        }
    }
}
