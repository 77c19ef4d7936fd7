/*
 * Applies a batch of link changes between one eKodyFunkceStatu record and legal-form codes. Each
 * row of inserted becomes a new link object. Each row of deleted names an existing link, which is
 * loaded before any write. All inserts and deletions then run in one transaction, which is rolled
 * back and the exception rethrown if any step fails.
 */
namespace CYVETO.EDS.Ciselniky
{
	using System;
	using System.Data;
	using CYVETO.EDS.Base;
	using CYVETO.CYVETOFramework;
	using CYVETO.CYVETOFramework.Attribute;
	using CYVETO.CYVETOFramework.Exceptions;

	[ServerSide(ServerMode.DBServer)]
	class cKodyFunkceStatuKodyPravniFormaSingle : cBaseForSingl
	{
		[MethodSingl]
		public void UlozPravniFormaG2G(string _eKodyFunkceStatu_id, DataTable inserted, DataTable deleted, DBGuid _sId)
		{
			System.Collections.Generic.List<cKodyFunkceStatuKodyPravniForma> fixInserted = new System.Collections.Generic.List<cKodyFunkceStatuKodyPravniForma>();
			System.Collections.Generic.List<cKodyFunkceStatuKodyPravniForma> fixDeleted = new System.Collections.Generic.List<cKodyFunkceStatuKodyPravniForma>();

			cKodyFunkceStatuKodyPravniForma pravniFormaFunkceStatu;
			if (inserted != null)
			{
				// The id column of each inserted row is the legal-form code that is linked to
				// _eKodyFunkceStatu_id.
				foreach (DataRow dr in inserted.Rows)
				{
					pravniFormaFunkceStatu = new cKodyFunkceStatuKodyPravniForma(_sId);
					pravniFormaFunkceStatu.EKodyFunkceStatu_id = (DBGuid)_eKodyFunkceStatu_id;
					pravniFormaFunkceStatu.EKodyPravniForma_id = (DBGuid)dr["id"].ToString();

					fixInserted.Add(pravniFormaFunkceStatu);
				}
			}

			if (deleted != null)
			{
				foreach (DataRow dr in deleted.Rows)
				{
					// A deleted row holds the id of the existing link record, which is loaded so
					// that ServerDelete gets its ID.
					string objectid = dr["eKodyFunkceStatuKodyPravniForma_id"].ToString();

					pravniFormaFunkceStatu = new cKodyFunkceStatuKodyPravniForma(_sId);
					pravniFormaFunkceStatu.ServerLoad(objectid);
					fixDeleted.Add(pravniFormaFunkceStatu);
				}
			}


			// This instance only controls the transaction, and saves run before deletions; if
			// loading a deletion fails above, nothing has been written yet.
			pravniFormaFunkceStatu = new cKodyFunkceStatuKodyPravniForma(_sId);
			try
			{
				pravniFormaFunkceStatu.BeginTransaction();
				foreach (cKodyFunkceStatuKodyPravniForma k in fixInserted)
				{
					k.ServerSave();
				}

				foreach (cKodyFunkceStatuKodyPravniForma d in fixDeleted)
				{
					d.ServerDelete(d.ID);
				}
				pravniFormaFunkceStatu.CommitTransaction();
			}
			catch (Exception)
			{
				pravniFormaFunkceStatu.RollbackTransaction();
				throw;
			}
		}
	}
}
