namespace JalveVex.Reporting.Rendering
{
	/// <summary>
	/// Specifies how to solve exceptions when rendering.
	/// </summary>
	public enum ExceptionMode
	{
		/// <summary>
		/// Fail directly when an exception raises.
		/// </summary>
		Fail,
		/// <summary>
		/// Give a warning text when an exception raises.
		/// </summary>
		Warning,
		/// <summary>
		/// Ignore the exception.
		/// </summary>
		Ignore,
	}

	/// <summary>
	/// Represents the query result of an exception.
	/// It can be abort the process, ignore this exception only or ignore all exceptions,
	/// </summary>
	internal enum ExceptionQueryResult
	{
		/// <summary>
		/// Abort the process.
		/// </summary>
		Abort,
		/// <summary>
		/// Ignore this exception only.
		/// </summary>
		Ignore,
		/// <summary>
		/// Ignore all exceptions.
		/// </summary>
		IgnoreAll,
	}
}
