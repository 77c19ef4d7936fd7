using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Cteni datovych zdroju EDS (dsp_[objekt]_select) s parametry zadanymi jako dvojice nazev - hodnota.
    /// </summary>
    public static class IsDataComunication
    {
        /// <summary>
        /// Vsechny tabulky vysledku; parametry je pole [n, 2] (nazev, hodnota).
        /// </summary>
        public static DataSet GetDataSet(string sqlObjectName, DBGuid sessionId, string[,] parametry)
        {
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            if (parametry != null)
                for (int i = 0; i < parametry.GetLength(0); i++)
                    parms.Add(parametry[i, 0], parametry[i, 1]);
            return CYVETODataCommunication.GetDataSetFromDataStore(sqlObjectName, sessionId, null, null, parms);
        }

        /// <summary>
        /// Prvni tabulka vysledku pro podminku where.
        /// </summary>
        public static DataTable GetTable(string sqlObjectName, DBGuid sessionId, string where)
        {
            return cBaseDataCommunication.VratTabulkuZSQL(sqlObjectName, sessionId, where);
        }
    }
}
