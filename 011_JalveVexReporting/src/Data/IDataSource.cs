namespace JalveVex.Reporting.Data
{
	/// <summary>
	/// Defines the interface for data providers.
	/// </summary>
	internal interface IDataSource
	{
		/// <summary>
		/// Gets a valid data navigator object.
		/// </summary>
		/// <returns> An data navigator object.</returns>
		DataNavigator GetDataNavigator();
	}
}
