using System.Collections.Generic;
using CYVETO.EDS.Ciselniky;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// cKodyKSDSingl
    /// </summary>
    [ServerSideAttribute(ServerMode.LoadSaveAndExec)]
	internal class cKodyKSDSingl : cBaseForSingl
    {
        /// <summary>
        /// Default konstruktor
        /// </summary>
        public cKodyKSDSingl()
            : base()
        {
        }

		/// <summary>
		/// Uloží záznam a nastaví platnost podřízeným záznamům s vazbou pomocí Guid
		/// </summary>
		/// <param name="kodySKP"></param>
		[MethodSingl()]
		public void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodySKP(cKodySKP kodySKP)
		{
			// The parent save and every child save share one transaction, so a failure in any
			// child leaves the parent unsaved too.
			kodySKP.BeginTransaction();
			try
			{
				kodySKP.ServerSave();
				// Seznam podřízených.
				Dictionary<string, IPlatnostOdDo> seznamPodrizenych = SmallBaseObjectUtils.NastavPlatnostPodrizenym(kodySKP, "eKodySKP_id");
				// Prójde seznam.
				foreach(SmallBaseObject item in seznamPodrizenych.Values)
					item.ServerSave();

				// Commits only after all children were saved.
				kodySKP.CommitTransaction();
			}
			catch
			{
				// Rolls back everything saved so far and rethrows the original exception.
				kodySKP.RollbackTransaction();
				throw;
			}
		}

		/// <summary>
		/// Smaže strom.
		/// </summary>
		/// <param name="kodySKP"></param>
		[MethodSingl()]
		public void AkceSmazaniStromuKodySKP(cKodySKP kodySKP)
		{
			// Children are collected before the transaction starts; the sorted key fixes the order
			// in which they are deleted before the parent.
			SortedDictionary<int, SmallBaseObject> drivePodrizene = SmallBaseObjectUtils.VratPodrizeneKeSmazani(kodySKP, "eKodySKP_id");
			kodySKP.BeginTransaction();
			try
			{
				// Maže ve správném pořadí.
				foreach(SmallBaseObject item in drivePodrizene.Values)
					item.ServerHardDelete(item.ID);
				
				// Vlastní záznam.
				kodySKP.ServerHardDelete();

				// Commits only after every child and the parent row have been deleted.
				kodySKP.CommitTransaction();
			}
			catch
			{
				// Any failed delete rolls back all deletes in this call and rethrows.
				kodySKP.RollbackTransaction();
				throw;
			}
		}
	}
}
