using System.Drawing;
using System.Web.UI;

namespace JalveVex.Reporting.Export.Html
{
	/// <summary>
	/// Defines the interface for situations where the DomToHtmlConverter is embedded.
	/// </summary>
	public interface IHtmlContext
	{
		/// <summary>
		/// Gets an output stream with the current context where generated text is written.
		/// </summary>
		HtmlTextWriter Writer { get; }

		/// <summary>
		/// Adds an image to the context and returns the image path.
		/// </summary>
		/// <param name="bitmap"> Image to add. </param>
		/// <returns> Path of the image. </returns>
		string AddImage(Bitmap bitmap);

		/// <summary>
		/// Gets a value indicating if current context supports images.
		/// </summary>
		bool SupportImages { get; }

		/// <summary>
		/// Gets a value indicating the zoom scale in actual zoom mode.
		/// This value is the value Zoom of Document and ActualZoomFactor of HtmlExportArgs multiplied.
		/// </summary>
		float Scale { get; }

		/// <summary>
		/// Gets the measure units format string used in the context, i.e., "pt" for UI compatibility.
		/// </summary>
		string Units { get; }

		/// <summary>
		/// Formats the value in the measure unit used in the context, i.e., compatible with UI
		/// the result of FormatUnits(72) is 1pt.
		/// </summary>
		/// <param name="value"> Value to format. </param>
		/// <returns> Format string. </returns>
		string FormatUnits(float value);
	}
}
