using System;
using System.Windows.Forms;

namespace JalveVex.Basics
{
	/// <summary>
	/// Describes how objects saved in a settings file.
	/// </summary>
	[Flags]
	public enum StoredTypes
	{
		/// <summary>
		/// No objects to load or save
		/// </summary>
		None = 0,
		/// <summary>
		/// Save to or load from a file.
		/// </summary>
		File = 0x0001,
		/// <summary>
		/// Save to or load from the clipboard.
		/// </summary>
		Clipboard = 0x0002,
		/// <summary>
		/// Save to or load from programmed code.
		/// </summary>
		Code = 0x0004,
		/// <summary>
		/// Save to or load from an programmed copy.
		/// </summary>
		Copy = 0x0008,
		/// <summary>
		/// Save to or load from any possible place.
		/// </summary>
		All = (File | Clipboard | Code | Copy),
	}
}
