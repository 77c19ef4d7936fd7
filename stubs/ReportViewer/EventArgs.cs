// Stand-in for the event arguments and handlers of Microsoft.Reporting.WinForms.ReportViewer (Microsoft ReportViewer).
using System;
using System.ComponentModel;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Event argument types for the viewer. Unlike ReportViewer, SearchEventArgs carries no search
    /// text and PageNavigationEventArgs no new page number, so their handlers get only Cancel.
    /// </summary>
    public delegate void ZoomChangedEventHandler(object sender, ZoomChangeEventArgs e);
    public delegate void ReportErrorEventHandler(object sender, ReportErrorEventArgs e);
    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);
    public delegate void ReportExportEventHandler(object sender, ReportExportEventArgs e);
    public delegate void SearchEventHandler(object sender, SearchEventArgs e);
    public delegate void PageNavigationEventHandler(object sender, PageNavigationEventArgs e);

    public class ZoomChangeEventArgs : EventArgs
    {
        public ZoomChangeEventArgs(ZoomMode zoomMode, int zoomPercent)
        {
            ZoomMode = zoomMode;
            ZoomPercent = zoomPercent;
        }

        public ZoomMode ZoomMode { get; private set; }
        public int ZoomPercent { get; private set; }
    }

    public class ReportErrorEventArgs : EventArgs
    {
        public ReportErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
        /// <summary>True: the host handled the error and the viewer ignores it.</summary>
        public bool Handled { get; set; }
    }

    public class RenderingCompleteEventArgs : EventArgs
    {
    }

    public class RenderingExtension
    {
        public RenderingExtension(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class ReportExportEventArgs : CancelEventArgs
    {
        public ReportExportEventArgs(RenderingExtension extension)
        {
            Extension = extension;
        }

        public RenderingExtension Extension { get; private set; }
    }

    public class SearchEventArgs : CancelEventArgs
    {
    }

    public class PageNavigationEventArgs : CancelEventArgs
    {
    }
}
