/*
 * Applies a batch of link changes between one eKodyFunkceStatu record and harmonogram codes. Each
 * row of inserted becomes a new link object. Each row of deleted names an existing link, which is
 * loaded first. Then all inserts are saved and all deletions are carried out in one transaction,
 * which is rolled back and the exception rethrown on any failure.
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
	class cKodyFunkceStatuKodyHarmonogramSingle : cBaseForSingl
	{
		[MethodSingl]
		public void UlozKodyHarmonogramG2G(string _eKodyFunkceStatu_id, DataTable inserted, DataTable deleted, DBGuid _sId)
		{
			System.Collections.Generic.List<cKodyFunkceStatuKodyHarmonogram> fixInserted = new System.Collections.Generic.List<cKodyFunkceStatuKodyHarmonogram>();
			System.Collections.Generic.List<cKodyFunkceStatuKodyHarmonogram> fixDeleted = new System.Collections.Generic.List<cKodyFunkceStatuKodyHarmonogram>();

			cKodyFunkceStatuKodyHarmonogram harmonogramFunkceStatu;
			if (inserted != null)
			{
				// The id column of each inserted row is the harmonogram code that is linked to
				// _eKodyFunkceStatu_id.
				foreach (DataRow dr in inserted.Rows)
				{
					harmonogramFunkceStatu = new cKodyFunkceStatuKodyHarmonogram(_sId);
					harmonogramFunkceStatu.EKodyFunkceStatu_id = (DBGuid)_eKodyFunkceStatu_id;
					harmonogramFunkceStatu.EKodyHarmonogram_id = (DBGuid)dr["id"].ToString();

					fixInserted.Add(harmonogramFunkceStatu);
				}
			}

			if (deleted != null)
			{
				foreach (DataRow dr in deleted.Rows)
				{
					// A deleted row carries the id of the existing link record, which is loaded so
					// that ServerDelete receives its ID.
					string objectid = dr["eKodyFunkceStatuKodyHarmonogram_id"].ToString();

					harmonogramFunkceStatu = new cKodyFunkceStatuKodyHarmonogram(_sId);
					harmonogramFunkceStatu.ServerLoad(objectid);
					fixDeleted.Add(harmonogramFunkceStatu);
				}
			}


			// This fresh instance only begins, commits or rolls back the transaction, and inserts
			// are saved before deletions; when both tables are null it commits with nothing
			// written.
			harmonogramFunkceStatu = new cKodyFunkceStatuKodyHarmonogram(_sId);
			try
			{
				harmonogramFunkceStatu.BeginTransaction();
				foreach (cKodyFunkceStatuKodyHarmonogram k in fixInserted)
				{
					k.ServerSave();
				}

				foreach (cKodyFunkceStatuKodyHarmonogram d in fixDeleted)
				{
					d.ServerDelete(d.ID);
				}
				harmonogramFunkceStatu.CommitTransaction();
			}
			catch (Exception)
			{
				harmonogramFunkceStatu.RollbackTransaction();
				throw;
			}
		}
	}
}
