/*
 * Reads from the object's history store the highest change sequence number recorded for it,
 * returning 0 when there is nothing to read.
 */
using System;
using System.Data;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.CYVETOFramework
{
    public static class SmallHistoricObjectUtils
    {
        /// <summary>
        /// Nejvyssi poradove cislo zmeny objektu v jeho historii (0, kdyz historie neni): dotaz
        /// dsp_[SQLObjectNameOfHistory]_select s parametrem vratMaxPoradoveCisloZmeny.
        /// </summary>
        public static int GetPosledniZmena(SmallHistoricObject obj)
        {
            // An object without an ID has no history to query.
            if (string.IsNullOrEmpty(obj.ID))
                return 0;
            CYVETODataProviderParameters parms = new CYVETODataProviderParameters();
            parms["vratMaxPoradoveCisloZmeny"] = true;
            DataTable dt = GetDataTableFromDataStoreVS2010(obj.SQLObjectNameOfHistory, obj.SessionId, obj.ID, null, parms);
            // No row, no column or a database null all mean there is no history yet, so the result
            // is 0.
            if (dt.Rows.Count == 0 || dt.Columns.Count == 0 || dt.Rows[0][0] == DBNull.Value)
                return 0;
            return Convert.ToInt32(dt.Rows[0][0]);
        }
    }
}
