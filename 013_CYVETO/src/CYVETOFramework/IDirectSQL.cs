using System.Collections.Generic;

namespace CYVETO.CYVETOFramework
{
	/// <summary>
	/// Describes a record that can be saved directly through SQL rather than the usual path.
	/// </summary>
	public interface IDirectSQL
	{
		bool UkladatPrimoPresSQL { get; }
		//v pripade PrimySQLStoredProceure => nazev stored proceure
		//v pripade PrimePresTabulku => nazev tabulky, do ktere se ma aktualizovat
		string SQLObjectName { get; }
		string ID { get; }
		string KompletniDotaz { get; }
		/// <summary>
		/// Column name to SQL value text, used when building the insert.
		/// </summary>
		Dictionary<string,string> InsertValuesSQL { get; }
		List<string> OnlySelectColumns { get; }
	}
}
