namespace JalveVex.Basics.Utils
{
	/// <summary>
	/// Specifies type of auto constructor.
	/// </summary>
	public enum AutoConstructorKind
	{
		/// <summary>
		/// The spelling Standart is part of the public name, so renaming it breaks callers.
		/// </summary>
		Standart,
		Special,
	}
}
