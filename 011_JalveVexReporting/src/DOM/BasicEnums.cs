using System;

namespace JalveVex.Reporting.DOM
{
	/// <summary>
	/// Specifies the supported aggregate data type.
	/// </summary>
	public enum AggregateDataType
	{
		/// <summary>
		/// Numeric type used to accumulate an aggregate; Decimal avoids the rounding that Double
		/// can show on money sums.
		/// </summary>
		Integer, Double, Decimal
	}

	/// <summary>
	/// Specifies the script language.
	/// </summary>
	public enum ScriptLanguage
	{
		/// <summary>
		/// Visual Basic .NET language.
		/// </summary>
		VisualBasicNET,
		/// <summary>
		/// C# language.
		/// </summary>
		CSharp,
		/// <summary>
		/// Other languages as a custom code, for future extensions.
		/// </summary>
		Custom
	}
	/// <summary>
	/// Specifies the supported paper kind.
	/// </summary>
	public enum PaperKind
	{
		/// <summary>
		/// Custom is last, so existing members keep their integer values when sizes are appended
		/// before it.
		/// </summary>
		A2,
		A3,
		A4,
		A5,
		A6,
		B4,
		B5,
		Legal,
		Letter,
		Folio,
		Custom
	}
	/// <summary>
	/// Specifies the page orientation.
	/// </summary>
	public enum PageOrientation
	{
		/// <summary>
		/// Landscape swaps the width and height of the selected paper kind.
		/// </summary>
		Portrait,
		Landscape,
	}

	/// <summary>
	/// Specifies the PageBand Apperance in Pages.
	/// </summary>
	public enum PageBandMode
	{
		/// <summary>
		/// Appear in all pages.
		/// </summary>
		AllPages,
		/// <summary>
		/// Appear in odd pages.
		/// </summary>
		OddPages,
		/// <summary>
		/// Appear in even pages.
		/// </summary>
		EvenPages
	}
    /// <summary>
    /// Specifies the PictureBox SizeMode.
    /// </summary>
    public enum PictureSizeMode
    {
        /// <summary>
        /// Normal bitmap.
        /// </summary>
        Normal,
        /// <summary>
        /// Stretched bitmap.
        /// </summary>
        Stretch,
    }
}
