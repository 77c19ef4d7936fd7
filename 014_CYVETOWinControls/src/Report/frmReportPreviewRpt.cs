using System;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Nahled Crystal sestavy (ReportDocument) v prohlizeci; tisk s moznosti zrusit ho pred tiskem.
    /// </summary>
    public class frmReportPreviewRpt : frmReportPreview
    {
        public CrystalDecisions.Windows.Forms.CrystalReportViewer crViewer;
        private bool tiskBezNahledu = false;

        public event EventHandler AfterPrint;
        public event CancelEventHandler BeforePrint;

        /// <summary>
        /// Doklad, ke kteremu sestava patri (napr. pro ulozeni do DMS).
        /// </summary>
        public LLReportData LLReportData { get; set; }

        public frmReportPreviewRpt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// tiskBezNahledu: sestava se jen tiskne (PrintDocument), v prohlizeci se nezobrazuje.
        /// </summary>
        public frmReportPreviewRpt(bool tiskBezNahledu)
            : this()
        {
            this.tiskBezNahledu = tiskBezNahledu;
        }

        public override void ShowReport()
        {
            IsReportDocument = ReportObject is ReportDocument;
            nastavOrientaci();
            if (!tiskBezNahledu)
                crViewer.ReportSource = ReportObject;
        }

        /// <summary>
        /// Pri startu aplikace jednou zobrazi (a hned uvolni) sestavu, aby byl prohlizec pripraven.
        /// </summary>
        public void MakeStatUpReport(ref ReportDocument report)
        {
            crViewer.ReportSource = report;
            crViewer.ReportSource = null;
        }

        /// <summary>
        /// Tisk sestavy: BeforePrint ho muze zrusit; orientace papiru se vezme z definice sestavy.
        /// </summary>
        public void PrintDocument(PrintDialog printDialog)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforePrint != null)
                BeforePrint(this, e);
            if (e.Cancel)
                return;
            nastavOrientaci();
            crViewer.ReportSource = ReportObject;
            if (AfterPrint != null)
                AfterPrint(this, EventArgs.Empty);
        }

        private void nastavOrientaci()
        {
            ReportDocument report = ReportObject as ReportDocument;
            if (report == null || DefiniceSestavy == null)
                return;
            report.PrintOptions.PaperOrientation = DefiniceSestavy.ReportPaperOrientation.Equals(ReportUtility.ReportPaperOrientations.Landscape)
                ? PaperOrientation.Landscape : PaperOrientation.Portrait;
        }

        private void InitializeComponent()
        {
            this.crViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // crViewer
            // 
            this.crViewer.Dock = DockStyle.Fill;
            this.crViewer.Name = "crViewer";
            this.crViewer.ActiveViewIndex = -1;
            this.crViewer.DisplayGroupTree = false;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.crViewer);
            // 
            // frmReportPreviewRpt
            // 
            this.Name = "frmReportPreviewRpt";
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
