/*
 * Saves one batch of changes to the druhove trideni codes assigned to a row code. Each inserted
 * row becomes a new link object that carries the row code id and that row's id. Each deleted row
 * names an existing link, which is loaded. The links are then saved and deleted inside one
 * transaction opened on a separate instance, which is rolled back with the exception rethrown on
 * failure.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using System.Data;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Prirazeni druhoveho trideni ke kodum radku
    /// </summary>
    [ServerSide(ServerMode.Full)]
    class cKodyRadkuKodyDruhoveTrideniSingl : cBaseForSingl
    {
        public cKodyRadkuKodyDruhoveTrideniSingl()
        {
        }

        [MethodSinglAttribute]
        public void UlozRPDG2G(string _kodRadku_id, DataTable inserted, DataTable deleted, DBGuid _sId)
        {
            var inserts = new List<cKodyRadkuKodyDruhoveTrideni>();
            var deletes = new List<cKodyRadkuKodyDruhoveTrideni>();
            cKodyRadkuKodyDruhoveTrideni druhoveTrideniKodyRadku;
            string guid;
            if (inserted != null)
            {
                foreach (DataRow row in inserted.Rows)
                {
                    druhoveTrideniKodyRadku = new cKodyRadkuKodyDruhoveTrideni(_sId);
                    druhoveTrideniKodyRadku.EKodyRadku_id = (DBGuid)_kodRadku_id;
                    // Both ids are cast from text to DBGuid; the inserted table must have an "id"
                    // column.
                    druhoveTrideniKodyRadku.EKodyDruhoveTrideni_id = (DBGuid)row["id"].ToString();
                    inserts.Add(druhoveTrideniKodyRadku);
                }
            }
            if (deleted != null)
            {
                foreach (DataRow row in deleted.Rows)
                {
                    // The deleted table carries link ids in "eKodyRadkuKodyDruhoveTrideni_id".
                    guid = row["eKodyRadkuKodyDruhoveTrideni_id"].ToString();
                    druhoveTrideniKodyRadku = new cKodyRadkuKodyDruhoveTrideni(_sId);
                    druhoveTrideniKodyRadku.ServerLoad(guid);
                    deletes.Add(druhoveTrideniKodyRadku);
                }
            }

            // This extra instance only owns the transaction and is never saved.
            druhoveTrideniKodyRadku = new cKodyRadkuKodyDruhoveTrideni(_sId);
            try
            {
                druhoveTrideniKodyRadku.BeginTransaction();
                // Inserts are saved before deletes run; if both tables are null, an empty
                // transaction is committed.
                foreach (cKodyRadkuKodyDruhoveTrideni item in inserts)
                {
                    item.ServerSave();
                }
                foreach (cKodyRadkuKodyDruhoveTrideni item in deletes)
                {
                    item.ServerDelete(item.ID);
                }

                druhoveTrideniKodyRadku.CommitTransaction();
            }
            catch (Exception)
            {
                druhoveTrideniKodyRadku.RollbackTransaction();
                throw;
            }
        }
    }
}
