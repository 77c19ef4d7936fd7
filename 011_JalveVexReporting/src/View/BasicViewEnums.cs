using System;

namespace JalveVex.Reporting.View
{
	/// <summary>
	/// Specifies view mode.
	/// </summary>
	public enum ViewMode
	{
		/// <summary>
		/// Single visible page.
		/// </summary>
		SinglePage,
		/// <summary>
		/// Continuous all pages.
		/// </summary>
		ContinuedPage,
	}

	/// <summary>
	/// Specifies zoom mode.
	/// </summary>
	public enum ZoomMode
	{
		/// <summary>
		/// Scaled zoom.
		/// </summary>
		Scale,
		/// <summary>
		/// Whole page.
		/// </summary>
		WholePage,
		/// <summary>
		/// Page width.
		/// </summary>
		PageWidth,
	}

	/// <summary>
	/// Specifies mouse mode.
	/// </summary>
	public enum MouseMode
	{
		/// <summary>
		/// View position.
		/// </summary>
		Pan,
		/// <summary>
		/// Unlike Pan, these members change the zoom instead of the view position.
		/// </summary>
		ZoomIn,
		ZoomOut,
		/// <summary>
		/// DynamicZoom changes scale while dragging; WindowZoom zooms to a dragged rectangle.
		/// </summary>
		DynamicZoom,
		WindowZoom,
	}

	/// <summary>
	/// Specifies find direction.
	/// </summary>
	public enum FindDirection
	{
		/// <summary>
		/// Up searches toward earlier pages and Down toward later ones.
		/// </summary>
		Up,
		Down,
	}
	/// <summary>
	/// Specifies find scope.
	/// </summary>
	public enum FindScope
	{
		/// <summary>
		/// From the begining.
		/// </summary>
		FromBegin,
		/// <summary>
		/// From the current.
		/// </summary>
		FromCurrent,
	}

	/// <summary>
	/// Delegate for view events.
	/// </summary>
	public delegate void ReportViewEventHandler(object Sender, ReportViewEventArgs e);

	/// <summary>
	/// Delegate for find events.
	/// </summary>
	public delegate void FindEventHandler(object sender, FindEventArgs e);
}
