/*
 * Shows a report in the ReportViewer's local mode. ShowReport first clears the viewer. It then
 * loads the template from DefiniceSestavy.PathRpt when that file exists, adds the first table of
 * DataSource as the main data set and each SubReportObject pair as a further named data source.
 * Finally it sets landscape from the definition's paper orientation and refreshes.
 * DefiniceSestavy, DataSource and SubReportObject come from frmReportPreview and must be filled
 * before ShowReport is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Nahled RDLC sestavy: do prohlizece vlozi sablonu sestavy, data hlavni sestavy a podsestav
    /// a orientaci papiru podle definice sestavy.
    /// </summary>
    public class frmReportPreviewRdlc : frmReportPreview
    {
        public ReportViewer msReportViewer;

        public event EventHandler AfterPrint;
        public event CancelEventHandler BeforePrint;

        public frmReportPreviewRdlc()
        {
            InitializeComponent();
        }

        public override void ShowReport()
        {
            // Reset drops the earlier definition and data sources, so calling ShowReport again
            // does not pile up duplicate data sources.
            msReportViewer.Reset();
            // If the path is missing or the file does not exist, no template is loaded and the
            // viewer is refreshed with whatever definition it has.
            if (DefiniceSestavy != null && DefiniceSestavy.PathRpt != null && !DefiniceSestavy.PathRpt.IsNull
                && File.Exists(DefiniceSestavy.PathRpt.ToString()))
            {
                using (FileStream fs = File.OpenRead(DefiniceSestavy.PathRpt.ToString()))
                    msReportViewer.LocalReport.LoadReportDefinition(fs);
            }
            if (DataSource != null && DataSource.Tables.Count > 0)
            {
                // The name must match the data set name used in the template; a DataSet with an
                // empty name is registered as "NewDataSet". Only Tables[0] is passed on, and any
                // further tables are ignored.
                string jmenoDat = string.IsNullOrEmpty(DataSource.DataSetName) ? "NewDataSet" : DataSource.DataSetName;
                msReportViewer.LocalReport.DataSources.Add(new ReportDataSource(jmenoDat, DataSource.Tables[0]));
            }
            if (SubReportObject != null)
            {
                foreach (KeyValuePair<string, object> podsestava in SubReportObject)
                    msReportViewer.LocalReport.DataSources.Add(new ReportDataSource(podsestava.Key, podsestava.Value));
            }
            if (DefiniceSestavy != null)
            {
                // The settings are read, changed and assigned back, so the change to Landscape is
                // applied to the viewer.
                System.Drawing.Printing.PrinterSettings tiskarna = msReportViewer.PrinterSettings;
                tiskarna.DefaultPageSettings.Landscape = DefiniceSestavy.ReportPaperOrientation.Equals(ReportUtility.ReportPaperOrientations.Landscape);
                msReportViewer.PrinterSettings = tiskarna;
            }
            msReportViewer.RefreshReport();
        }

        private void InitializeComponent()
        {
            this.msReportViewer = new ReportViewer();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // msReportViewer
            // 
            this.msReportViewer.Dock = DockStyle.Fill;
            this.msReportViewer.Name = "msReportViewer";
            this.msReportViewer.Messages = new cCzechReportViewerMessages();
            this.msReportViewer.ShowParameterPrompts = false;
            this.msReportViewer.ShowBackButton = false;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.msReportViewer);
            // 
            // frmReportPreviewRdlc
            // 
            this.Name = "frmReportPreviewRdlc";
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
