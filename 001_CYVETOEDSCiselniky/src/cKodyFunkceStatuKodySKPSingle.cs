/*
 * Applies one grid edit of SKP-code assignments for a single state function, building first and
 * writing afterwards. New links are collected from the inserted table and existing links are
 * loaded from the deleted table. They are then saved and deleted, in that order, inside one
 * Begin/Commit pair.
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
    /// Methods for handling eKodyFunkceStatuKodySKP on server side. I.e. assigning eKodySkp to eKodyFunkceStatu.
	/// </summary>
	[ServerSide(ServerMode.Session)]
    internal class cKodyFunkceStatuKodySkpSingle : cBaseForSingl
	{

        /// <summary>
        /// Uloz a smazni skp kody
        /// </summary>
        /// <param name="_eKodyFunkceStatu_id">The e kody funkce statu_id.</param>
        /// <param name="inserted">The inserted.</param>
        /// <param name="deleted">The deleted.</param>
        /// <param name="_sId">The _s id.</param>
		[MethodSingl]
        public void UlozKodySKPG2G(string _eKodyFunkceStatu_id, DataTable inserted, DataTable deleted, DBGuid _sId)
		{
            List<cKodyFunkceStatuKodySkp> Insert = new List<cKodyFunkceStatuKodySkp>();
            List<cKodyFunkceStatuKodySkp> Delete = new List<cKodyFunkceStatuKodySkp>();
            cKodyFunkceStatuKodySkp skpFunkceStatu;
			
            // Both tables are optional. When both are null, the lists stay empty and the method
            // still begins and commits a transaction with no writes.
            if (inserted != null)
			{
                foreach (DataRow dr in inserted.Rows)
				{
                    skpFunkceStatu = new cKodyFunkceStatuKodySkp(_sId);
					skpFunkceStatu.EKodyFunkceStatu_id = _eKodyFunkceStatu_id;
					skpFunkceStatu.EKodySkp_id = dr["id"].ToString();
					Insert.Add(skpFunkceStatu);
				}
			}
			
            if (deleted != null)
			{
                foreach (DataRow dr in deleted.Rows)
				{
					// The deleted table is read by column name, so it must include
					// "eKodyFunkceStatuKodySkp_id", or the indexer throws before any write.
					string tmp = dr["eKodyFunkceStatuKodySkp_id"].ToString();
                    skpFunkceStatu = new cKodyFunkceStatuKodySkp(_sId);
					skpFunkceStatu.ServerLoad(tmp);
					Delete.Add(skpFunkceStatu);
				}
			}

            skpFunkceStatu = new cKodyFunkceStatuKodySkp(_sId);

			try
			{
				// The instance created just above serves only to open, commit or roll back the
				// transaction, and it is never saved itself.
				skpFunkceStatu.BeginTransaction();
                foreach (cKodyFunkceStatuKodySkp d in Insert)
				{
					d.ServerSave();
				}
                foreach (cKodyFunkceStatuKodySkp d in Delete)
				{
					d.ServerDelete(d.ID);
				}
				skpFunkceStatu.CommitTransaction();
			}
			catch (Exception)
			{
				skpFunkceStatu.RollbackTransaction();
				throw;
			}
		}
	}
}
