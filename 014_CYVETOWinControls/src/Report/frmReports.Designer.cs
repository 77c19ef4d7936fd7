using CYVETO.WinControls.Basic;
using System;
using System.ComponentModel;using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
 
namespace CYVETO.WinControls.Report
{
	public partial class frmReports : CYVETO.WinControls.Custom.AvFormBasedOnUserControl, CYVETO.WinControls.Interfaces.IDetailForm,CYVETO.CYVETOFramework.IOptionToXML
	{
        #region Atributy 

        public CYVETO.WinControls.Basic.AvTabControl avReportTab;
        private System.Windows.Forms.TabPage tabFilter;
        private System.Windows.Forms.TabPage tabSort;
        public System.Windows.Forms.TabPage tabReport;
        public CYVETO.WinControls.Agendy.AvTreeViewSCudly ObjectProZapinaniNacitani;
       
        private bool closing_form = false;
        private CYVETO.Sestavy.ReturnReport returnReport = null;
        private CYVETO.Sestavy.DefiniceSestavy definiceSestavy = null;
        private System.Data.DataSet dataSource = null;
        private string paperSize = "A4";
        private bool isFilterOnReport = false;
        private object reportObject = null;
        public object FrmReportPreviewWindow = null;
        private frmSort frmSort = null;
        public CYVETO.WinControls.Prizpusobeni.IfrmReportsSeVsemaVlastnostma frmFilter=null;
        private bool isCrystalReports = true;
        private System.Collections.Generic.Dictionary<string, object> subReportObject;//object reportnich souboru pro subreporty
        private System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> subReportValues;//pole stringovych parametru pro subreporty
        private System.Collections.Generic.Dictionary<string, string> reportMainValues;//string parametry hlavni sestavy
        /// <summary>
        /// Object reportnich souboru pro subreporty
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> SubReportObject
        {
            get { return subReportObject; }
            set  {  subReportObject = value;  }
        }   
        /// <summary>
        /// pole stringovych parametru pro subreporty
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> SubReportValues
        {
            get { return subReportValues; }
            set  {  subReportValues = value;}
        }
       /// <summary>
        /// string parametry hlavni sestavy
       /// </summary>
        public System.Collections.Generic.Dictionary<string, string> ReportMainValues
        {
            get { return reportMainValues; }
            set { reportMainValues = value; }
        }
        public bool NastavitAutomatVelikostOkna
        {
            get { return nastavitAutomatVelikostOkna; }
            set { nastavitAutomatVelikostOkna = value; }
        }
        private CYVETO.CYVETOFramework.PraAgenda agenda = null;
        private string reportFileName = null;
        private System.ComponentModel.Container components = null;
        private bool nastavitAutomatVelikostOkna = true;
        private LLReportData llData = null;
        private string guidForThread = null;
        private bool probihaNacitani = false;
        private string myNadpisNadForm = "";
        private System.Windows.Threading.DispatcherTimer timerProUkonceniNac;
        private bool pozadovaneProbiha = false;
        private string pozadovanyText = null;
        private bool nastavujuZevnitr = false;
        private System.Threading.Thread nacitaniTask = null;
        private object lastSelectedTab = null;
        private EventHandler afterPrint = null;
        private System.ComponentModel.CancelEventHandler beforePrint;
        
        #endregion
        #region Konstrukotry a dispose



        public frmReports(CYVETO.CYVETOFramework.PraAgenda agenda)
		{
			InitializeComponent();
            this.agenda = agenda;
           
		}

		 

		protected override void Dispose(bool disposing)
		{
            dispose();
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}
		#endregion 

		#region Windows Form Designer generated code
		 
