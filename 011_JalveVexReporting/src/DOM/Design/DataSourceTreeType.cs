namespace JalveVex.Reporting.DOM.Design
{
	/// <summary>
	/// Describes the tree type of a data source.
	/// </summary>
	internal enum DataSourceTreeType
	{ 
		/// <summary>
		/// All lists every data source, while ByBand limits the tree to one band.
		/// </summary>
		All,  
		ByBand 
	}
}
