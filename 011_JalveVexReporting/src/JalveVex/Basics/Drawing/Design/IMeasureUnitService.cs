namespace JalveVex.Basics.Drawing.Design
{
	/// <summary>
	/// A service provides measure units for a UI element.
	/// </summary>
	public interface IMeasureUnitService
	{
		/// <summary>
		/// Gets the unit.
		/// </summary>
		Unit MeasureUnit { get; }
	}
}
