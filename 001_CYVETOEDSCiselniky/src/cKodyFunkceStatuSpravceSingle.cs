/*
 * Applies a batch change to the user assignments of the one record given by _eKodyFunkceStatu_id.
 * Rows in inserted become new records carrying that id, with the row's "id" as the user. Rows in
 * deleted are loaded by the value in their eleventh column. All saves run first, then all deletes,
 * inside one transaction that is rolled back on any failure, after which the exception is
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.Sys;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.Server01)]
    internal class cKodyFunkceStatuSpravceSingle : cBaseForSingl
    {
        /// <summary>
        /// G2G singleton metoda
        /// </summary>
        [MethodSingl()]
        public void UlozSpravceG2G(string _eKodyFunkceStatu_id, System.Data.DataTable inserted, System.Data.DataTable deleted, DBGuid _sId)
        {
            List<cKodyFunkceStatuSpravce> delSpravce = new List<cKodyFunkceStatuSpravce>();
            List<cKodyFunkceStatuSpravce> insSpravce = new List<cKodyFunkceStatuSpravce>();

            if (inserted != null)
            {
                foreach (System.Data.DataRow dr in inserted.Rows)
                {
                    cKodyFunkceStatuSpravce newKKS = new cKodyFunkceStatuSpravce(_sId);
                    newKKS.EKodyFunkceStatu_id = _eKodyFunkceStatu_id;
                    // The setter checks write access and can throw OnlyInformationException before
                    // anything is saved.
                    newKKS.CUzivatel_id = dr["id"].ToString();
                    insSpravce.Add(newKKS);
                }
            }

            if (deleted != null)
            {
                foreach (System.Data.DataRow dr in deleted.Rows)
                {
                    // The column is read by position (index 10), so changing the column order of
                    // deleted changes which record gets loaded.
                    string tempId = dr[10].ToString();

                    cKodyFunkceStatuSpravce newKKS = new cKodyFunkceStatuSpravce(_sId);
                    // These loads run before BeginTransaction, so they happen outside the
                    // transaction.
                    newKKS.ServerLoad(tempId);
                    delSpravce.Add(newKKS);
                }
            }

            // This instance serves only to begin, commit or roll back the transaction around the
            // item saves and deletes.
            cKodyFunkceStatuSpravce kfs = new cKodyFunkceStatuSpravce(_sId);
            try
            {
                kfs.BeginTransaction();

                foreach (cKodyFunkceStatuSpravce item in insSpravce)
                {
                    item.ServerSave();
                }

                foreach (cKodyFunkceStatuSpravce item in delSpravce)
                {
                    item.ServerDelete(item.ID);
                }

                kfs.CommitTransaction();
            }
            catch (Exception)
            {
                kfs.RollbackTransaction();
                throw;
            }
        }
    }
}