		private void InitializeComponent()
		{
            this.avReportTab = new CYVETO.WinControls.Basic.AvTabControl();
            this.tabFilter = new System.Windows.Forms.TabPage();
            this.tabSort = new System.Windows.Forms.TabPage();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DolniPanel
            // 
            this.DolniPanel.BackColor = System.Drawing.SystemColors.Highlight;
            this.DolniPanel.Location = new System.Drawing.Point(0, 692);
            this.DolniPanel.Size = new System.Drawing.Size(900, 8);
            // 
            // HorniPanel
            // 
            this.HorniPanel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.HorniPanel.Controls.Add(this.avReportTab);
            this.HorniPanel.Size = new System.Drawing.Size(900, 692);
            // 
            // avReportTab
            // 
            this.avReportTab.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.avReportTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avReportTab.Location = new System.Drawing.Point(0, 0);
            this.avReportTab.Name = "avReportTab";
            this.avReportTab.SelectedIndex = 0;
            this.avReportTab.Size = new System.Drawing.Size(900, 692);
            this.avReportTab.TabIndex = 0;
            this.avReportTab.SelectedIndexChanged += new System.EventHandler(this.AvReportTab_SelectedIndexChanged);
            // 
            // tabFilter
            // 
            this.tabFilter.Location = new System.Drawing.Point(4, 4);
            this.tabFilter.Name = "tabFilter";
            this.tabFilter.Size = new System.Drawing.Size(800, 406);
            this.tabFilter.TabIndex = 0;
            this.tabFilter.Text = "Výběrová kritéria";
            // 
            // tabSort
            // 
            this.tabSort.Location = new System.Drawing.Point(4, 4);
            this.tabSort.Name = "tabSort";
            this.tabSort.Size = new System.Drawing.Size(800, 406);
            this.tabSort.TabIndex = 1;
            this.tabSort.Text = "Třídící kritéria";
            // 
            // tabReport
            // 
            this.tabReport.Location = new System.Drawing.Point(4, 4);
            this.tabReport.Name = "tabReport";
            this.tabReport.Size = new System.Drawing.Size(800, 406);
            this.tabReport.TabIndex = 2;
            this.tabReport.Text = "Náhled";
            // 
            // frmReports
            // 
            this.Name = "frmReports";
            this.Size = new System.Drawing.Size(900, 700);
            this.ClosingForm += new System.ComponentModel.CancelEventHandler(this.frmReports_ClosingForm);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        
        public void SaveOptionToXML()
        {
            if (frmFilter != null)
                this.recSaveOptionToXML(frmFilter as Control, 0);

        }
        public void ReadOptionFromXML()
        {
            if (frmFilter != null) this.recReadOptionFromXML(frmFilter as Control, 0);
        }
        private void recSaveOptionToXML(System.Windows.Forms.Control ctrl, int uroven)
        {
            try
            {
                foreach (Control control in ctrl.Controls)
                {
                    if (control is CYVETO.CYVETOFramework.IOptionToXML)
                    {
                        ((CYVETO.CYVETOFramework.IOptionToXML)control).SaveOptionToXML();
                    }
                    else 
                    {
                        if(uroven<4)
                        recSaveOptionToXML(control, (uroven + 1));
                    }
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }
        private void recReadOptionFromXML(System.Windows.Forms.Control ctrl, int uroven)
        {
            try
            {
                foreach (Control control in ctrl.Controls)
                {
                    if (control is CYVETO.CYVETOFramework.IOptionToXML)
                    {
                        ((CYVETO.CYVETOFramework.IOptionToXML)control).ReadOptionFromXML();
                    }
                    else
                    {
                        if (uroven < 4)
                        recReadOptionFromXML(control, (uroven + 1));
                    }
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }

        #region IDetailForm

        public void Nacti(string uid, System.Data.DataRow dr)
        {
        }

        #endregion

        #region PrepareTabsAndForms

        public void PrepareTabsAndForms(string IDProc)
        {
            CYVETO.Sestavy.DefiniceSestavy definice = new CYVETO.Sestavy.DefiniceSestavy(CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.CUzivatel_id, System.Environment.MachineName);
            definice = CYVETO.Sestavy.cDefiniceSestavySingl_Proxy.LoadDefiniciSestavyZIDProc(definice, IDProc);
            this.PrepareTabsAndForms(ref definice, null, null, null, null);
        }

        public void PrepareTabsAndForms(ref CYVETO.Sestavy.DefiniceSestavy definiceSestavy, System.Data.DataSet dataSource =null, EventHandler poTisku=null, System.ComponentModel.CancelEventHandler predTiskem = null, LLReportData llData = null)
        {
            this.llData = llData;
            try
            {
                if (this.lastSelectedTab == this.tabReport)
                    this.afterTabReportClosed();
            }
            finally
            {
                if (this.avReportTab.TabPages.Count == 0)
                    this.lastSelectedTab = null;
                else
                    this.lastSelectedTab = this.avReportTab.SelectedTab;
            }
           
            this.SaveOptionToXML();

            this.beforePrint += predTiskem;
            this.afterPrint = poTisku;
            this.dataSource = dataSource;
            this.definiceSestavy = definiceSestavy;
            isCrystalReports = CYVETO.CYVETOFramework.ReportUtility.IsCrystalReports();
            UkazSpodniCudly(false);
            HorniPanel.Dock = DockStyle.Fill;
             CYVETO.CYVETOFramework.ReportUtility.SetSideProcessingAndFormat(ref this.definiceSestavy);
            if (this.frmFilter != null)
            {

                ulozitFilter();

                this.objectsToDispose.Remove(this.frmFilter);
                CYVETO.CYVETOFramework.KontrolaPameti.TryToDisposeNotNull(this.frmFilter);
                this.frmFilter = null;
            }

          
            ClearAllControls();
            if (this.definiceSestavy.HaveReport)
            {
                this.vytvorAVlozFilter();
                this.vytvorAVlozSort();
                this.avReportTab.Controls.Add(this.tabReport);
                this.setFormulaFields();
                if (avReportTab.TabPages.Count > 0)
                    avReportTab.SelectedIndex = 0;
                returnReport = new CYVETO.Sestavy.ReturnReport();
                this.nastavNadpis();
                this.ReadOptionFromXML();
                if (this.frmFilter != null)
                {
                    this.nahratFilter();
                }
                else
                {
                    if (this.nastavitAutomatVelikostOkna) this.nastavAutomatVelikostOkna();
               }


            }
            else
            {
                this.frmFilter = null;
            }
        }
        #endregion

        private void nastavNadpis()
        {
            string nadpis = null;
            if (agenda != null) nadpis += agenda.Label;
            if (!this.definiceSestavy.CisloSestavy.IsNull) nadpis += " " + definiceSestavy.CisloSestavy.ToString();
            this.NadpisNadForm = nadpis; 
        }

        private void nastavAutomatVelikostOkna()
        {
            int vyskaOKna = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height  - 
                System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 10;
            int sirkaOKna = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 
                System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 3;
            this.Height = vyskaOKna;
            this.Width = sirkaOKna;
        }

        #region VytvorAVlozSort, VytvorAVlozFilter

        /// <summary>
        /// Pokud sestava ma trideni, tak ho zde vytvori a ulozi do panelu.
        /// </summary>
        private void vytvorAVlozSort()
        {
            if (this.definiceSestavy.HaveSort)
            {
                
                this.frmSort = new frmSort(null, null, this.definiceSestavy);
                this.objectsToDispose.Add(this.frmSort);
                this.frmSort.Top = 0;
                this.frmSort.Left = 0;
                this.frmSort.Dock = DockStyle.Fill;
                this.tabSort.Controls.Add(this.frmSort);
                this.avReportTab.Controls.Add(this.tabSort);
            }
        }

        private void vytvorAVlozFilter()
        {
            Control ctrl;
            if (this.definiceSestavy.HaveFilter)
            {
                if (definiceSestavy.ObecnaSestava)
                {
                    this.frmFilter = CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.VratFrmReports();
                    this.objectsToDispose.TryAdd(this.frmFilter);
                    this.frmFilter.NactiSeZDefiniceSestavy(this.definiceSestavy);
                }
                else
                {
                    if(CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.ObjektProStareSestavy!=null)
                    {
                        this.frmFilter =  
                            ((CYVETO.WinControls.Prizpusobeni.ISestavyOld)CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.ObjektProStareSestavy).
                            ReturnFilter(ref definiceSestavy);
                        this.objectsToDispose.TryAdd(this.frmFilter);
                    }
                }
            
                if (this.definiceSestavy.HaveFilter)
                {
                    ctrl = this.frmFilter as Control;
                    ctrl.Top = 0;
                    ctrl.Left = 0;
                    ctrl.Dock = DockStyle.Fill;
                    try
                    {
                        this.tabFilter.Controls.Add(ctrl);
                    }
                    catch (OutOfMemoryException)
                    {
                        CYVETO.WinControls.Utils.Utils.ClearAndDisposeControls(this.tabFilter.Controls);
                        this.tabFilter.Controls.Add(ctrl);
                    }
                    try
                    {
                        this.avReportTab.Controls.Add(this.tabFilter);
                    }
                    catch (OutOfMemoryException)
                    {
                        CYVETO.WinControls.Utils.Utils.ClearAndDisposeControls(this.avReportTab.Controls);
                        this.avReportTab.Controls.Add(this.tabFilter);

                    }
                }
            }
        }
        #endregion

        #region createReportPreview
        /// <summary>
        /// vytvori objekt zobrazeni sestavy v zavislosi na typu sestavy
        /// </summary>
        private void createReportPreview()
        {
            if (isCrystalReports && (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.CrystalReports)))
            {
                if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewRpt)
                {
                    Utility.DisposeReportDocument(reportObject);
                    Utility.DeleteReportFile(reportFileName);
                    objectsToDispose.Remove(FrmReportPreviewWindow);
                    CYVETO.CYVETOFramework.KontrolaPameti.DisposeNotNull((IDisposable)(FrmReportPreviewWindow as frmReportPreviewRpt));
                    FrmReportPreviewWindow = null;
                }
                FrmReportPreviewWindow = new frmReportPreviewRpt();
                this.objectsToDispose.Add(FrmReportPreviewWindow as frmReportPreviewRpt);
                ((frmReportPreviewRpt)FrmReportPreviewWindow).LLReportData = llData;
                ((frmReportPreviewRpt)FrmReportPreviewWindow).AfterPrint += afterPrint;
                ((frmReportPreviewRpt)FrmReportPreviewWindow).BeforePrint += beforePrint;

            }
            else
            {
                if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.AdobeReader) || definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.WebView))
                {
                    if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewBrowser)
                    {
                        ((frmReportPreviewBrowser)FrmReportPreviewWindow).WebBrowser.DisposeWebDocument();
                        Utility.DeleteReportFile(reportFileName);
                        objectsToDispose.Remove(FrmReportPreviewWindow);
                        CYVETO.CYVETOFramework.KontrolaPameti.DisposeNotNull((IDisposable)(FrmReportPreviewWindow as frmReportPreviewBrowser));
                        FrmReportPreviewWindow = null;
                    }
                    FrmReportPreviewWindow = new frmReportPreviewBrowser();
                    this.objectsToDispose.Add(FrmReportPreviewWindow as frmReportPreviewBrowser);
                    ((frmReportPreviewBrowser)FrmReportPreviewWindow).AfterPrint += afterPrint;
                    ((frmReportPreviewBrowser)FrmReportPreviewWindow).BeforePrint += beforePrint;
                }
                else if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc))
                {
                    if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewRdlc)
                    {
                        try
                        {
                            ((frmReportPreviewRdlc)FrmReportPreviewWindow).msReportViewer.Reset();
                        }
                        catch
                        {
                        }
                        objectsToDispose.Remove(FrmReportPreviewWindow);
                        CYVETO.CYVETOFramework.KontrolaPameti.DisposeNotNull((IDisposable)(FrmReportPreviewWindow as frmReportPreviewRdlc));
                        FrmReportPreviewWindow = null;
                    }
                    FrmReportPreviewWindow = new frmReportPreviewRdlc();
                    this.objectsToDispose.Add(FrmReportPreviewWindow as frmReportPreviewRdlc);
                    ((frmReportPreviewRdlc)FrmReportPreviewWindow).AfterPrint += afterPrint;
                    ((frmReportPreviewRdlc)FrmReportPreviewWindow).BeforePrint += beforePrint;
                }
            }

            ((frmReportPreview)FrmReportPreviewWindow).Top = 0;
            ((frmReportPreview)FrmReportPreviewWindow).Left = 0;
            ((frmReportPreview)FrmReportPreviewWindow).Dock = DockStyle.Fill;
        }
        #endregion

        private void ulozitFilter()
        {
            if (frmFilter.ProceduraSestavy != null)
                if (frmFilter.ProceduraSestavy == "cEM21" && frmFilter.ToString().IndexOf("frmEM21") > -1) frmFilter.SetSaveFilterValues();
            if (frmFilter.ProceduraSestavy != null)
                if (frmFilter.ProceduraSestavy == "cEM21a" && frmFilter.ToString().IndexOf("frmEM21a") > -1) frmFilter.SetSaveFilterValues();
        }

        private void nahratFilter()
        {
            if (frmFilter.ProceduraSestavy != null)
                if (frmFilter.ProceduraSestavy == "cEM21" && frmFilter.ToString().IndexOf("frmEM21") > -1) frmFilter.GetSavedFilterValues(null);
            if (frmFilter.ProceduraSestavy != null)
                if (frmFilter.ProceduraSestavy == "cEM21a" && frmFilter.ToString().IndexOf("frmEM21a") > -1) frmFilter.GetSavedFilterValues(null);
        }
        
        #region setFormulaFields
        /// <summary>
        /// Naplni formulaFields daty o zakladnich udajich
        /// </summary>
        private void setFormulaFields()
        {
            Hashtable formulaFields = new Hashtable();
            if (definiceSestavy.FormulaFields != null)
                formulaFields = definiceSestavy.FormulaFields;
            if (formulaFields != null)
            {
                string organizationName = "";

                System.Data.DataTable dt = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL(
                    CYVETO.CYVETOFramework.Session.Current.CStredisko_id.ToString(), "cOrganizaceToPrint", CYVETO.CYVETOFramework.Session.Current.ID);
                if (dt.Rows.Count > 0)
                    organizationName = dt.Rows[0]["uplnyNazevUtvaru"] == System.DBNull.Value ? "" : dt.Rows[0]["uplnyNazevUtvaru"].ToString();
                Utility.AddFormulaField(formulaFields, "organizace", organizationName);
                Utility.AddFormulaField(formulaFields, "ico", CYVETO.CYVETOFramework.Session.Current.ICO.ToString());
                Utility.AddFormulaField(formulaFields, "dic", CYVETO.CYVETOFramework.Session.Current.DIC.ToString());
                Utility.AddFormulaField(formulaFields, "t1", this.definiceSestavy.TitulekPopis);
                Utility.AddFormulaField(formulaFields, "autor", CYVETO.CYVETOFramework.Session.Current.JmenoZamestnance.ToString());
                Utility.AddFormulaField(formulaFields, "vytiskl", "Vytiskl: " + CYVETO.CYVETOFramework.Session.Current.LoginName.ToString() + ", " + CYVETO.CYVETOFramework.Session.Current.JmenoZamestnance.ToString());
                Utility.AddFormulaField(formulaFields, "ulice", CYVETO.CYVETOFramework.Session.Current.UliceUtvaru.ToString());
                Utility.AddFormulaField(formulaFields, "celaAdresa", CYVETO.CYVETOFramework.Session.Current.NazevUtvaru.ToString()
                    + ", " + CYVETO.CYVETOFramework.Session.Current.UliceUtvaru.ToString() + ", " + CYVETO.CYVETOFramework.Session.Current.PSCUtvaru.ToString()
                    + " " + CYVETO.CYVETOFramework.Session.Current.NazevObceUtvaru.ToString());
                Utility.AddFormulaField(formulaFields, "obec", CYVETO.CYVETOFramework.Session.Current.NazevObceUtvaru.ToString());
                Utility.AddFormulaField(formulaFields, "psc", CYVETO.CYVETOFramework.Session.Current.PSCUtvaru.ToString());
                Utility.AddFormulaField(formulaFields, "stat", CYVETO.CYVETOFramework.Session.Current.StatUtvaru.ToString());
                Utility.AddFormulaField(formulaFields, "AppID", CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString()); 
                Utility.AddFormulaField(formulaFields, "StoredProcedure", this.definiceSestavy.IDProc.ToString()  );
                this.definiceSestavy.FormulaFields = formulaFields;
                if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc))
                {
                    if (this.definiceSestavy.GeneralReportRdlc != null)
                    {
                        this.definiceSestavy.GeneralReportRdlc.Organizace = organizationName;
                        this.definiceSestavy.GeneralReportRdlc.Ic = 
                            CYVETO.CYVETOFramework.Session.Current.ICO.ToString(); 
                    }
                }
            }
        }
        #endregion

        #region ClearAllControls
        public  void ClearAllControls()
        {
            CYVETO.WinControls.Utils.Utils.ClearAndDisposeControls(tabFilter.Controls);
            CYVETO.WinControls.Utils.Utils.ClearAndDisposeControls(tabSort.Controls);
            CYVETO.WinControls.Utils.Utils.ClearAndDisposeControls(tabReport.Controls);
            try 
            {
                nastavujuZevnitr = true;
                avReportTab.Controls.Clear();
            }
            finally
            {
                nastavujuZevnitr = false;
            }

        }
        #endregion

        #region loadAndFinishReportThread

        private void loadAndFinishReportThread(object userActivityLog_o)
        {
            try
            {
                CYVETO.LanbeVan.Servis.cUserActivity userActivityLog = null;
                if (userActivityLog_o != null)         
                    userActivityLog = (CYVETO.LanbeVan.Servis.cUserActivity) userActivityLog_o;
                string guidTohotoVlakna = global::System.Guid.NewGuid().ToString().ToLower();
                this.guidForThread = guidTohotoVlakna;
                try
                {
                    try
                    {
                        nastavProbihaNacitaniDat(true, null);
                        this.reportObject = this.prepareReport(this.definiceSestavy, userActivityLog);
                        if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewRpt)
                        {
                            ((frmReportPreviewRpt)(this.FrmReportPreviewWindow)).DataSource = this.dataSource;
                            ((frmReportPreviewRpt)(this.FrmReportPreviewWindow)).PaperSize = this.paperSize;
                            ((frmReportPreviewRpt)(this.FrmReportPreviewWindow)).IsFilterOnReport = this.isFilterOnReport;

                        }
                        if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewBrowser)
                        {
                            ((frmReportPreviewBrowser)(this.FrmReportPreviewWindow)).DataSource = this.dataSource;
                            ((frmReportPreviewBrowser)(this.FrmReportPreviewWindow)).PaperSize = this.paperSize;
                            ((frmReportPreviewBrowser)(this.FrmReportPreviewWindow)).IsFilterOnReport = this.isFilterOnReport;
                        }
                        if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewRdlc)
                        {
                            ((frmReportPreviewRdlc)(this.FrmReportPreviewWindow)).DataSource = this.dataSource;
                            ((frmReportPreviewRdlc)(this.FrmReportPreviewWindow)).PaperSize = this.paperSize;
                            ((frmReportPreviewRdlc)(this.FrmReportPreviewWindow)).IsFilterOnReport = this.isFilterOnReport;
                            ((frmReportPreviewRdlc)(this.FrmReportPreviewWindow)).ReportMainValues = ReportMainValues;
                            ((frmReportPreviewRdlc)(this.FrmReportPreviewWindow)).SubReportObject = this.SubReportObject;
                            ((frmReportPreviewRdlc)(this.FrmReportPreviewWindow)).SubReportValues = this.SubReportValues;
                        }
                        this.AvInvoke(new CYVETO.CYVETOFramework.EmptyDelegate(this.placniToTamVInvoke));
                    }
                    catch (ThreadAbortException ex)
                    {
                        if (userActivityLog != null) userActivityLog.ZalogujError(ex);
                        CYVETO.Sys.SharedFramework.ResetAbort();
                        if (guidForThread == guidTohotoVlakna)
                            nastavProbihaNacitaniDat(false, null);
                    }
                    catch (Exception ex)
                    {
                        if (userActivityLog != null) userActivityLog.ZalogujError(ex);
                        if (guidForThread == guidTohotoVlakna)
                        {
                            nastavProbihaNacitaniDat(false, null);
                            if (ex is CYVETO.CYVETOFramework.Exceptions.EmptyReport)
                                CYVETO.WinControls.Basic.AvMessageBox.Show("Sestava neobsahuje žádná data.", "Tisk",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            else if (ex is System.Runtime.InteropServices.COMException)
                            {
                                if (ex.Message.IndexOf("Invalid pointer") > -1)
                                    CYVETO.WinControls.Basic.AvMessageBox.Show("Sestavu nelze zobrazit." +
                                        "Příliš velké množství dat.", "Tisk",
                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            else
                                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, this.Agenda);
                            if (this.IsHandleCreated)
                            {
                                if (this.InvokeRequired)
                                    this.AvInvoke(new CYVETO.CYVETOFramework.EmptyDelegate(this.nastavTabIndexNaNulaVlakno));
                                else
                                    this.nastavTabIndexNaNulaVlakno();
                            }
                        }
                    }
                }
                finally
                {
                    if (userActivityLog != null)
                        userActivityLog.DokonciLogovani(null);
                }
            }
            catch (ThreadAbortException)
            {
                CYVETO.Sys.SharedFramework.ResetAbort();
            }
        }
        #endregion

        private void nastavTabIndexNaNulaVlakno()
        { 
            try
            {
                if (this.avReportTab.TabPages.Count > 0)
                    this.avReportTab.SelectedIndex = 0;
                else
                    CYVETO.WinControls.Utils.Utils.ClearAndDisposeControls(this.avReportTab.Controls);
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }


        private void timerProUkonceniNac_Tick(object sender, EventArgs e)
        {
            if (((frmReportPreview)FrmReportPreviewWindow).GetCurrentPageNumber()>-1)
            {
                nastavProbihaNacitaniDat(false, null);
                if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Performance)
                {
                    if (this.Thisform != null)
                    {
                        this.Thisform.Refresh();
                        CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                        System.Threading.Thread.Sleep(1000);
                        CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                        this.Thisform.Close();
                    }
                }
            }

        }

        #region placniToTamVInvoke

        private void placniToTamVInvoke()
        {
            try
            {
                try
                {
                    nastavProbihaNacitaniDat(true, "probíhá vytváření sestavy");
                    if (FrmReportPreviewWindow is frmReportPreviewRpt)
                    {
                        if (components == null)
                            components = new Container();
                        timerProUkonceniNac = new System.Windows.Threading.DispatcherTimer();
                        timerProUkonceniNac.Interval = new TimeSpan(0, 0, 0, 0, 500);
                        timerProUkonceniNac.Tick +=
                            new EventHandler(timerProUkonceniNac_Tick);
                        timerProUkonceniNac.Start();
                    }
                    else
                        this.disposeTimer();
                    ((frmReportPreview)(this.FrmReportPreviewWindow)).ReportObject = this.reportObject;
                    ((frmReportPreview)(this.FrmReportPreviewWindow)).DefiniceSestavy = this.definiceSestavy;
                    ((frmReportPreview)(this.FrmReportPreviewWindow)).Agenda = this.agenda;
                    ((frmReportPreview)(this.FrmReportPreviewWindow)).ShowReport();
                    this.reportFileName = ((frmReportPreview)(this.FrmReportPreviewWindow)).ReportFileName;
                }
                catch (Exception ex)
                {
                    nastavProbihaNacitaniDat(false, null);
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
                }
            }
            finally
            {
                if (FrmReportPreviewWindow is frmReportPreviewBrowser || FrmReportPreviewWindow is frmReportPreviewRdlc)
                    nastavProbihaNacitaniDat(false, null);
            }
        }
        #endregion


        public override string NadpisNadForm
        {
            get
            {
                return base.NadpisNadForm;
            }
            set
            {
                base.NadpisNadForm = value;
                this.myNadpisNadForm = value;
            }
        }



        /// <summary>
        /// Nastaví informaci o tom, zda probíhá načítání dat sestavy.
        /// </summary>
        /// <param name="probiha"></param>
        private void nastavProbihaNacitaniDat(bool probiha, string text)
        {
            try
            {
                pozadovaneProbiha = probiha;
                pozadovanyText = text;
                if (this.IsHandleCreated)
                {
                    if (this.InvokeRequired)
                        this.AvInvoke(new CYVETO.CYVETOFramework.EmptyDelegate(this.nastavProbihaNacitaniDatVInvoke));
                    else
                        this.nastavProbihaNacitaniDatVInvoke();
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }
        }

        private void nastavProbihaNacitaniDatVInvoke()
        {
            try
            {
                if (!pozadovaneProbiha)
                    this.disposeTimer();

                if (!pozadovaneProbiha && this.nacitaniTask!=null)
                    zlikvidujThread(false);

                if (pozadovaneProbiha)
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                else
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                ((frmReportPreview)this.FrmReportPreviewWindow).SetEnabled(!pozadovaneProbiha);
                if (this.pozadovanyText == null || this.pozadovanyText == "")
                    this.pozadovanyText = "probíhá načítání sestavy";
                if (probihaNacitani != pozadovaneProbiha)
                    if (ObjectProZapinaniNacitani != null)
                        this.ObjectProZapinaniNacitani.NastavRucneProbihaNacitaniDat(pozadovaneProbiha, pozadovanyText);
                probihaNacitani = pozadovaneProbiha;
                base.NadpisNadForm = this.myNadpisNadForm;
                if (pozadovaneProbiha)
                    base.NadpisNadForm = base.NadpisNadForm + " [" + this.pozadovanyText + "]";
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }
        }

        private void zlikvidujThread(bool zaviraniFormu)
        {
            try
            {
                if (this.probihaNacitani && zaviraniFormu)
                {
                    this.guidForThread = "kukNaVejfuk";
                    killSQLProcess();
                }
                if (this.nacitaniTask != null)
                    this.nacitaniTask.Abort();
                this.nacitaniTask = null;
            }
            catch (ThreadAbortException)
            {
                CYVETO.Sys.SharedFramework.ResetAbort();
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }
        }

        public void UkonciNacitani(bool zobrazHlasku)
        {
            try
            {
                if (probihaNacitani)
                {
                    if(zobrazHlasku)
                        CYVETO.WinControls.Basic.AvMessageBox.Show("Právě probíhající načítání sestavy bude ukončeno.", "Info",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    if (probihaNacitani)
                    {
                        nastavProbihaNacitaniDat(false, null);
                        killSQLProcess();
                    }
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }
        }

        private void killSQLProcess()
        {
            try
            {
                string processName;
                string userInfo;
                if (this.definiceSestavy != null && !this.definiceSestavy.IDProc.IsNull)
                {
                    processName = this.definiceSestavy.IDProc.ToString();
                    if (!processName.ToLower().StartsWith("dsp_"))
                        processName = "dsp_" + processName;
                    if (!processName.ToLower().EndsWith("_select"))
                        processName = processName + "_select";
                    userInfo = "";
                    if (!CYVETO.CYVETOFramework.Session.Current.LoginName.IsNull)
                        userInfo = userInfo + "[" + CYVETO.CYVETOFramework.Session.Current.LoginName.ToString() + "] ";
                    if (!CYVETO.CYVETOFramework.Session.Current.JmenoZamestnance.IsNull)
                        userInfo = userInfo + CYVETO.CYVETOFramework.Session.Current.JmenoZamestnance.ToString();
                    CYVETO.CYVETOFramework.CYVETODataCommunication.KillProcessInDataStore(processName, userInfo, CYVETO.CYVETOFramework.Session.Current.ID, false, false);
                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }
        }
        #region zeptatAUkoncitNacitani, AvReportTab_SelectedIndexChanged

        /// <summary>
        /// Vraci true pokud se ma akce tabulatoru provest.
        /// </summary>
        /// <returns></returns>
        private bool zeptatAUkoncitNacitani()
        {
            bool result = true;
            if (probihaNacitani)
            {
                result = (CYVETO.WinControls.Basic.AvMessageBox.Show("Právě probíhá načítání sestavy, přejete si načítání ukončit?", "Info",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) ==
                    System.Windows.Forms.DialogResult.Yes);
                if (probihaNacitani)
                {
                    if (result)
                    {
                        this.nastavProbihaNacitaniDat(false, null);
                        killSQLProcess();
                    }
                    else
                    {
                        try
                        {
                            this.nastavujuZevnitr = true;
                            this.avReportTab.SelectedTab = this.tabReport;
                        }
                        catch
                        {
                        }
                        finally
                        {
                            this.nastavujuZevnitr = false;
                        }
                    }
                }
                else
                    result = true;
            }
            return result;
        }

        public void AvReportTab_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (!nastavujuZevnitr)
            {
                try
                {
                    if (lastSelectedTab == tabReport)
                    {
                        if (avReportTab.SelectedTab != tabReport)
                        {
                            bool zavolatTotoUkonceniNahledu = true;
                            if ((FrmReportPreviewWindow is frmReportPreviewRdlc || FrmReportPreviewWindow is frmReportPreviewBrowser) && closing_form)
                                zavolatTotoUkonceniNahledu = false;
                            if (zavolatTotoUkonceniNahledu)
                                afterTabReportClosed();
                        }
                    }
                    if (avReportTab.TabPages.Count != 0 && this.zeptatAUkoncitNacitani())
                    {
                        if (avReportTab.SelectedTab == tabReport)
                            this.showReportTab();
                    }
                }
                finally
                {
                    lastSelectedTab = avReportTab.SelectedTab;
                }
            }
		}

        private void afterTabReportClosed()
        {
            try
            {
                if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewRpt)
                {
                    object zdrojSestavy = getFrmReportPreviewRptReportSource();
                    if (zdrojSestavy is IDisposable)
                        (zdrojSestavy as IDisposable).Dispose();
                }
            }
            finally
            {
                if (FrmReportPreviewWindow != null && !(FrmReportPreviewWindow is frmReportPreviewRdlc))
                    CYVETO.WinControls.Utils.Utils.ClearAndDisposeControls(this.tabReport.Controls);
                this.DisposeObjectsAndFiles(true);
            }
        }

        private void showSortTab()
        {
            this.showFilterTab();
        }

        private void showFilterTab()
        {
            this.PrepareTabsAndForms(ref definiceSestavy, null, null, null, null);
        }

        private void showReportTab()
        {
            bool pokracovat = true;
            string cekaciOkno = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno("Probíhá příprava sestavy.");
            CYVETO.LanbeVan.Servis.cUserActivity userActivityLog = null;
            System.Collections.Hashtable filterParms;
            try
            {
                createReportPreview();
                nastavProbihaNacitaniDat(true, "probíhá příprava sestavy");
                userActivityLog= CYVETO.Sestavy.cPrepareReportObject.InitUserActivityLog(
                    definiceSestavy, "CYVETO.WinControls.Report.frmReports", "showReport");
                filterParms = new System.Collections.Hashtable();
                if (!definiceSestavy.HaveFilter || (definiceSestavy.HaveFilter && definiceSestavy.ObecnaSestava))
                {
                    if (this.frmFilter != null)
                    {
                        bool kontrolaProsla = true;
                        string where = "";
                        System.Collections.Hashtable additionalParms = null;
                        if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.WebTest)
                        {
                            where = this.frmFilter.Where;
                            additionalParms = this.frmFilter.AdditionalParms;
                        }
                        else
                            kontrolaProsla = this.frmFilter.CheckControl();

                        if (kontrolaProsla)
                        {
                            if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.WebTest)
                            {
                                this.frmFilter.Where = where;
                                this.frmFilter.AdditionalParms = additionalParms;
                            }
                            else
                                this.frmFilter.SetProcedureParams();
                            if (this.frmFilter != null)
                            {
                                this.nahratFormulaFieldsZFiltru();
                            }
                            if (this.frmFilter.CriteriaValidated())
                            {
                                this.frmFilter.SaveFilter();
                                definiceSestavy.WhereProNacteniDatSestavy = this.frmFilter.Where;
                                filterParms = this.frmFilter.AdditionalParms;
                                if (definiceSestavy.ObecnaSestava == true)
                                {
                                    if (definiceSestavy.UserModified == false || definiceSestavy.UserModified.IsNull)
                                    {
                                        definiceSestavy.PathRpt = frmFilter.JmenoRPTFajlu;
                                    }
                                    definiceSestavy.Titulek = this.frmFilter.Titulek;
                                    definiceSestavy.IDProc = this.frmFilter.ProceduraSestavy;
                                    definiceSestavy.ReportPaperOrientation = this.frmFilter.PaperOrientation;
                                    if (isCrystalReports && definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.CrystalReports))
                                    {
                                        if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewRpt)
                                        {
                                            if (this.frmFilter.AfterPrint != null)
                                                ((frmReportPreviewRpt)FrmReportPreviewWindow).AfterPrint += this.frmFilter.AfterPrint;
                                            if (this.frmFilter.BeforePrint != null)
                                                ((frmReportPreviewRpt)FrmReportPreviewWindow).BeforePrint += this.frmFilter.BeforePrint;
                                        }
                                    }
                                    if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewBrowser)
                                    {
                                        if (this.frmFilter.AfterPrint != null)
                                            ((frmReportPreviewBrowser)FrmReportPreviewWindow).AfterPrint += this.frmFilter.AfterPrint;
                                        if (this.frmFilter.BeforePrint != null)
                                            ((frmReportPreviewBrowser)FrmReportPreviewWindow).BeforePrint += this.frmFilter.BeforePrint;
                                    }
                                    if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewRdlc)
                                    {
                                        if (this.frmFilter.AfterPrint != null)
                                            ((frmReportPreviewRdlc)FrmReportPreviewWindow).AfterPrint += this.frmFilter.AfterPrint;
                                        if (this.frmFilter.BeforePrint != null)
                                            ((frmReportPreviewRdlc)FrmReportPreviewWindow).BeforePrint += this.frmFilter.BeforePrint;
                                    }

                                    if (this.frmFilter.DataSourceProSestavu != null)
                                    {
                                        System.Data.DataSet dataSetProSestavu = new System.Data.DataSet();
                                        dataSetProSestavu.Tables.Add(this.frmFilter.DataSourceProSestavu);
                                        this.dataSource = dataSetProSestavu;
                                    }
                                    if (this.definiceSestavy.HaveSort)
                                    {
                                        Utility.PrepareFormulaFields(this.frmFilter, ref this.definiceSestavy, this.frmSort.SortKriteriaCzech);
                                    }
                                    else
                                    {
                                        Utility.PrepareFormulaFields(this.frmFilter, ref this.definiceSestavy);
                                    }
                                }
                                else
                                {
                                    Hashtable formulaFields = new Hashtable();
                                    if (definiceSestavy.FormulaFields != null)
                                        formulaFields = definiceSestavy.FormulaFields;

                                    if (this.frmFilter.FiltrKriteriaCzech != null && this.frmFilter.FiltrKriteriaCzech.Trim().Length > 0)
                                    {
                                        Utility.AddFormulaField(formulaFields, "filter_k", "Filtr sestavy: " + this.frmFilter.FiltrKriteriaCzech.Trim());

                                    }
                                    else
                                        Utility.AddFormulaField(formulaFields, "filter_k", "Filtr sestavy: žádný");

                                    if (this.definiceSestavy.HaveSort)
                                    {
                                        if (this.frmSort.SortKriteriaCzech != null)
                                            Utility.AddFormulaField(formulaFields, "sort_k", "Třídění sestavy: " + this.frmSort.SortKriteriaCzech);
                                        else
                                            Utility.AddFormulaField(formulaFields, "sort_k", "Třídění sestavy: žádné");
                                    }
                                    definiceSestavy.FormulaFields = formulaFields;
                                    definiceSestavy.Titulek = this.frmFilter.Titulek;
                                    definiceSestavy.CisloSestavy = this.frmFilter.JmenoSestavy;
                                    definiceSestavy.PathRpt = this.frmFilter.JmenoRPTFajlu;
                                    definiceSestavy.ReportPaperOrientation = this.frmFilter.PaperOrientation;
                                }
                            }
                            else
                            {
                                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(cekaciOkno);
                                nastavProbihaNacitaniDat(false, null);
                                avReportTab.SelectedIndex = 0;
                                pokracovat = false;
                            }
                        }
                        else
                        {
                            CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(cekaciOkno);
                            nastavProbihaNacitaniDat(false, null);
                            avReportTab.SelectedIndex = 0;
                            pokracovat = false;
                        }
                    }
                }
                else//pokud je jasne rozeznano ze se nejedna o obecnou sestavu, ale o sestavu definovanou s aspecifickym SPsk
                {
                    if (definiceSestavy.ObecnaSestava == true)
                    {
                        definiceSestavy.Titulek = definiceSestavy.Text.ToString();
                    }
                }
                if (pokracovat)
                {
                    Hashtable formulaFieldNew = new Hashtable();
                    if (definiceSestavy.FormulaFields != null)
                        formulaFieldNew = definiceSestavy.FormulaFields;
                    Utility.AddFormulaField(formulaFieldNew, "t0", definiceSestavy.Titulek);
                    string cisloSestavy = definiceSestavy.CisloSestavy.ToString();

                    if (!definiceSestavy.CisloSestavy.IsNull)
                    {
                        if (CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.PrefixProCisloSestavy != null &&
                            CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.PrefixProCisloSestavy != "")
                        {
                            if (definiceSestavy.CisloSestavy.ToString().IndexOf(
                                CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.PrefixProCisloSestavy) == -1)
                            {
                                cisloSestavy = CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.PrefixProCisloSestavy
                                    + definiceSestavy.CisloSestavy.ToString();
                            }
                        }
                    }
                    Utility.AddFormulaField(formulaFieldNew, "jmenoSestavy", cisloSestavy);
                    definiceSestavy.FormulaFields = formulaFieldNew;
                    if (this.definiceSestavy.HaveSort)
                    {
                        this.frmSort.SetProcedureParams();
                        if (this.frmSort.SortKriteria != null)
                        {
                            if (filterParms.ContainsKey("order"))
                                filterParms["order"] = " order by " + this.frmSort.SortKriteria;
                            else
                                filterParms.Add("order", " order by " + this.frmSort.SortKriteria);
                        }
                        else
                        {
                            if (filterParms.ContainsKey("order"))
                                filterParms["order"] = null;
                            else
                                filterParms.Add("order", null);
                        }
                    }
                    definiceSestavy.AddpProNacteniDatSestavy = filterParms;
                    if (definiceSestavy.GeneralTemplate)
                    {
                        string orientace = Utility.ReadOptionFromXML(agenda, "General", "orientace");
                        if(!String.IsNullOrWhiteSpace(orientace))
                            if (orientace.Equals("0"))
                                definiceSestavy.ReportPaperOrientation = CYVETO.CYVETOFramework.ReportUtility.ReportPaperOrientations.Portrait;
                            else
                                definiceSestavy.ReportPaperOrientation = CYVETO.CYVETOFramework.ReportUtility.ReportPaperOrientations.Landscape;
                        CYVETO.Sestavy.GeneralReport gr = new CYVETO.Sestavy.GeneralReport();
                        gr = definiceSestavy.GeneralReport;
                        string link = Utility.ReadOptionFromXML(agenda, "General", "link");
                        if (!String.IsNullOrWhiteSpace(link))
                            if (link.Equals("0"))
                                gr.ShowReportGrid = false;
                            else
                                gr.ShowReportGrid = true;
                        else
                            gr.ShowReportGrid = false;
                        string border = Utility.ReadOptionFromXML(agenda, "General", "border");
                        if (!String.IsNullOrWhiteSpace(border))
                            if (border.Equals("0"))
                                gr.ShowReportFrames = false;
                            else
                                gr.ShowReportFrames = true;
                        else
                            gr.ShowReportFrames = false;
                        definiceSestavy.GeneralReport = gr;
                    }
                    string showFilter = Utility.ReadOptionFromXML(agenda, System.IO.Path.GetFileNameWithoutExtension(definiceSestavy.PathRpt.ToString()), "showFilter");
                    if (!String.IsNullOrWhiteSpace(showFilter))
                    {
                        if (showFilter.Equals("0"))
                            definiceSestavy.ShowFilter = false;
                        else
                            definiceSestavy.ShowFilter = true;

                        if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc))
                            definiceSestavy.GeneralReportRdlc.FilterKriteriaVisibleOnReport = showFilter.Equals("1");
                    }
                    else
                    {
                        definiceSestavy.ShowFilter = true;
                        if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc))
                            if (!definiceSestavy.GeneralReportRdlc.FilterKriteriaVisibleOnReport)
                                definiceSestavy.GeneralReportRdlc.FilterKriteriaVisibleOnReport = true;
                    }
                    if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc))
                    {
                        string showSort = Utility.ReadOptionFromXML(agenda, System.IO.Path.GetFileNameWithoutExtension(definiceSestavy.PathRpt.ToString()), "showSort");
                        if (!String.IsNullOrWhiteSpace(showSort))
                        {
                            definiceSestavy.GeneralReportRdlc.SortKriteriaVisibleOnReport = showSort.Equals("1");
                        }
                        else
                        {
                            if (definiceSestavy.GeneralReportRdlc.SortKriteriaVisibleOnReport)
                                definiceSestavy.GeneralReportRdlc.SortKriteriaVisibleOnReport = true;
                        }
                    }
                    if (!CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.ZobrazeniReportTisky)
                    {
                        if (!definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc) &&
                            !definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.CrystalReports)
                            && !definiceSestavy.HaveFilter && !definiceSestavy.HaveSort)
                            ((frmReportPreviewBrowser)FrmReportPreviewWindow).WebBrowser.Visible = false;
                    }
                    this.tabReport.Controls.Add((frmReportPreview)FrmReportPreviewWindow);
                    if (!CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.ZobrazeniReportTisky)
                    {
                        if (!definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc) &&
                            !definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.CrystalReports)
                            && !definiceSestavy.HaveFilter && !definiceSestavy.HaveSort)
                        {
                            ((frmReportPreviewBrowser)FrmReportPreviewWindow).WebBrowser.Visible = true;
                            ((frmReportPreview)FrmReportPreviewWindow).Size = new System.Drawing.Size(10000, 10000);
                        }
                    }
                    if (isCrystalReports && definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.CrystalReports))
                    {
                        object zdrojSestavy;
                        zdrojSestavy = getFrmReportPreviewRptReportSource();
                        zdrojSestavy = null;
                    }
                    if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.AdobeReader)
                        || definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.WebView))
                    {
                        ((frmReportPreviewBrowser)FrmReportPreviewWindow).WebBrowser.DisposeWebDocument();
                    }
                    if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc))
                    {
                        ((frmReportPreviewRdlc)FrmReportPreviewWindow).msReportViewer.Reset();
                    }
                    Utility.DeleteReportFile(reportFileName);
                    if (CYVETO.Sys.AvTrace.PovolitRequeryVeVlakne && CYVETO.Sys.AvTrace.UserType != CYVETO.Sys.AvTrace.UserTypeEnum.Performance && 
                        CYVETO.Sys.AvTrace.UserType != CYVETO.Sys.AvTrace.UserTypeEnum.WebTest)
                    {
                        this.loadAndFinishReportThread(userActivityLog);
                    }
                    else
                    {
                        if (definiceSestavy.ReportOutput.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportOutputs.Preview))
                        {
                            this.loadAndFinishReportThread(userActivityLog);
                        }
                        else
                        {
                            this.nacitaniTask = new Thread(new ParameterizedThreadStart(this.loadAndFinishReportThread));
                            this.nacitaniTask.Start(userActivityLog);
                        }
                    }
                }
            }
            #region catch
            catch (Exception exc)
            {
                if (userActivityLog != null && !userActivityLog.JeToNovyObjekt)
                {
                    userActivityLog.ZalogujError(exc);
                    userActivityLog.DokonciLogovani(null);
                }
                nastavProbihaNacitaniDat(false, null);
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(exc);
            }
            finally
            {
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(cekaciOkno);
            }
            #endregion
        }

        private object getFrmReportPreviewRptReportSource()
        {
            return ((frmReportPreviewRpt)FrmReportPreviewWindow).crViewer.ReportSource;
        }

        private void nahratFormulaFieldsZFiltru()
        {
            if (this.frmFilter.FormulaFields != null)
            {
                Hashtable formulaFields = new Hashtable();
                if (definiceSestavy.FormulaFields != null)
                    formulaFields = definiceSestavy.FormulaFields;

                foreach (System.Collections.DictionaryEntry item in frmFilter.FormulaFields)
                {
                    if (!formulaFields.ContainsKey(item.Key))
                        Utility.AddFormulaField(formulaFields, item.Key.ToString(), item.Value.ToString());
                    else
                        formulaFields[item.Key] = item.Value.ToString();
                }
                definiceSestavy.FormulaFields = formulaFields;
            }
        }
        #endregion

        #region AvReportTab_SelectedIndexChangedX

        public void AvReportTab_SelectedIndexChangedX(object sender, EventArgs e)
		{
            if (!this.nastavujuZevnitr && this.avReportTab.TabPages.Count > 0)
			{
                if (!this.zeptatAUkoncitNacitani())
                    return;
                CYVETO.LanbeVan.Servis.cUserActivity userActivityLog = null;
                switch (avReportTab.TabPages[avReportTab.SelectedIndex].Name)
                {
                    case "tabFilter":
                        break;
                    case "tabSort":
                        break;
                    case "tabReport":
                        System.Collections.Hashtable filterParms;
						string cekaciOkno = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno("Probíhá příprava sestavy.");
                        try
                        {
                            nastavProbihaNacitaniDat(true, "probíhá příprava sestavy");
                            userActivityLog = CYVETO.Sestavy.cPrepareReportObject.InitUserActivityLog(
                                this.definiceSestavy, "CYVETO.WinControls.Report.frmReports", "AvReportTab_SelectedIndexChangedX");
                            filterParms = new System.Collections.Hashtable();
                            if (!definiceSestavy.HaveFilter || (definiceSestavy.HaveFilter && definiceSestavy.ObecnaSestava))
                            {
							    if (this.frmFilter != null)
							    {
								    bool kontrolaProsla = true;
                                    string where = "";
                                    System.Collections.Hashtable additionalParms = null;
                                    if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.WebTest)
                                    {
                                        where = this.frmFilter.Where;
                                        additionalParms = this.frmFilter.AdditionalParms;
                                    }
                                    else
									    kontrolaProsla = this.frmFilter.CheckControl();

								    if (kontrolaProsla)
								    {
                                        if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.WebTest)
                                        {
                                            this.frmFilter.Where = where;
                                            this.frmFilter.AdditionalParms = additionalParms;
                                        }
                                        else
                                            this.frmFilter.SetProcedureParams();
                                        if (this.frmFilter != null)
                                        {
                                            if (this.frmFilter.FormulaFields != null)
                                            {
                                                Hashtable formulaFields = new Hashtable();
                                                if (definiceSestavy.FormulaFields != null)
                                                    formulaFields = definiceSestavy.FormulaFields;

                                                foreach (System.Collections.DictionaryEntry item in frmFilter.FormulaFields)
                                                {
                                                    if (!formulaFields.ContainsKey(item.Key))
                                                        Utility.AddFormulaField(formulaFields, item.Key.ToString(), item.Value.ToString());
                                                    else
                                                        formulaFields[item.Key] = item.Value.ToString();
                                                }
                                                definiceSestavy.FormulaFields = formulaFields;
                                            }
                                        
                                        }
                                        if (this.frmFilter.CriteriaValidated())
									    {
                                            this.frmFilter.SaveFilter();
                                            definiceSestavy.WhereProNacteniDatSestavy = this.frmFilter.Where;
                                            filterParms = this.frmFilter.AdditionalParms;
                                            if (definiceSestavy.ObecnaSestava == true)
                                            {
                                                if (definiceSestavy.UserModified == false || definiceSestavy.UserModified.IsNull)
                                                {
                                                    definiceSestavy.PathRpt = frmFilter.JmenoRPTFajlu;                             
                                                }
                                                definiceSestavy.Titulek = this.frmFilter.Titulek;
                                                definiceSestavy.IDProc = this.frmFilter.ProceduraSestavy;
                                                definiceSestavy.ReportPaperOrientation = this.frmFilter.PaperOrientation;
                                                if (isCrystalReports && definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.CrystalReports))
                                                {
                                                    if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewRpt)
                                                    {
                                                        if (this.frmFilter.AfterPrint != null) 
                                                            ((frmReportPreviewRpt)FrmReportPreviewWindow).AfterPrint += this.frmFilter.AfterPrint;
                                                        if (this.frmFilter.BeforePrint != null) 
                                                            ((frmReportPreviewRpt)FrmReportPreviewWindow).BeforePrint += this.frmFilter.BeforePrint;
                                                    }
                                                }
                                                if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewBrowser)
                                                {
                                                    if (this.frmFilter.AfterPrint != null) 
                                                        ((frmReportPreviewBrowser)FrmReportPreviewWindow).AfterPrint += this.frmFilter.AfterPrint;
                                                    if (this.frmFilter.BeforePrint != null) 
                                                        ((frmReportPreviewBrowser)FrmReportPreviewWindow).BeforePrint += this.frmFilter.BeforePrint;
                                                }
                                                if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewRdlc)
                                                {
                                                    if (this.frmFilter.AfterPrint != null)
                                                        ((frmReportPreviewRdlc)FrmReportPreviewWindow).AfterPrint += this.frmFilter.AfterPrint;
                                                    if (this.frmFilter.BeforePrint != null)
                                                        ((frmReportPreviewRdlc)FrmReportPreviewWindow).BeforePrint += this.frmFilter.BeforePrint;
                                                }

                                                if (this.frmFilter.DataSourceProSestavu != null)
                                                {
                                                    System.Data.DataSet dataSetProSestavu = new System.Data.DataSet();
                                                    dataSetProSestavu.Tables.Add(this.frmFilter.DataSourceProSestavu);
                                                    this.dataSource = dataSetProSestavu;
                                                }
                                                if (this.definiceSestavy.HaveSort)
                                                {
                                                    Utility.PrepareFormulaFields(this.frmFilter, ref this.definiceSestavy, this.frmSort.SortKriteriaCzech);
                                                }
                                                else
                                                {
                                                    Utility.PrepareFormulaFields(this.frmFilter, ref this.definiceSestavy);
                                                }
                                            }
                                            else
                                            {
                                                Hashtable formulaFields = new Hashtable();
                                                if (definiceSestavy.FormulaFields != null)
                                                    formulaFields = definiceSestavy.FormulaFields;

                                                if (this.frmFilter.FiltrKriteriaCzech != null && this.frmFilter.FiltrKriteriaCzech.Trim().Length > 0)
											    {
                                                    Utility.AddFormulaField(formulaFields, "filter_k", "Filtr sestavy: " + this.frmFilter.FiltrKriteriaCzech.Trim());

											    }
                                                else
                                                    Utility.AddFormulaField(formulaFields, "filter_k", "Filtr sestavy: žádný");

                                                if (this.definiceSestavy.HaveSort)
                                                {
                                                    if (this.frmSort.SortKriteriaCzech != null)
                                                        Utility.AddFormulaField(formulaFields, "sort_k", "Třídění sestavy: " + this.frmSort.SortKriteriaCzech);
                                                    else
                                                        Utility.AddFormulaField(formulaFields, "sort_k", "Třídění sestavy: žádné");
                                                }
											    definiceSestavy.FormulaFields = formulaFields;
											    definiceSestavy.Titulek = this.frmFilter.Titulek;
											    definiceSestavy.CisloSestavy = this.frmFilter.JmenoSestavy;
											    definiceSestavy.PathRpt = this.frmFilter.JmenoRPTFajlu;
											    definiceSestavy.ReportPaperOrientation =this.frmFilter.PaperOrientation;
                                            }
                                        }
									    else
									    {
                                            CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(cekaciOkno);
                                            nastavProbihaNacitaniDat(false, null);
                                            avReportTab.SelectedIndex = 0;
                                            return;
									    }
								    }
								    else
								    {
                                        CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(cekaciOkno);
                                        nastavProbihaNacitaniDat(false, null);
                                        avReportTab.SelectedIndex = 0;
                                        return;
								    }
							    }
                            }
                            else//pokud je jasne rozeznano ze se nejedna o obecnou sestavu, ale o sestavu definovanou s aspecifickym SPsk
                            {
                                if (definiceSestavy.ObecnaSestava == true)
                                {
                                    definiceSestavy.Titulek = definiceSestavy.Text.ToString();
                                }
                            }
                            Hashtable formulaFieldNew = new Hashtable();
                            if (definiceSestavy.FormulaFields != null)
                                formulaFieldNew = definiceSestavy.FormulaFields;
                            Utility.AddFormulaField(formulaFieldNew, "t0", definiceSestavy.Titulek);
                            string cisloSestavy = definiceSestavy.CisloSestavy.ToString();

                            if (!definiceSestavy.CisloSestavy.IsNull)
                            {
                                if (CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.PrefixProCisloSestavy != null &&
                                    CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.PrefixProCisloSestavy!="")
                                {
                                    if (definiceSestavy.CisloSestavy.ToString().IndexOf(
                                        CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.PrefixProCisloSestavy)==-1)
                                    {
                                        cisloSestavy = CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.PrefixProCisloSestavy
                                            + definiceSestavy.CisloSestavy.ToString();
                                    }
                                }
                            }
                            Utility.AddFormulaField(formulaFieldNew, "jmenoSestavy", cisloSestavy);
                            definiceSestavy.FormulaFields = formulaFieldNew;
 						    if (this.definiceSestavy.HaveSort)
							{
								this.frmSort.SetProcedureParams();
								if (this.frmSort.SortKriteria != null)
								{
									if (filterParms.ContainsKey("order"))
										filterParms["order"] = " order by " + this.frmSort.SortKriteria;
									else
										filterParms.Add("order", " order by " + this.frmSort.SortKriteria);
								}
								else
								{
                                    if (filterParms.ContainsKey("order"))
                                        filterParms["order"] = null;
                                    else
                                        filterParms.Add("order",  null);
								}
							}
						    definiceSestavy.AddpProNacteniDatSestavy = filterParms;
						    if (definiceSestavy.GeneralTemplate)
						    {
							    string orientace = Utility.ReadOptionFromXML(agenda, "General", "orientace");
								if(!String.IsNullOrWhiteSpace(orientace))
								    if (orientace.Equals("0"))
									    definiceSestavy.ReportPaperOrientation = CYVETO.CYVETOFramework.ReportUtility.ReportPaperOrientations.Portrait;
								    else
									    definiceSestavy.ReportPaperOrientation = CYVETO.CYVETOFramework.ReportUtility.ReportPaperOrientations.Landscape;
							    CYVETO.Sestavy.GeneralReport gr = new CYVETO.Sestavy.GeneralReport();
							    gr = definiceSestavy.GeneralReport;
							    string link = Utility.ReadOptionFromXML(agenda, "General", "link");
							    if (!String.IsNullOrWhiteSpace(link))
							    	if (link.Equals("0"))
								    	gr.ShowReportGrid = false;
								    else
								    	gr.ShowReportGrid = true;
							   else
								    gr.ShowReportGrid = false;
								    string border = Utility.ReadOptionFromXML(agenda, "General", "border");
							    if (!String.IsNullOrWhiteSpace(border))
								    if (border.Equals("0"))
									    gr.ShowReportFrames = false;
								    else
									    gr.ShowReportFrames = true;
							    else
								    gr.ShowReportFrames = false;
							    definiceSestavy.GeneralReport = gr;
						    }
                            string showFilter = Utility.ReadOptionFromXML(agenda, System.IO.Path.GetFileNameWithoutExtension(definiceSestavy.PathRpt.ToString()), "showFilter");
                            if (!String.IsNullOrWhiteSpace(showFilter))
                            {
                                if (showFilter.Equals("0"))
                                    definiceSestavy.ShowFilter = false;
                                else
                                    definiceSestavy.ShowFilter = true;

                                if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc))
                                    definiceSestavy.GeneralReportRdlc.FilterKriteriaVisibleOnReport = showFilter.Equals("1");
                            }
                            else
                            {
                                definiceSestavy.ShowFilter = true;
                                if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc)) 
                                    if (!definiceSestavy.GeneralReportRdlc.FilterKriteriaVisibleOnReport)
                                    definiceSestavy.GeneralReportRdlc.FilterKriteriaVisibleOnReport = true;
                            }
                            if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc))
                            {
                                string showSort = Utility.ReadOptionFromXML(agenda, System.IO.Path.GetFileNameWithoutExtension(definiceSestavy.PathRpt.ToString()), "showSort");
                                if (!String.IsNullOrWhiteSpace(showSort))
                                {
                                    definiceSestavy.GeneralReportRdlc.SortKriteriaVisibleOnReport = showSort.Equals("1");
                                }
                                else
                                {
                                    if (definiceSestavy.GeneralReportRdlc.SortKriteriaVisibleOnReport)
                                        definiceSestavy.GeneralReportRdlc.SortKriteriaVisibleOnReport = true;
                                }

                            }
                            if (!CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.ZobrazeniReportTisky)
                            {
                                if (!definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc) && 
                                    !definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.CrystalReports) 
                                    && !definiceSestavy.HaveFilter && !definiceSestavy.HaveSort)
                                    ((frmReportPreviewBrowser)FrmReportPreviewWindow).WebBrowser.Visible = false;
                            }
                            this.tabReport.Controls.Add((frmReportPreview)FrmReportPreviewWindow);
                            if (!CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.ZobrazeniReportTisky)
                            {
                                if (!definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc) &&
                                    !definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.CrystalReports)
                                    && !definiceSestavy.HaveFilter && !definiceSestavy.HaveSort)
                                {
                                    ((frmReportPreviewBrowser)FrmReportPreviewWindow).WebBrowser.Visible = true;
                                    ((frmReportPreview)FrmReportPreviewWindow).Size = new System.Drawing.Size(10000, 10000);
                                }
                            }
                            if (isCrystalReports && definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.CrystalReports))
                            {
                                object zdrojSestavy;
                                zdrojSestavy = getFrmReportPreviewRptReportSource();
                                zdrojSestavy = null;
                            }
                            if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.AdobeReader)
                                || definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.WebView))
                            {
                                    ((frmReportPreviewBrowser)FrmReportPreviewWindow).WebBrowser.DisposeWebDocument();
                            }
                            if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc))
                            {
                                ((frmReportPreviewRdlc)FrmReportPreviewWindow).msReportViewer.Reset();
                            }
                            Utility.DeleteReportFile(reportFileName);
                            if (CYVETO.Sys.AvTrace.PovolitRequeryVeVlakne && CYVETO.Sys.AvTrace.UserType != CYVETO.Sys.AvTrace.UserTypeEnum.Performance
                                && CYVETO.Sys.AvTrace.UserType != CYVETO.Sys.AvTrace.UserTypeEnum.WebTest)
						    {
								this.loadAndFinishReportThread(userActivityLog);
						    }
						    else
						    {
                                if (definiceSestavy.ReportOutput.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportOutputs.Preview))
                                    this.loadAndFinishReportThread(userActivityLog);
                                else
                                {
                                    this.nacitaniTask = new Thread(new ParameterizedThreadStart(this.loadAndFinishReportThread));
                                    this.nacitaniTask.Start(userActivityLog);
                                }
						    }
                        }
                        #region catch
                        catch (Exception exc)
                        {
                            if (userActivityLog != null && !userActivityLog.JeToNovyObjekt)
                            {
                                userActivityLog.ZalogujError(exc);
                                userActivityLog.DokonciLogovani(null);
                            }
                            
                            nastavProbihaNacitaniDat(false, null);
                            CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(exc);
                        }
                        finally
                        {
                            CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(cekaciOkno);
                        }
                        #endregion

                        break;
                    default:
                        this.PrepareTabsAndForms(ref definiceSestavy, null, null, null, null);
                        if (FrmReportPreviewWindow != null && FrmReportPreviewWindow is frmReportPreviewRpt)
                        {
                            object zdrojSestavy;
                            zdrojSestavy = getFrmReportPreviewRptReportSource();
                            zdrojSestavy = null; 
                        }
                        CYVETO.WinControls.Utils.Utils.ClearAndDisposeControls(this.tabReport.Controls);
                        this.DisposeObjectsAndFiles(true);
                        
                        break;
                }
            }

		}
        #endregion

        public void DisposeObjectsAndFiles(bool browser)
        {
            if (dataSource != null)
                dataSource = null;
            this.zlikvidujThread(true);
            if (this.isCrystalReports)
                Utility.DisposeReportDocument(reportObject);
            if (definiceSestavy != null)
            {
                if (FrmReportPreviewWindow != null)
                {
                    if (browser && (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.AdobeReader)
                        || definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.WebView)) 
                        && FrmReportPreviewWindow is frmReportPreviewBrowser)
                            ((frmReportPreviewBrowser)FrmReportPreviewWindow).WebBrowser.DisposeWebDocument();
                    if (definiceSestavy.ReportFormat.Equals(CYVETO.CYVETOFramework.ReportUtility.ReportFormats.ReportModelRdlc) || FrmReportPreviewWindow is frmReportPreviewRdlc)
                    {
                        try
                        {
                            ((frmReportPreviewRdlc)FrmReportPreviewWindow).msReportViewer.Reset();
                        }
                        catch
                        {
                        }
                    }
                    Utility.DeleteReportFile(((frmReportPreview)FrmReportPreviewWindow).ReportFileName);
                }
            }
        }

        #region prepareReport

        private object prepareReport(CYVETO.Sestavy.DefiniceSestavy definiceSestavy, CYVETO.LanbeVan.Servis.cUserActivity userActivityLog)
        {
            CYVETO.Sys.AvTrace.WriteToTrace("Begin Hlavni smycka sestavy", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            object sestava= this.returnReport.ReturnReportObject(definiceSestavy, this.dataSource, userActivityLog);
            this.dataSource = this.returnReport.ReportDataSource;
            this.paperSize = this.returnReport.PaperSize;
            this.isFilterOnReport = this.returnReport.IsFilterOnReport;
            this.ReportMainValues = this.returnReport.ReportMainValues;
            this.SubReportObject = this.returnReport.SubReportObject;
            this.SubReportValues = this.returnReport.SubReportValues;
            CYVETO.Sys.AvTrace.WriteToTrace("End Hlavni smycka sestavy", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            return sestava;
        }
        #endregion

        private void frmReports_ClosingForm(object sender, CancelEventArgs e)
        {
            dispose();
        }

        private void dispose()
        {
            this.zlikvidujThread(true);
            this.disposeTimer();

            if (dataSource != null)
            {
                dataSource.Clear();
                dataSource = null;
            }
            if (frmSort != null)
            {
                frmSort.Dispose();
                frmSort = null;
            }
            if (this.frmFilter != null)
            {
                if (this.frmFilter is IDisposable)
                    ((IDisposable)this.frmFilter).Dispose();
                this.frmFilter = null;
            }
            closing_form = true;

            CYVETO.CYVETOFramework.KontrolaPameti.DisposeNotNull(this.tabReport);
            tabReport = null;
            DisposeObjectsAndFiles(true);
       
                if (afterPrint != null && FrmReportPreviewWindow is frmReportPreviewRpt) ((frmReportPreviewRpt)FrmReportPreviewWindow).AfterPrint -= afterPrint;
                if (afterPrint != null && FrmReportPreviewWindow is frmReportPreviewBrowser) ((frmReportPreviewBrowser)FrmReportPreviewWindow).AfterPrint -= afterPrint;
                if (afterPrint != null && FrmReportPreviewWindow is frmReportPreviewRdlc) ((frmReportPreviewRdlc)FrmReportPreviewWindow).AfterPrint -= afterPrint;
                if (beforePrint != null && FrmReportPreviewWindow is frmReportPreviewRpt) ((frmReportPreviewRpt)FrmReportPreviewWindow).BeforePrint -= beforePrint;
                if (beforePrint != null && FrmReportPreviewWindow is frmReportPreviewBrowser) ((frmReportPreviewBrowser)FrmReportPreviewWindow).BeforePrint -= beforePrint;
                if (beforePrint != null && FrmReportPreviewWindow is frmReportPreviewRdlc) ((frmReportPreviewRdlc)FrmReportPreviewWindow).BeforePrint -= beforePrint;



        }

        private void disposeTimer()
        {
            if (this.timerProUkonceniNac != null)
            {
                this.timerProUkonceniNac.Stop();
                this.timerProUkonceniNac.Tick -= new
                    EventHandler(this.timerProUkonceniNac_Tick);
                this.timerProUkonceniNac = null;
            }
        }

        #region AutomatVyplnObecnouSestavu pro autotesty ke konkretni sestave
        /// <summary>
        /// Pokud se bude neco menit v konstrukci nasledujicich veci, je nutne upravit i autotesty!
        /// </summary>
        public void AutomatVyplnObecnouSestavu()
        {
            CYVETO.WinControls.BasicForms.frmFilter formularFiltru;
            foreach (Control control in tabFilter.Controls)
            {
                if (control is CYVETO.WinControls.BasicForms.frmFilter)
                {
                    formularFiltru = (CYVETO.WinControls.BasicForms.frmFilter)control;
                    vyplnHodnoty(formularFiltru.HorniPanel);
                }
            }

        }

        public void AutomatOznacZalozkuSestavy()
        {
            avReportTab.SelectedTab = tabReport;
            System.Threading.Thread.Sleep(100);
            //Chvili jsme spali, ted pockejme ,nez se nacte sestava
            while (probihaNacitani)
            {
                CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                System.Threading.Thread.Sleep(500);
            }
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// Pokud se bude neco menit v konstrukci nasledujicich veci, je nutne upravit i autotesty!
        /// </summary>
        /// <param name="tpg"></param>
        /// <returns></returns>
        private string vyplnHodnoty(System.Windows.Forms.Control tpg)
        {
            string result = null;

            for (int i = 0; i < tpg.Controls.Count; i++)
            {
                System.Windows.Forms.Control ovladac = tpg.Controls[i];
                if (tpg.Controls[i] is CYVETO.WinControls.Basic.AvGroupBoxProReport)
                {
                    CYVETO.WinControls.Basic.AvGroupBox panel = (CYVETO.WinControls.Basic.AvGroupBox)tpg.Controls[i];
                    if (panel.Controls.Count > 0)
                        ovladac = panel.Controls[0];
                }

                if (ovladac is CYVETO.WinControls.Interfaces.IWhereAbleControl)
                {
                    if (ovladac is CYVETO.WinControls.CiselnikyVyber.CiselnikStredisekVyber)
                    {
                        CYVETO.WinControls.CiselnikyVyber.CiselnikStredisekVyber strom = (CYVETO.WinControls.CiselnikyVyber.CiselnikStredisekVyber)ovladac;
                        strom.SelectAll();
                    }
                    else
                    {
                        foreach (System.Windows.Forms.Control item in ovladac.Controls)
                        {

                            if (item is CYVETO.WinControls.Basic.AvTextBoxDatum)
                            {
                                CYVETO.WinControls.Basic.AvTextBoxDatum tmpItem = (CYVETO.WinControls.Basic.AvTextBoxDatum)item;
                                if (tmpItem.Povinne)
                                    tmpItem.Datum = DateTime.Now;
                            }
                            else if (item is CYVETO.WinControls.Basic.AvTextBoxInt)
                            {
                                CYVETO.WinControls.Basic.AvTextBoxInt tmpItem = (CYVETO.WinControls.Basic.AvTextBoxInt)item;
                                if (tmpItem.Povinne)
                                    tmpItem.Hodnota = 1;// toto je ok, protoze ctverecek je od 1 do 99 a fajfka jen 1
                            }
                            else if (item is CYVETO.WinControls.Basic.AvTextBox)
                            {
                                CYVETO.WinControls.Basic.AvTextBox tmpItem = (CYVETO.WinControls.Basic.AvTextBox)item;
                                if (tmpItem.Povinne)
                                    tmpItem.Text = "Automat";
                            }
                            else if (item is CYVETO.WinControls.Custom.AvCiselnik)
                            {
                                CYVETO.WinControls.Custom.AvCiselnik tmpItem = (CYVETO.WinControls.Custom.AvCiselnik)item;
                                if (tmpItem.Povinne)
                                    tmpItem.NastavSiNahodnouHodnotu();
                            }
                            else if (item is CYVETO.WinControls.Custom.AvROGrid)
                            {
                                CYVETO.WinControls.Custom.AvROGrid tmpItem = (CYVETO.WinControls.Custom.AvROGrid)item;
                                tmpItem.SelectAll();
                            }
                            else if (item is CYVETO.WinControls.Agendy.AvSeznamSCudly)
                            {
                                CYVETO.WinControls.Agendy.AvSeznamSCudly tmpItem = (CYVETO.WinControls.Agendy.AvSeznamSCudly)item;
                                tmpItem.SelectAll();
                            }
                        }
                    }


                }
            }
            return result;
        }
        #endregion



        /// <summary>
        /// popisuje dataSource jestli je naplnen
        /// </summary>
        /// <returns> true pokud je naplnen</returns>
        public bool NactenDataSource() {
            bool result = true;
            if (dataSource == null)
            {
                result = false;
            }

            return result;
        }



    }
}
