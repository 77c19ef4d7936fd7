/*
 * Changes which stredisko records are linked to one financial place. For each id in the detach
 * list, it finds the link record by filtering on both ids, loads it and hard-deletes it. Then it
 * creates and saves a new link for each id in the attach list. Each record is saved or deleted in
 * its own call; this method opens no transaction.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.Full)]
    public class cKodyFinancniMistoStrediskoSingl : cBaseForSingl
    {
        public cKodyFinancniMistoStrediskoSingl()
        {
        }

        [MethodSinglAttribute]
        public void PripojStrediskaKFinancnimuMistu(DBGuid sessionID, DBGuid cRSPKodyFinancniMisto_id, List<string> strediskaKPripojeni, List<string> strediskaKOdpojeni)
        {
            string cStredisko_id;
            foreach (string item in strediskaKOdpojeni)
            {
                cStredisko_id = item;
                // Single quotes in the stredisko id are doubled so the id stays inside its SQL
                // literal, and null is treated as an empty string.
                var filtr = string.Format(" HL.[cRSPKodyFinancniMisto_id] = '{0}' AND HL.[cStredisko_id] = '{1}' ", cRSPKodyFinancniMisto_id.ToString(), (cStredisko_id ?? string.Empty).Replace("'", "''"));
                var table = cBaseDataCommunication.VratTabulkuZSQL("_eKodyFinancniMistoStredisko", sessionID, filtr);
                // If no link matches, Rows[0] throws; if several match, only the first is deleted.
                var id = table.Rows[0]["id"].ToString();
                var fms = new cKodyFinancniMistoStredisko(sessionID);
                fms.ServerLoad(id);
                fms.ServerHardDelete();
            }
            // Both lists must be non-null, because foreach over a null list throws
            // NullReferenceException.
            foreach (string item in strediskaKPripojeni)
            {
                cStredisko_id = item;
                cKodyFinancniMistoStredisko fms = new cKodyFinancniMistoStredisko(sessionID);
                fms.CStredisko_id = (DBGuid)cStredisko_id;
                fms.CRSPKodyFinancniMisto_id = cRSPKodyFinancniMisto_id;
                fms.ServerSave();
            }
        }
    }
}
