using System.Collections.Generic;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.Attribute;


namespace CYVETO.EDS.Ciselniky {
#pragma warning disable 1591
	/// <summary>
	/// Trida cKodyUzemiSingl - obsluhuje prislusny typ objektu na serveru
	/// </summary>
	[ServerSide(ServerMode.ClassQuery)]
	internal class cKodyUzemiSingl : cBaseForSingl {

		public cKodyUzemiSingl()
		{
		}

		#region MethodsSingl

		/// <summary>
		/// Po ulozeni kontroluje a nastavuje platnost podrizenych
		/// </summary>
		[MethodSingl]
		public void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodyUzemi(cKodyUzemi kodyUzemi)
		{
			// The parent save and every child validity change share one transaction, so a child
			// that fails to save also undoes the parent.
			kodyUzemi.BeginTransaction();
			try { 

				// The parent is saved first, so its CheckBeforeSave runs before any child is
				// changed.
				kodyUzemi.ServerSave();

				// platnost
				Dictionary<string, IPlatnostOdDo> podrizene = SmallBaseObjectUtils.NastavPlatnostPodrizenym(kodyUzemi, "eKodyUzemi_id");
				// Children whose validity was moved inside the new parent range are saved here.
				// Each runs its own CheckBeforeSave against the parent saved above.
				foreach (SmallBaseObject sbo in podrizene.Values)
					sbo.ServerSave();

				kodyUzemi.CommitTransaction();

			} catch {
				kodyUzemi.RollbackTransaction();
				throw;
			}
		}

		/// <summary>
		/// Zada akci smazani stromu kodu uzemi
		/// </summary>
		[MethodSingl]
		public void AkceSmazaniStromuKodyUzemi(cKodyUzemi kodyUzemi) {

			// The subtree is collected before the transaction starts. The dictionary's integer key
			// sets the order in which records are deleted.
			SortedDictionary<int, SmallBaseObject> strom = SmallBaseObjectUtils.VratPodrizeneKeSmazani(kodyUzemi, "eKodyUzemi_id");

			kodyUzemi.BeginTransaction();
			try { 

				// Descendants are deleted before the record itself, in the key order of the
				// dictionary.
				foreach (SmallBaseObject sbo in strom.Values)
					sbo.ServerHardDelete(sbo.ID);

				// The root is deleted last, after everything below it is gone.
				kodyUzemi.ServerHardDelete();

				kodyUzemi.CommitTransaction();

			} catch {
				kodyUzemi.RollbackTransaction();
				throw;
			}

		}

		#endregion //MethodsSingl

	}


	#pragma warning restore 1591

} //end of namespace
