using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Stav prenosu dat pro hlavni okno: prubeh posledniho prevodu (tabulka cPrevodStav, zapisuje ji prenos)
    /// a zamky prenosu (tabulka cSemafor).
    /// </summary>
    public class cPrevodBaseSingl_Proxy
    {
        private cPrevodBaseSingl_Proxy()
        {
        }

        /// <summary>
        /// Stav posledniho prevodu; kdyz zadny neprobehl, je hotovo bez chyby.
        /// </summary>
        public static TransporterStatus GetTransporterStatus()
        {
            TransporterStatus status = new TransporterStatus();
            status.Done = true;
            status.CPrevod_id = DBGuid.Null;
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cPrevodStav", Session.Current.ID,
                parms: new CYVETODataCommunication.CYVETODataProviderParameters("orderby", "cas desc"));
            if (dt.Rows.Count == 0)
                return status;

            DataRow dr = dt.Rows[0];
            status.Done = Convert.ToBoolean(dr["dokonceno"]);
            status.CPrevod_id = dr["cPrevod_id"] == DBNull.Value ? DBGuid.Null : (DBGuid)(Guid)dr["cPrevod_id"];
            status.CurrentActionText = dr["akce"].ToString();
            status.CurrentPosition = dr["pozice"] == DBNull.Value ? 0 : Convert.ToInt32(dr["pozice"]);
            status.MaxCountItems = dr["pocet"] == DBNull.Value ? 0 : Convert.ToInt32(dr["pocet"]);
            if (dr["chyba"] != DBNull.Value && dr["chyba"].ToString() != "")
                status.Error = new Exception(dr["chyba"].ToString());
            return status;
        }

        /// <summary>
        /// Stav zamku prenosu cislo semafor; nezalozeny zamek je odemceny.
        /// </summary>
        public static SemaforResult ZjistiZamek(int semafor)
        {
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cSemafor", Session.Current.ID, semafor.ToString());
            if (dt.Rows.Count == 0 || !Convert.ToBoolean(dt.Rows[0]["zamceno"]))
                return new SemaforResult(SemaforState.Odemceno, null);
            return new SemaforResult(SemaforState.Zamceno, dt.Rows[0]["poznamka"].ToString());
        }
    }
}
