namespace JalveVex.Reporting.Data
{
	/// <summary>
	/// Defines the interface for managers of data sources.
	/// </summary>
	public interface IDataSourceManager
	{
		/// <summary>
		/// Gets the data source with the specified name.
		/// </summary>
		/// <param name="name"> Name of the data source. </param>
		/// <returns> The data source with the specified name, null if not found. </returns>
		object GetDataSource(string name);

		/// <summary>
		/// Gets name collection of known data sources.
		/// </summary>
		/// <returns> An array of strings each of which represents the name of a data source. </returns>
		string[] GetKnownDataSourceNames();
	}
}
