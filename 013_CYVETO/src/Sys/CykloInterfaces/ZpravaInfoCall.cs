/*
 * Reads the cUpozorneniNove data-store rows for the current session. Each row's text is shown in
 * the info window, and that row is then updated through dsp_cUpozorneni_update with precteno set
 * to true.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;

namespace CYVETO.Sys.CykloInterfaces
{
    /// <summary>
    /// Informacni zpravy pro prihlaseneho uzivatele: nova (neprectena) upozorneni z tabulky cUpozorneni
    /// zobrazi informacnim oknem a oznaci jako prectena.
    /// </summary>
    public static class ZpravaInfoCall
    {
        public static void NoveZpravy()
        {
            DBGuid sessionId = Session.Current.ID;
            // Without a session there is nothing to load, so the method returns before any data
            // access.
            if (sessionId.IsNull)
                return;
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cUpozorneniNove", sessionId);
            foreach (DataRow dr in dt.Rows)
            {
                string text = dr["text"].ToString();
                // Longer text is cut for the short form: 100 characters become the first 80 plus
                // "...", while 80 or fewer pass as they are. The full text always goes as the
                // second argument.
                CYVETOAplication.InfoWindow.UserInfo(text.Length > 80 ? text.Substring(0, 80) + "..." : text, text, sessionId);
                // The row is marked read only after its message is shown. If showing throws, that
                // row stays unread and the loop stops.
                CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cUpozorneni_update", sessionId, dr["id"].ToString(), null,
                    new CYVETODataCommunication.CYVETODataProviderParameters("precteno", true));
            }
        }
    }
}
