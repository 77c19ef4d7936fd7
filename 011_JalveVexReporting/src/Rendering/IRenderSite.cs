using System;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.Rendering
{
	/// <summary>
	/// Defines the site to hold the render. The site should directly supports rendering to HTML and directly preview.
	/// </summary>
	public interface IRenderSite
	{
		/// <summary>
		/// Notifies the start of a progress bar.
		/// </summary>
		void ProgressStart();
		/// <summary>
		/// Notifies the end of a progress bar.
		/// </summary>
		void ProgressEnd();

		/// <summary>
		/// Shows a message in the progress bar by the messager of a render process.
		/// </summary>
		/// <param name="state"> Message of process state </param>
		/// <param name="subState"> Message of process substate </param>
		void ShowProgress(string state, string subState);
		/// <summary>
		/// Shows an error exception.
		/// </summary>
		/// <param name="e"> Exception to show. </param>
		void ShowError(Exception e);

		/// <summary>
		/// Notifies the creation of a document.
		/// </summary>
		/// <param name="document"> Document to create. </param>
		void DocumentCreated(Document document);
		/// <summary>
		/// Notifies the completion of a rendering process with the specified document.
		/// </summary>
		/// <param name="document"> Document the process embeded. </param>
		void DocumentCompleted(Document document);

		/// <summary>
		/// Raises event to cancel rendering.
		/// </summary>
		event EventHandler CancelRender;

		/// <summary>
		/// Handles render exceptions.
		/// </summary>
		/// <param name="e"> Exception to handle. </param>
		void HandleException(Exception e);
	}
}
