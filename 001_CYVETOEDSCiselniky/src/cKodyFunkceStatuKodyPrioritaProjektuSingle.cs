/*
 * Applies one grid edit of priority-code assignments for a single state function. Rows added in
 * the grid become new link objects, and rows removed become loaded link objects to delete. Both
 * lists are built in full before any write. All saves then run first and all deletes second,
 * between BeginTransaction and CommitTransaction, with rollback and rethrow on failure.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using System.Collections.Generic;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky.Old;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Methods for handling eKodyFunkceStatuKodyPrioritaProjektu on server side. I.e. assigning eKodyPrioritaProjektu to eKodyFunkceStatu.
	/// </summary>
	[ServerSide(ServerMode.Session)]
	internal class cKodyFunkceStatuKodyPrioritaProjektuSingle : cBaseForSingl
	{

        /// <summary>
        /// Uloz a smazni PrioritaProjektu pro FunkceStav
        /// </summary>
        /// <param name="_eKodyFunkceStatu_id">The e kody funkce statu_id.</param>
        /// <param name="inserted">The inserted.</param>
        /// <param name="deleted">The deleted.</param>
        /// <param name="_sId">The _s id.</param>
		[MethodSingl]
        public void UlozPrioritaProjektuG2G(string _eKodyFunkceStatu_id, DataTable inserted, DataTable deleted, DBGuid _sId)
		{
			List<cKodyFunkceStatuKodyPrioritaProjektu> Insert = new List<cKodyFunkceStatuKodyPrioritaProjektu>();
            List<cKodyFunkceStatuKodyPrioritaProjektu> Delete = new List<cKodyFunkceStatuKodyPrioritaProjektu>();
            cKodyFunkceStatuKodyPrioritaProjektu prioritaProjektuFunkceStatu;
			
            // A null table means no additions, and so does an empty one. Each new link gets the
            // shared function-state key plus the row's "id" value. The property setters silently
            // drop the value when write access is denied.
            if (inserted != null)
			{
                foreach (DataRow dr in inserted.Rows)
				{
                    prioritaProjektuFunkceStatu = new cKodyFunkceStatuKodyPrioritaProjektu(_sId);
					prioritaProjektuFunkceStatu.EKodyFunkceStatu_id = _eKodyFunkceStatu_id;
					prioritaProjektuFunkceStatu.EKodyPrioritaProjektu_id = dr["id"].ToString();
					Insert.Add(prioritaProjektuFunkceStatu);
				}
			}
			
            if (deleted != null)
			{
                foreach (DataRow dr in deleted.Rows)
				{
					// This column holds the key of the existing link row, not of the priority
					// code. ServerLoad reads row 0 of its result, so a missing key throws here,
					// before any transaction is opened.
					string tmp = dr["eKodyFunkceStatuKodyPrioritaProjektu_id"].ToString();
                    prioritaProjektuFunkceStatu = new cKodyFunkceStatuKodyPrioritaProjektu(_sId);
					prioritaProjektuFunkceStatu.ServerLoad(tmp);
					Delete.Add(prioritaProjektuFunkceStatu);
				}
			}

            prioritaProjektuFunkceStatu = new cKodyFunkceStatuKodyPrioritaProjektu(_sId);

			try
			{
				prioritaProjektuFunkceStatu.BeginTransaction();
                foreach (cKodyFunkceStatuKodyPrioritaProjektu d in Insert)
				{
					d.ServerSave();
				}
                foreach (cKodyFunkceStatuKodyPrioritaProjektu d in Delete)
				{
					d.ServerDelete(d.ID);
				}
				prioritaProjektuFunkceStatu.CommitTransaction();
			}
			catch (Exception)
			{
				prioritaProjektuFunkceStatu.RollbackTransaction();
				throw;
			}
		}
	}
}
