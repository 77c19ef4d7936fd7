/*
 * Writes a list of performance tips to the database. Each tip is one dsp_cPerformanceTip_insert
 * request, with a fresh Guid as record id and the tip's description, duration in ms and time as
 * parameters.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sys.Framework
{
    /// <summary>
    /// Ulozeni tipu na zrychleni do databaze (tabulka cPerformanceTip).
    /// </summary>
    public class cPerformanceTipSingle_Proxy
    {
        /// <summary>
        /// The private constructor means the class is used only through its static method.
        /// </summary>
        private cPerformanceTipSingle_Proxy()
        {
        }

        public static void ZalogujPerformanceTipsDoDatabaze(DBGuid sessionId, List<cPerformanceTip> tipy)
        {
            // A null session or list writes nothing. An exception from one insert stops the loop,
            // so later tips are never attempted.
            if (sessionId.IsNull || tipy == null)
                return;
            foreach (cPerformanceTip tip in tipy)
            {
                CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
                parms["popis"] = tip.Popis;
                parms["dobaMs"] = tip.DobaMs;
                parms["cas"] = tip.Cas;
                CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cPerformanceTip_insert", sessionId, Guid.NewGuid().ToString(), null, parms);
            }
        }
    }
}
