using System.Data;
using CYVETO.CYVETOFramework;

namespace JalleLia.ss_GC
{
    /// <summary>
    /// Pristup k tabulce vazeb projekt - modul (SQL objekt cProjektModul).
    /// </summary>
    public static class cProjektModul
    {
        /// <summary>
        /// Radky cProjektModul vyhovujici where (dsp_cProjektModul_select).
        /// </summary>
        public static DataTable GetDataTable(DBGuid sessionId, string where)
        {
            return CYVETODataCommunication.GetDataTableFromDataStore("cProjektModul", sessionId, where, new CYVETODataCommunication.CYVETODataProviderParameters());
        }
    }
}
