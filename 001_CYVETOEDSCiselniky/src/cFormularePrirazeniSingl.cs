/*
 * Saves one batch of changes to the links between a form assignment and row codes. Each row of the
 * inserted table becomes a new unsaved link that points at the given assignment. Each row of the
 * deleted table names an existing link, which is loaded. All inserts are then saved and all
 * deletes carried out inside one transaction, opened on a separate instance. On any failure the
 * transaction is rolled back and the exception is rethrown.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.Full)]
    class cFormularePrirazeniSingl : cBaseForSingl
    {
        public cFormularePrirazeniSingl()
        {
        }


        /// <summary>
        /// Ulozi prirazeni kodu radku k formulari
        /// </summary>
        /// <param name="_kodKodFormulare_id">id prirazeni formulare</param>
        /// <param name="inserted">pridane kody radku</param>
        /// <param name="deleted">odebrana prirazeni kodu radku</param>
        /// <param name="_sId">session id</param>
        [MethodSinglAttribute]
        public void UlozKodyRadkuG2G(string _kodKodFormulare_id, DataTable inserted, DataTable deleted, DBGuid _sId)
        {
            // Every object is built before the transaction starts, so if ServerLoad fails for a
            // deleted row, the method throws before anything is written.
            var inserts = new List<cFormularePrirazeniEKodyRadku>();
            var deletes = new List<cFormularePrirazeniEKodyRadku>();
            cFormularePrirazeniEKodyRadku kodyRadkuFormulare;
            string guid;

            if (inserted != null)
            {
                foreach (DataRow row in inserted.Rows)
                {
                    kodyRadkuFormulare = new cFormularePrirazeniEKodyRadku(_sId);
                    kodyRadkuFormulare.EFormularePrirazeni_id = _kodKodFormulare_id;
                    // The inserted table must have an "id" column that holds the row code id.
                    kodyRadkuFormulare.EKodyRadku_id = row["id"].ToString();
                    inserts.Add(kodyRadkuFormulare);
                }
            }
            if (deleted != null)
            {
                foreach (DataRow row in deleted.Rows)
                {
                    // The deleted table holds link ids in the column
                    // "eFormularePrirazeniEKodyRadku_id", not row code ids.
                    guid = row["eFormularePrirazeniEKodyRadku_id"].ToString();
                    kodyRadkuFormulare = new cFormularePrirazeniEKodyRadku(_sId);
                    kodyRadkuFormulare.ServerLoad(guid);
                    deletes.Add(kodyRadkuFormulare);
                }
            }


            // This fresh instance is never saved; it only begins, commits or rolls back the
            // transaction.
            kodyRadkuFormulare = new cFormularePrirazeniEKodyRadku(_sId);
            try
            {
                kodyRadkuFormulare.BeginTransaction();
                // Inserts are saved before deletes run; if both tables are null, an empty
                // transaction is committed.
                foreach (cFormularePrirazeniEKodyRadku item in inserts)
                {
                    item.ServerSave();
                }
                foreach (cFormularePrirazeniEKodyRadku item in deletes)
                {
                    item.ServerDelete(item.ID);
                }

                kodyRadkuFormulare.CommitTransaction();
            }
            catch (Exception)
            {
                kodyRadkuFormulare.RollbackTransaction();
                throw;
            }
        }

    }
}
