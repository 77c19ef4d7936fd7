using System;
using CYVETO.LanbeVan.Servis;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Pomocne metody pripravy sestavy.
    /// </summary>
    public static class cPrepareReportObject
    {
        /// <summary>
        /// Zahaji logovani cinnosti uzivatele pri tisku sestavy (detail: procedura dat sestavy).
        /// </summary>
        public static cUserActivity InitUserActivityLog(DefiniceSestavy definiceSestavy, string objekt, string akce)
        {
            string detail = definiceSestavy.IDProc == null || definiceSestavy.IDProc.IsNull ? definiceSestavy.Titulek : definiceSestavy.IDProc.ToString();
            return cUserActivity.ZahajitLogovani(definiceSestavy.SessionId, objekt, akce, "Sestava", detail);
        }
    }
}
