/*
 * Applies one grid edit of row-code assignments for a single state function. Added rows become new
 * link objects keyed by that function and by the row's "id", and removed rows are loaded by their
 * link key. Writing starts only after both lists are complete: saves, then deletes, then commit,
 * with rollback and rethrow on any exception.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using System.Collections.Generic;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
    /// Methods for handling eKodyFunkceStatuKodyRadku on server side. I.e. assigning eKodyRadku to eKodyFunkceStatu.
	/// </summary>
	[ServerSide(ServerMode.Session)]
    internal class cKodyFunkceStatuKodyRadkuSingle : cBaseForSingl
	{

        /// <summary>
        /// Uloz a smazani kodu radku
        /// </summary>
        /// <param name="_eKodyFunkceStatu_id">The e kody funkce statu_id.</param>
        /// <param name="inserted">The inserted.</param>
        /// <param name="deleted">The deleted.</param>
        /// <param name="_sId">The _s id.</param>
		[MethodSingl]
        public void UlozKodyRadkuG2G(string _eKodyFunkceStatu_id, DataTable inserted, DataTable deleted, DBGuid _sId)
		{
            List<cKodyFunkceStatuKodyRadku> Insert = new List<cKodyFunkceStatuKodyRadku>();
            List<cKodyFunkceStatuKodyRadku> Delete = new List<cKodyFunkceStatuKodyRadku>();
            cKodyFunkceStatuKodyRadku kodyRadkuFunkceStatu;
			
            if (inserted != null)
			{
                foreach (DataRow dr in inserted.Rows)
				{
                    kodyRadkuFunkceStatu = new cKodyFunkceStatuKodyRadku(_sId);
					kodyRadkuFunkceStatu.EKodyFunkceStatu_id = _eKodyFunkceStatu_id;
					kodyRadkuFunkceStatu.EKodyRadku_id = dr["id"].ToString();
					Insert.Add(kodyRadkuFunkceStatu);
				}
			}
			
            // Loading happens outside the try block, so a failure here throws before
            // BeginTransaction, and nothing has been written.
            if (deleted != null)
			{
                foreach (DataRow dr in deleted.Rows)
				{
					string tmp = dr["eKodyFunkceStatuKodyRadku_id"].ToString();
                    kodyRadkuFunkceStatu = new cKodyFunkceStatuKodyRadku(_sId);
					kodyRadkuFunkceStatu.ServerLoad(tmp);
					Delete.Add(kodyRadkuFunkceStatu);
				}
			}

            kodyRadkuFunkceStatu = new cKodyFunkceStatuKodyRadku(_sId);

			try
			{
				// Example: two added rows and one removed row give two ServerSave calls, then one
				// ServerDelete, then a single commit. If the delete throws, the rollback goes
				// through the same instance that began the transaction.
				kodyRadkuFunkceStatu.BeginTransaction();
                foreach (cKodyFunkceStatuKodyRadku d in Insert)
				{
					d.ServerSave();
				}
                foreach (cKodyFunkceStatuKodyRadku d in Delete)
				{
					d.ServerDelete(d.ID);
				}
				kodyRadkuFunkceStatu.CommitTransaction();
			}
			catch (Exception)
			{
				kodyRadkuFunkceStatu.RollbackTransaction();
				throw;
			}
		}
	}
}
