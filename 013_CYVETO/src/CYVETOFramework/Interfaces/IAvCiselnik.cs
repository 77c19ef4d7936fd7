namespace CYVETO.CYVETOFramework.Interfaces
{
	/// <summary>
	/// A lookup table that loads its data and records that the load has finished.
	/// </summary>
	public interface IAvCiselnik
	{
		string IdentString { get; }

		// true, pokud potrebuje DoReadData volat asynchronne do jineho threadu
		bool ThreadingRead { get; }

		bool ReadLookupsProbehlo { get; }

		void DoReadData();

		//tato metoda musi setnout ReadLookupsProbehlo = true;
		void SetReadLookupsProbehlo();

	}
}
