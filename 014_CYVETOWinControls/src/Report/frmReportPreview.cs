using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;

namespace CYVETO.WinControls.Report
{
	/// <summary>
	/// Zakladni predkova trida pro formulare pro ukazani reportu
	/// </summary>
	public class frmReportPreview : CYVETO.WinControls.BasicForms.frmOkZrus
	{
        private bool isReportDocument = false;
        private System.Data.DataSet dataSource = null;
        private string paperSize = "A4";
        private bool isFilterOnReport = false;
        private object reportObject = null;
        private DefiniceSestavy definiceSestavy = null;
        private PraAgenda agenda = null;

        /// <summary>
        /// Prislusny <see cref="PraAgenda"/>
        /// </summary>
        public PraAgenda Agenda
        {
            get { return agenda; }
            set { agenda = value; }
        }


        /// <summary>
        /// Informuje jestli report je dokument (OE, TR, PP, ... atd.)
        /// </summary>
        public bool IsReportDocument
        {
            get { return isReportDocument; }
            set { isReportDocument = value; }
        }
        /// <summary>
        /// DataSet pro report
        /// </summary>
        public System.Data.DataSet DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        /// <summary>
        /// Velikost papiru
        /// </summary>
        public string PaperSize
        {
            get { return paperSize; }
            set { paperSize = value; }
        }
        /// <summary>
        /// Informuje jestli se data filtruji primo na reportu, ci v data
        /// </summary>
        public bool IsFilterOnReport
        {
            get { return isFilterOnReport; }
            set { isFilterOnReport = value; }
        }
        /// <summary>
        /// Objekt nebo cesta k reportu
        /// </summary>
        public object ReportObject
        {
            get { return reportObject; }
            set { reportObject = value; }
        }
        /// <summary>
        /// Definice sestavy
        /// </summary>
        public CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
        {
            get { return definiceSestavy; }
            set { definiceSestavy = value; }
        }

        /// <summary>
        /// Referencni soubor pro report
        /// </summary>
        private string reportFileName = null;
        /// <summary>
        /// Referencni soubor pro report
        /// </summary>
        public string ReportFileName
        {
            get { return reportFileName; }
            set { reportFileName = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
		public frmReportPreview()
		{
			InitializeComponent();			
		}

        /// <summary>
        /// Vytvori report a pusti do nej data, pote jej zobrazi
        /// </summary>
        public virtual void ShowReport()
        {
        }

        /// <summary>
        /// Vymeni data v systemu za nova, napriklad aby nemuseli existovat dve ruzne Load procedury v reportech na dodaciListu... 
        /// </summary>
        public virtual void ZmenDataSource(System.Data.DataSet newDs)
        {
        }


        /// <summary>
        /// Zahashuje data reportu
        /// </summary>
        public string GetDataSourceHash()
        {
            // Null means there was nothing to hash: no DataSet, or a DataSet with no tables.
            // Callers must handle a null result rather than assume they get a hash string.
            string retval = null;
            // The hash covers whatever the virtual GetReportDataSourceForHash returns. A subclass
            // that overrides it can hash different data than DataSource.
            System.Data.DataSet ds = GetReportDataSourceForHash();
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
                retval =  Utility.DataSetComputeHash(ds);
            return retval;
        }

        /// <summary>
        /// Vrati source pro report
        /// </summary>
        protected virtual System.Data.DataSet GetReportDataSourceForHash()
        {
            System.Data.DataSet ds = null;
            ds = DataSource;
            return ds;
        }

        /// <summary>
        /// The base form always returns -1 as the page number. Only derived previews that override
        /// this report a real page.
        /// </summary>
        public virtual int GetCurrentPageNumber()
        {
            return -1;
        }

        /// <summary>
        /// Panel, ktery prekryje formular, kdyz je zakazany
        /// </summary>
        private System.Windows.Forms.Panel cekaciPanel;
        protected void placniTamCekaciPanel(bool placni)
        {
            try
            {
                // The panel is created once and reused. Each later call only shows or hides it and
                // adds or removes it from Controls.
                if (cekaciPanel == null)
                {
                    cekaciPanel = new System.Windows.Forms.Panel();
                    cekaciPanel.Location = new System.Drawing.Point(0, 0);
                    // Dock Fill sizes the panel over the whole client area, so it stays covering
                    // the form when the form is resized.
                    cekaciPanel.Dock = DockStyle.Fill;
                }

                cekaciPanel.Visible = placni;
                if (placni)
                {
                    // The panel is added and brought to the front so that it sits above every
                    // control already on the form and hides them.
                    this.Controls.Add(cekaciPanel);
                    cekaciPanel.BringToFront();
                }
                else
                    this.Controls.Remove(cekaciPanel);

                // Refresh repaints the panel at once, so the change shows even if the caller
                // blocks the UI thread afterwards.
                cekaciPanel.Refresh();
            }
            catch (Exception exc)
            {
                // Any failure here goes to the user error handler instead of propagating, so
                // SetEnabled never throws to its caller.
                CYVETOErrors.UserErrors(exc);
            }
        }
        /// <summary>
        /// Disabling the form shows the covering panel and enabling it removes the panel. The
        /// controls themselves are not disabled, only hidden behind the panel.
        /// </summary>
        public virtual void SetEnabled(bool enabled)
        {
            placniTamCekaciPanel(!enabled);
        }
        #region subreports
        /// <summary>
        /// The subreport dictionaries start out null. Readers must check for null before indexing
        /// into them.
        /// </summary>
        private Dictionary<string, object> _subReportObject;
        public Dictionary<string, object> SubReportObject
        {
            get { return _subReportObject; }
            set { _subReportObject = value; }
        }

        private Dictionary<string, Dictionary<string, string>> _subReportValues;
        public Dictionary<string, Dictionary<string, string>> SubReportValues
        {
            get { return _subReportValues; }
            set { _subReportValues = value; }
        }

        private Dictionary<string, string> _reportMainValues;
        public Dictionary<string, string> ReportMainValues
        {
            get { return _reportMainValues; }
            set { _reportMainValues = value; }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
	}
}
