/*
 * Sets or clears the Smvs flag on bank code records listed in two DataTables, then saves all of
 * them in one transaction. Rows of the inserted table get Smvs true and rows of the deleted table
 * get false. Every record is loaded before the transaction opens and is saved inside it.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using System.Data;

namespace CYVETO.EDS.Ciselniky.Obecne
{
    [ServerSide(ServerMode.Server)]
    class cKodyBankySMVSEDSSingle : cBaseForSingl
    {
        public cKodyBankySMVSEDSSingle()
            : base()
        {
        }

        [MethodSingl]
        public void UlozSMVSEDSG2G(String _eKodyFunkceStatu_id, DataTable inserted, DataTable deleted, DBGuid _sId)
        {
            List<cKodyBanky> listInsert = new List<cKodyBanky>();
            List<cKodyBanky> listDelete = new List<cKodyBanky>();
            cKodyBanky kodyBanky;

            // Either table may be null and is then skipped; each row needs an id column that names
            // a record ServerLoad can load.
            if (inserted != null)
            {
                foreach (DataRow row in inserted.Rows)
                {
                    kodyBanky = new cKodyBanky(_sId);
                    kodyBanky.ServerLoad(row["id"].ToString());
                    kodyBanky.Smvs = true;
                    listInsert.Add(kodyBanky);
                }
            }

            if (deleted != null)
            {
                foreach (DataRow row in deleted.Rows)
                {
                    kodyBanky = new cKodyBanky(_sId);
                    kodyBanky.ServerLoad(row["id"].ToString());
                    kodyBanky.Smvs = false;
                    listDelete.Add(kodyBanky);
                }
            }

            // This fresh instance only begins, commits or rolls back the transaction; the loaded
            // records are saved between its begin and commit.
            kodyBanky = new cKodyBanky(_sId);

           
            try
            {
                kodyBanky.BeginTransaction();

                foreach (var item in listInsert)
                {
                    item.ServerSave();
                }

                // Deleted rows are not removed: they are saved with Smvs cleared, after every
                // inserted row has been saved.
                foreach (var item in listDelete)
                {
                    item.ServerSave();
                }

                kodyBanky.CommitTransaction();
            }
            catch (Exception)
            {
                // Any failure in either loop rolls back and rethrows the original exception.
                kodyBanky.RollbackTransaction();
                throw;
            }
        }
    }
}
