using System;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Holds the modes a Report Viewer can be opened in.
    /// </summary>
    public class ReportViewerMode
    {
        /// <summary>
        /// Represents the type of ReportViewer mode.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// Print mode.
            /// </summary>
            Print = 0,
            /// <summary>
            /// Preview mode.
            /// </summary>
            Preview = 1,
            /// <summary>
            /// Design mode.
            /// </summary>
            Design = 2,
            /// <summary>
            /// Opens the report in a new window.
            /// </summary>
            NewWindow = 3
        }
    }
}
