/*
 * Runs server-side actions on a cKodyFunkceStatu record together with the records beneath it,
 * which are found through the eKodyFunkceStatu_id column. Each action does its child work inside a
 * transaction opened on the passed record. On any failure it rolls back and rethrows.
 */
namespace CYVETO.EDS.Ciselniky.ZakladniDimenze
{
	using System.Collections.Generic;
	using CYVETO.EDS.Base;
	using CYVETO.CYVETOFramework;
	using CYVETO.CYVETOFramework.Attribute;

	[ServerSide(ServerMode.DBServer)]
	class cKodyFunkceStatuSingle : cBaseForSingl
	{
		[MethodSingl]
		public void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamy(cKodyFunkceStatu kodyStatu)
		{
			try
			{
				kodyStatu.ServerSave();
				kodyStatu.BeginTransaction();
				// The values of the returned dictionary are the child records whose validity was
				// set, and each one is saved in the same transaction.
				Dictionary<string, IPlatnostOdDo> podrizene = SmallBaseObjectUtils.NastavPlatnostPodrizenym(kodyStatu, "eKodyFunkceStatu_id");
				foreach (SmallBaseObject smallBaseObject in podrizene.Values)
				{
					smallBaseObject.ServerSave();
				}
				kodyStatu.CommitTransaction();
			}
			catch
			{
				kodyStatu.RollbackTransaction();
				throw;
			}
		}

		[MethodSingl]
		public void AkceSmazaniStromu(cKodyFunkceStatu kodyStatu)
		{
			var podrizene = SmallBaseObjectUtils.VratPodrizeneKeSmazani(kodyStatu, "eKodyFunkceStatu_id");
			kodyStatu.BeginTransaction();
			try
			{
				// The child records are hard-deleted before the parent, so the parent goes last.
				foreach (var smallBaseObject in podrizene.Values)
				{
					smallBaseObject.ServerHardDelete(smallBaseObject.ID);
				}
				kodyStatu.ServerHardDelete();
				kodyStatu.CommitTransaction();
			}
			catch
			{
				kodyStatu.RollbackTransaction();
				throw;
			}
		}

		[MethodSingl]
		public void ZapojeniProstredku(List<string> ideckaKodyFunkceStatu)
		{
		}

		public cKodyFunkceStatuSingle()
		{
		}
	}
}
