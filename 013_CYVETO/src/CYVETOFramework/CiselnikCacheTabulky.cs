using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Klientska cache nactenych tabulek ciselniku. Klicem je IDProCache ciselniku, SQL objekt,
    /// where a parametry procedury; ciselnik s jinym omezenim tak nedostane cizi data. Vraci se kopie,
    /// aby si ciselniky tabulku navzajem neprepisovaly. Maze se pri odhlaseni.
    /// </summary>
    public static class CiselnikCacheTabulky
    {
        private static readonly Dictionary<string, DataTable> cache = new Dictionary<string, DataTable>();
        private static readonly object zamek = new object();

        /// <summary>
        /// Tabulka z cache, nebo null, kdyz pro dany klic v cache nic neni.
        /// </summary>
        public static DataTable VratDataTableZCache(string idProCache, string sqlObjectName, string where, CYVETODataProviderParameters parametry)
        {
            string klic = vratKlic(idProCache, sqlObjectName, where, parametry);
            lock (zamek)
            {
                DataTable table;
                return cache.TryGetValue(klic, out table) ? table.Copy() : null;
            }
        }

        public static void UlozDataTableDoCache(string idProCache, string sqlObjectName, DataTable table, string where, CYVETODataProviderParameters parametry)
        {
            if (table == null)
                return;
            string klic = vratKlic(idProCache, sqlObjectName, where, parametry);
            lock (zamek)
            {
                cache[klic] = table.Copy();
            }
        }

        public static void SmazCache()
        {
            lock (zamek)
            {
                cache.Clear();
            }
        }

        private static string vratKlic(string idProCache, string sqlObjectName, string where, CYVETODataProviderParameters parametry)
        {
            StringBuilder klic = new StringBuilder();
            klic.Append(idProCache).Append('|').Append(sqlObjectName).Append('|').Append(where);
            if (parametry != null)
                foreach (KeyValuePair<string, object> parametr in parametry.OrderBy(p => p.Key))
                    klic.Append('|').Append(parametr.Key).Append('=').Append(parametr.Value);
            return klic.ToString();
        }
    }
}
