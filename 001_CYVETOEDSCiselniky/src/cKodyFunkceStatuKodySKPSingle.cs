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
            // Both lists are filled before any database write happens.
            List<cKodyFunkceStatuKodySkp> Insert = new List<cKodyFunkceStatuKodySkp>();
            List<cKodyFunkceStatuKodySkp> Delete = new List<cKodyFunkceStatuKodySkp>();
            cKodyFunkceStatuKodySkp pomocny;
			
            if (inserted != null)
			{
                foreach (DataRow dr in inserted.Rows)
				{
                    pomocny = new cKodyFunkceStatuKodySkp(_sId);
					pomocny.EKodyFunkceStatu_id = _eKodyFunkceStatu_id;
					// The "id" column of an inserted row holds the classification code id to link.
					pomocny.EKodySkp_id = dr["id"].ToString();
					Insert.Add(pomocny);
				}
			}
			
            if (deleted != null)
			{
                foreach (DataRow dr in deleted.Rows)
				{
					// Deleted rows identify the existing link record by its own id in this column.
					string tmp = dr["eKodyFunkceStatuKodySkp_id"].ToString();
                    pomocny = new cKodyFunkceStatuKodySkp(_sId);
					pomocny.ServerLoad(tmp);
					Delete.Add(pomocny);
				}
			}

            // This instance only controls the transaction and is never saved itself.
            pomocny = new cKodyFunkceStatuKodySkp(_sId);

			try
			{
				pomocny.BeginTransaction();
                // All inserts and deletes share one transaction; inserts run first.
                foreach (cKodyFunkceStatuKodySkp d in Insert)
				{
					d.ServerSave();
				}
                foreach (cKodyFunkceStatuKodySkp d in Delete)
				{
					d.ServerDelete(d.ID);
				}
				pomocny.CommitTransaction();
			}
			catch (Exception)
			{
				// On any exception the batch is rolled back and the exception is rethrown
				// unchanged.
				pomocny.RollbackTransaction();
				throw;
			}
		}
	}
}
