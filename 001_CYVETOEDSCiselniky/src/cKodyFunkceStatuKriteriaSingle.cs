/*
 * Applies one grid edit of evaluation-criterion assignments for a single state function. Added
 * rows become new criterion links carrying the function key, the criterion "id" and its "vaha",
 * while removed rows are loaded by key and deleted. All objects are prepared first and then
 * written inside one transaction, saves before deletes.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using System.Collections.Generic;
using System.Data;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Methods for handling eKodyFunkceStatuKriteria on server side. I.e. assigning eKodyHodnoticiKriterium to eKodyFunkceStatu.
	/// </summary>
	[ServerSide(ServerMode.Session)]
	internal class cKodyFunkceStatuKriteriaSingle : cBaseForSingl
	{

        /// <summary>
        /// Uloz a smazni kodu kriteria
        /// </summary>
        /// <param name="_eKodyFunkceStatu_id">The e kody funkce statu_id.</param>
        /// <param name="inserted">The inserted.</param>
        /// <param name="deleted">The deleted.</param>
        /// <param name="_sId">The _s id.</param>
		[MethodSingl]
        public void UlozKiteriaG2G(string _eKodyFunkceStatu_id, DataTable inserted, DataTable deleted, DBGuid _sId)
		{
			List<cHodnoticiKriteriumTitul> Insert = new List<cHodnoticiKriteriumTitul>();
			List<cHodnoticiKriteriumTitul> Delete = new List<cHodnoticiKriteriumTitul>();
			cHodnoticiKriteriumTitul kriteriumTitul;
			
            if (inserted != null)
			{
                foreach (DataRow dr in inserted.Rows)
				{
                    kriteriumTitul = new cHodnoticiKriteriumTitul(_sId);
					kriteriumTitul.EKodyFunkceStatu_id = _eKodyFunkceStatu_id;
					kriteriumTitul.EKodyHodnoticiKriterium_id = dr["id"].ToString();
					// The weight is passed as text. Each new link's validity starts at the
					// server's current time, not at a value from the client row.
					kriteriumTitul.Vaha = dr["vaha"].ToString();
					kriteriumTitul.PlatnostOd = Enviroment.ServerInfo.Now;
					Insert.Add(kriteriumTitul);
				}
			}
			
            if (deleted != null)
			{
                foreach (DataRow dr in deleted.Rows)
				{
					// Unlike the other handlers, this one takes the link key by position, from the
					// third column of the deleted table, so reordering the columns changes which
					// value is loaded.
					string tmp = dr[2].ToString();
					kriteriumTitul = new cHodnoticiKriteriumTitul(_sId);
					kriteriumTitul.ServerLoad(tmp);
					Delete.Add(kriteriumTitul);
				}
			}

			kriteriumTitul = new cHodnoticiKriteriumTitul(_sId);

			try
			{
				kriteriumTitul.BeginTransaction();
				foreach (cHodnoticiKriteriumTitul d in Insert)
				{
					d.ServerSave();
				}
				foreach (cHodnoticiKriteriumTitul d in Delete)
				{
					d.ServerDelete(d.ID);
				}
				kriteriumTitul.CommitTransaction();
			}
			catch (Exception)
			{
				kriteriumTitul.RollbackTransaction();
				throw;
			}
		}
	}
}
