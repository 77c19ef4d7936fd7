/*
 * Applies a batch of added and removed links between one purpose code and legal forms in a single
 * transaction. New link objects are built from the inserted table. Existing links named in the
 * deleted table are loaded before the transaction starts. Then all inserts are saved and all
 * deletions run between begin and commit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.Server)]
    class cKodyUcelovyZnakKodyPravniFormaSingl : cBaseForSingl
    {
        public cKodyUcelovyZnakKodyPravniFormaSingl()
            : base()
        {
        }

        [MethodSingl]
        public void UlozPravniFormuG2G(string _ucelovyZnak_id, DataTable inserted, DataTable deleted, DBGuid _sId)
        {
            List<cKodyUcelovyZnakKodyPravniForma> listInsert = new List<cKodyUcelovyZnakKodyPravniForma>();
            List<cKodyUcelovyZnakKodyPravniForma> listDelete = new List<cKodyUcelovyZnakKodyPravniForma>();
            cKodyUcelovyZnakKodyPravniForma pravniFormaUcelovyZnak;
            string pravniFormaUcelovyZnak_id;

            if (inserted != null)
            {
                // Each inserted row's id is a legal form ID, while the purpose code comes from the
                // parameter, so every new link gets the same _ucelovyZnak_id.
                foreach (DataRow row in inserted.Rows)
                {
                    pravniFormaUcelovyZnak = new cKodyUcelovyZnakKodyPravniForma(_sId);
                    pravniFormaUcelovyZnak.Isp_eKodyUcelovyZnak_ID = _ucelovyZnak_id;
                    pravniFormaUcelovyZnak.Isp_eKodyPravniForma_ID = (row["id"].ToString());
                    listInsert.Add(pravniFormaUcelovyZnak);
                }
            }

            if (deleted != null)
            {
                foreach (DataRow row in deleted.Rows)
                {
                    // Deleted rows name the link record by its own ID column, not the legal form;
                    // the link is loaded so that ServerDelete can be given its ID.
                    pravniFormaUcelovyZnak_id = row["isp_eKodyUcelovyZnakKodyPravniForma_ID"].ToString();

                    pravniFormaUcelovyZnak = new cKodyUcelovyZnakKodyPravniForma(_sId);
                    pravniFormaUcelovyZnak.ServerLoad(pravniFormaUcelovyZnak_id);

                    listDelete.Add(pravniFormaUcelovyZnak);
                }
            }

            // This fresh instance is used only to begin, commit or roll back the transaction.
            pravniFormaUcelovyZnak = new cKodyUcelovyZnakKodyPravniForma(_sId);

            try
            {
                pravniFormaUcelovyZnak.BeginTransaction();

                foreach (var item in listInsert)
                {
                    item.ServerSave();
                }

                // Deletions run after all inserts; an exception in either loop skips the rest and
                // goes to the rollback.
                foreach (var item in listDelete)
                {
                    item.ServerDelete(item.ID);
                }

                pravniFormaUcelovyZnak.CommitTransaction();
            }
            catch (Exception)
            {
                // Rolls back and rethrows the original exception.
                pravniFormaUcelovyZnak.RollbackTransaction();
                throw;
            }
        }
    }
}
