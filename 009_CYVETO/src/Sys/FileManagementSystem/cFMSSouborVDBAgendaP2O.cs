using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sys.FileManagementSystem
{
    /// <summary>
    /// Radek seznamu priloh (pohled cFMSSouborVDBAgenda) jako objekt: bez obsahu souboru.
    /// </summary>
    [Serializable]
    public class cFMSSouborVDBAgendaP2O
    {
        public DBString NazevSouboru { get; set; }

        /// <summary>
        /// Prilohy vyhovujici podmince where (napr. " CObjectID = '...' ").
        /// </summary>
        public static List<cFMSSouborVDBAgendaP2O> GetListFromDBStore(DBGuid sId, CYVETODataCommunication.CYVETODataProviderParameters parms, string where)
        {
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cFMSSouborVDBAgenda", sId, where, parms);
            List<cFMSSouborVDBAgendaP2O> seznam = new List<cFMSSouborVDBAgendaP2O>();
            foreach (DataRow dr in dt.Rows)
                seznam.Add(new cFMSSouborVDBAgendaP2O() { NazevSouboru = dr["nazevSouboru"].ToString() });
            return seznam;
        }
    }
}
