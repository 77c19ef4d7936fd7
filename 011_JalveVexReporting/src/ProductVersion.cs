namespace JalveVex.Reporting
{
	/// <summary>
	/// Specifies product version.
	/// </summary>
	public enum ProductVersion
	{
		/// <summary>
		/// Undefined version.
		/// </summary>
		UnDefined,
		/// <summary>
		/// Trial version.
		/// </summary>
		Trial,
		/// <summary>
		/// Lite version.
		/// </summary>
		Lite,
		/// <summary>
		/// Standards version.
		/// </summary>
		Standard,
		/// <summary>
		/// Web HTML version.
		/// </summary>
		Web,
		/// <summary>
		/// Academic version.
		/// </summary>
		Academic,
		/// <summary>
		/// Professional version.
		/// </summary>
		Professional,
	}
}
