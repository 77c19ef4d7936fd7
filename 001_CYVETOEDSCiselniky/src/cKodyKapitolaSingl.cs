/*
 * Applies a batch of link changes between one eKodyKapitola record and cStredisko records. New
 * links are built from the inserted rows, and existing links are loaded from the deleted rows
 * before any write. All inserts and deletions then run in a single transaction, which is rolled
 * back and the exception rethrown on failure.
 */
namespace CYVETO.EDS.Ciselniky
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq.Expressions;
	using CYVETO.EDS.Base;
	using CYVETO.CYVETOFramework;
	using CYVETO.CYVETOFramework.Attribute;
	using CYVETO.CYVETOFramework.Exceptions;
	using static CYVETO.CYVETOFramework.CYVETODataCommunication;
	using CYVETO.Sys;

	[ServerSide(ServerMode.DBServer)]
	class cKodyKapitolaSingl : cBaseForSingl
	{

		[MethodSingl]
		public void UlozVazbu(string eKodyKapitola_id, DataTable inserted, DataTable deleted, DBGuid _sId)
		{
			List<cKodyKapitolaVazbaStredisko> fixInserted = new List<cKodyKapitolaVazbaStredisko>();
			List<cKodyKapitolaVazbaStredisko> fixDeleted = new List<cKodyKapitolaVazbaStredisko>();

			cKodyKapitolaVazbaStredisko kkvs;
			if (inserted != null)
			{
				foreach (DataRow dr in inserted.Rows)
				{
					kkvs = new cKodyKapitolaVazbaStredisko(_sId);
					kkvs.EKodyKapitola_id = (DBGuid)eKodyKapitola_id;
					// The id column of each inserted row is the cStredisko record that is linked
					// to eKodyKapitola_id.
					kkvs.CStredisko_id = (DBGuid)dr["id"].ToString();
					fixInserted.Add(kkvs);
				}
			}

			if (deleted != null)
			{
				foreach (DataRow dr in deleted.Rows)
				{
					// Each deleted row holds the id of an existing link, which is loaded so that
					// its ID reaches ServerDelete.
					string objectid = dr["eKodyKapitolaVazbaStredisko_id"].ToString();
					kkvs = new cKodyKapitolaVazbaStredisko(_sId);
					kkvs.ServerLoad(objectid);
					fixDeleted.Add(kkvs);
				}
			}
			// This instance exists only to control the transaction, and inserts are saved before
			// deletions.
			kkvs = new cKodyKapitolaVazbaStredisko(_sId);
			try
			{
				kkvs.BeginTransaction();
				fixInserted.ForEach(v => v.ServerSave());
				fixDeleted.ForEach(v => v.ServerDelete(v.ID));
				kkvs.CommitTransaction();
			}
			catch (Exception)
			{
				kkvs.RollbackTransaction();
				throw;
			}
		}
	}
}
