using System;

namespace JalveVex.Reporting.Web
{
	/// <summary>
	/// Specifies view mode.
	/// </summary>
	public enum ViewMode
	{
		/// <summary>
		/// Single visisble page mode in HTML view.
		/// </summary>
		HtmlSinglePage,
		/// <summary>
		/// Whole report mode in HTML view.
		/// </summary>
		HtmlWholeReport,
		/// <summary>
		/// Report view in Windows forms.
		/// </summary>
		WindowsForms,
	}
	/// <summary>
	/// Specifies html pager position.
	/// </summary>
	public enum PagerPosition
	{
		/// <summary>
		/// Top.
		/// </summary>
		Top,
		/// <summary>
		/// Bottom.
		/// </summary>
		Bottom,
		/// <summary>
		/// Both.
		/// </summary>
		Both,
		/// <summary>
		/// None.
		/// </summary>
		None,
	}
}
