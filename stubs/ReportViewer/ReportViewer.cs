// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (Microsoft ReportViewer): the viewer control with the members parts 008 and 014 call.
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// A WinForms control that holds a local report, its display and zoom settings and raises the viewer events.
    /// It does not lay out RDLC itself: RefreshReport raises RenderingBegin and, unless that was cancelled,
    /// shows the report's data (its first data source) as a read-only table and raises RenderingComplete.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private LocalReport localReport = new LocalReport();
        private DisplayMode displayMode = DisplayMode.Normal;
        private ZoomMode zoomMode = ZoomMode.Percent;
        private int zoomPercent = 100;
        private PrinterSettings printerSettings = new PrinterSettings();
        private readonly DataGridView data = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public ReportViewer()
        {
            Controls.Add(data);
            ShowExportButton = true;
            ShowParameterPrompts = true;
            ShowRefreshButton = true;
            ShowBackButton = true;
            ShowFindControls = true;
        }

        public LocalReport LocalReport { get { return localReport; } }
        public IReportViewerMessages Messages { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowParameterPrompts { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowBackButton { get; set; }
        public bool ShowFindControls { get; set; }
        public DisplayMode DisplayMode { get { return displayMode; } }

        public PrinterSettings PrinterSettings
        {
            get { return printerSettings; }
            set
            {
                printerSettings = value;
                OnPageSettingsChanged(EventArgs.Empty);
            }
        }

        public ZoomMode ZoomMode
        {
            get { return zoomMode; }
            set
            {
                zoomMode = value;
                OnZoomChange(new ZoomChangeEventArgs(zoomMode, zoomPercent));
            }
        }

        public int ZoomPercent
        {
            get { return zoomPercent; }
            set
            {
                zoomPercent = value;
                OnZoomChange(new ZoomChangeEventArgs(zoomMode, zoomPercent));
            }
        }

        public event ZoomChangedEventHandler ZoomChange;
        public event ReportErrorEventHandler ReportError;
        public event EventHandler PageSettingsChanged;
        public event CancelEventHandler RenderingBegin;
        public event RenderingCompleteEventHandler RenderingComplete;
        public event ReportExportEventHandler ReportExport;
        public event SearchEventHandler Search;
        public event PageNavigationEventHandler PageNavigation;

        public void SetDisplayMode(DisplayMode mode)
        {
            displayMode = mode;
        }

        /// <summary>
        /// Drops the loaded report and its data sources and returns display and zoom to their defaults.
        /// </summary>
        public void Reset()
        {
            localReport = new LocalReport();
            displayMode = DisplayMode.Normal;
            zoomMode = ZoomMode.Percent;
            zoomPercent = 100;
            data.DataSource = null;
        }

        public void RefreshReport()
        {
            CancelEventArgs begin = new CancelEventArgs();
            if (RenderingBegin != null)
                RenderingBegin(this, begin);
            if (begin.Cancel)
                return;
            data.DataSource = localReport.DataSources.Count > 0 ? localReport.DataSources[0].Value : null;
            if (RenderingComplete != null)
                RenderingComplete(this, new RenderingCompleteEventArgs());
        }

        protected virtual void OnZoomChange(ZoomChangeEventArgs e)
        {
            if (ZoomChange != null)
                ZoomChange(this, e);
        }

        protected virtual void OnPageSettingsChanged(EventArgs e)
        {
            if (PageSettingsChanged != null)
                PageSettingsChanged(this, e);
        }
    }
}
