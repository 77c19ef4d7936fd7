// Stand-in for CrystalDecisions.Windows.Forms.CrystalReportViewer (Crystal Reports): the viewer control with the settings part 014 sets.
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// A panel that holds the report it is given and its view settings. It does not draw Crystal layouts:
    /// it shows the report's data (the first table of its data set) as a read-only table.
    /// </summary>
    public class CrystalReportViewer : Control
    {
        private readonly DataGridView data = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(data);
        }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                object zdroj = value is ReportDocument ? ((ReportDocument)value).DataSource : null;
                data.DataSource = zdroj is DataSet ? (((DataSet)zdroj).Tables.Count > 0 ? ((DataSet)zdroj).Tables[0] : null) : zdroj;
            }
        }
        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
        public bool ShowGotoPageButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowPageNavigateButtons { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowTextSearchButton { get; set; }
        /// <summary>The zoom level last asked for (part 014 asks for 2, the whole page).</summary>
        public int ZoomLevel { get; private set; }

        public BorderStyle BorderStyle { get; set; }

        public void Zoom(int zoomLevel)
        {
            ZoomLevel = zoomLevel;
            Invalidate();
        }
    }
}
