/*
 * Adds and removes links between one purpose code and row codes from two DataTables inside a
 * single transaction. Inserted rows become new, unsaved link objects. Deleted rows are loaded as
 * existing links before the transaction opens. Inside the transaction all new links are saved
 * first and the loaded ones deleted afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.Server)]
    class cKodyUcelovyZnakKodyRadkuSingl : cBaseForSingl
    {
        public cKodyUcelovyZnakKodyRadkuSingl()
            :base()
        {
        }

        [MethodSingl]
        public void UlozKodyRadkuG2G(string _ucelovyZnak_id, DataTable inserted, DataTable deleted, DBGuid _sId)
        {
            List<cKodyUcelovyZnakKodyRadku> listInsert = new List<cKodyUcelovyZnakKodyRadku>();
            List<cKodyUcelovyZnakKodyRadku> listDelete = new List<cKodyUcelovyZnakKodyRadku>();
            cKodyUcelovyZnakKodyRadku kodyRadkuUcelovyZnak;
            string KodyRadkuUcelovyZnak_id;

            if (inserted != null)
            {
                // Each inserted row's id is a row-code ID and is paired with the purpose code from
                // the parameter, giving one new link per row.
                foreach (DataRow row in inserted.Rows)
                {
                    kodyRadkuUcelovyZnak = new cKodyUcelovyZnakKodyRadku(_sId);
                    kodyRadkuUcelovyZnak.EKodyUcelovyZnak_ID = _ucelovyZnak_id;
                    kodyRadkuUcelovyZnak.EKodyRadku_ID = (row["id"].ToString());
                    listInsert.Add(kodyRadkuUcelovyZnak);
                }
            }

            if (deleted != null)
            {
                foreach (DataRow row in deleted.Rows)
                {
                    // Deleted rows carry the ID of the link record itself in
                    // eKodyUcelovyZnakKodyRadku_ID, which is loaded so ServerDelete receives it.
                    KodyRadkuUcelovyZnak_id = row["eKodyUcelovyZnakKodyRadku_ID"].ToString();

                    kodyRadkuUcelovyZnak = new cKodyUcelovyZnakKodyRadku(_sId);
                    kodyRadkuUcelovyZnak.ServerLoad(KodyRadkuUcelovyZnak_id);

                    listDelete.Add(kodyRadkuUcelovyZnak);
                }
            }

            // This separate instance only controls the transaction; it is never saved.
            kodyRadkuUcelovyZnak = new cKodyUcelovyZnakKodyRadku(_sId);

            try
            {
                kodyRadkuUcelovyZnak.BeginTransaction();

                foreach (var item in listInsert)
                {
                    item.ServerSave();
                }

                // Deletions follow all saves, and any exception aborts the remaining work.
                foreach (var item in listDelete)
                {
                    item.ServerDelete(item.ID);
                }

                kodyRadkuUcelovyZnak.CommitTransaction();
            }
            catch (Exception)
            {
                // The rollback runs before the exception is rethrown unchanged.
                kodyRadkuUcelovyZnak.RollbackTransaction();
                throw;
            }


        }
    }
}
