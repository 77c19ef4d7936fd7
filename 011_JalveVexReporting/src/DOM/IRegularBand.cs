namespace JalveVex.Reporting.DOM
{
	/// <summary>
	/// Defines the interface for regular bands, ie, in which items does not have
	/// sort priorities.
	/// </summary>
	public interface IRegularBand
	{
		/// <summary>
		/// Gets sort priority of the band.
		/// </summary>
		int SortPriority { get; }
		/// <summary>
		/// Renders the items of the band.
		/// </summary>
		void Render();
	}
}
