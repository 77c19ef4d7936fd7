/*
 * A Windows Forms user control that fills itself with a report viewer and, when given a URL,
 * downloads a serialized report document, deserializes it into a report generator and hands that
 * generator to the viewer. The generator and the PDF and HTML export filters are added to the
 * components container, so disposing the control releases them with it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Web;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.Components;
using JalveVex.Reporting.View;
using JalveVex.Basics.Serialization;

namespace WebReportViewer
{
    public class ReportViewer : UserControl
    {
        private JalveVex.Reporting.View.ReportViewer reportViewer1;
        private JalveVex.Reporting.Export.PDF.PDFExportFilter pdfExportFilter1;
        private JalveVex.Reporting.Export.Html.HtmlExportFilter htmlExportFilter1;
        private ReportGenerator reportGenerator1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts empty, so the getter returns an empty string rather than null until a URL is set.
        /// </summary>
        private string documentUrl = string.Empty;

        public ReportViewer()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportViewer1 = new JalveVex.Reporting.View.ReportViewer();
            this.pdfExportFilter1 = new JalveVex.Reporting.Export.PDF.PDFExportFilter(this.components);
            this.htmlExportFilter1 = new JalveVex.Reporting.Export.Html.HtmlExportFilter(this.components);
            this.reportGenerator1 = new JalveVex.Reporting.Components.ReportGenerator(this.components);
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ShowRefresh = false;
            this.reportViewer1.Size = new System.Drawing.Size(552, 416);
            this.reportViewer1.TabIndex = 0;
            // 
            // reportGenerator1
            // 
            this.reportGenerator1.DataSources = new JalveVex.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportGenerator1.Document = null;
            // 
            // ReportViewer
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.reportViewer1});
            this.Name = "ReportViewer";
            this.Size = new System.Drawing.Size(552, 416);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Sets or returns url of core report used
        /// </summary>
        [Description("Sets or returns url of core report file"), Category("Data")]
        public string DocumentUrl
        {
            get
            {
                return documentUrl;
            }
            set
            {
                documentUrl = value;
                // A null or empty value only stores the URL and leaves any previously loaded
                // report on screen.
                if (DocumentUrl != null && DocumentUrl != string.Empty)
                {
                    WebRequest webRequest = WebRequest.Create(DocumentUrl);
                    // The download runs synchronously inside the setter, and a failed request or
                    // unreadable document throws after documentUrl already holds the new value.
                    using (WebResponse webResponse = webRequest.GetResponse())
                    {
                        using (Stream stream = webResponse.GetResponseStream())
                        {
                            reportGenerator1.Document = (Document)new XmlSerializationManager().DeSerialize(stream);
                            // The generator object never changes, so clearing Source first makes
                            // the next assignment a change from null rather than a repeat of the
                            // same reference.
                            reportViewer1.Source = null;
                            reportViewer1.Source = reportGenerator1;
                        }
                    }
                }
            }
        }
    }
}
