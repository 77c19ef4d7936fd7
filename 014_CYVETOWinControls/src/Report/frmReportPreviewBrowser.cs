/*
 * Shows a generated report in an embedded web browser control. ShowReport writes the MemoryStream
 * in ReportObject to a temp file named after the report definition, sets up the toolbar from
 * DefiniceSestavy and navigates the browser to that file. Changing the orientation, frame, grid or
 * filter option saves it with Utility.SaveOptionToXML, deletes the current file, rebuilds
 * ReportObject and calls ShowReport again. The moznoZavrit flag is shared by all of these: it
 * blocks closing and makes the option handlers ignore changes while it is false. Printing and grid
 * export raise the cancellable BeforePrint event and the AfterPrint event, and closing releases
 * the browser document and deletes the temp file.
 */
using System;
using System.Reflection;
using System.Drawing; 
using System.ComponentModel; 
using System.Drawing.Drawing2D; 
using System.Windows.Forms; 
using CYVETO.Prizpusobeni;
using CYVETO.Sestavy; 
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.Servis;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using CYVETO.WinControls.Utils;
using System.Diagnostics;
using System.Data;

using SHDocVw;


namespace CYVETO.WinControls.Report
{
  public class frmReportPreviewBrowser : frmReportPreview
  
  {
    /// <summary>
    /// Set to the browser's document when navigation completes, and cleared when the form closes.
    /// </summary>
    private object oDocument;
    public CYVETO.WinControls.Basic.AvWebBrowser WebBrowser;
    private CYVETO.WinControls.Basic.AvPanel avPanel1;
    private CYVETO.WinControls.Basic.AvCheckBox chkShowGrid;
    private CYVETO.WinControls.Basic.AvCheckBox chkShowFrame;
    protected System.Windows.Forms.Button cmdNewWindow;
    public System.Windows.Forms.CheckBox chkShowFilter;
    private System.Windows.Forms.Button cmdPrint;
    private CYVETO.WinControls.Basic.AvGroupBox grpOrientation;
    private CYVETO.WinControls.Basic.AvRadioButton rbLandscape;
    private CYVETO.WinControls.Basic.AvRadioButton rbPortrait;
    private System.Windows.Forms.ImageList imgList;
    private CYVETO.WinControls.Basic.AvPanel avPanel2;
    private CYVETO.WinControls.Custom.BtnSpecialForReportExport btnExport;
    private CYVETO.WinControls.Basic.AvLabel lblPaperSize;
    private CYVETO.WinControls.Basic.AvButton btnDMS;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Backing delegates for the AfterPrint and BeforePrint events. The event accessors update them
    /// with compare-exchange loops, and printing and grid export invoke them.
    /// </summary>
    private EventHandler afterPrintHandler;
    private CancelEventHandler beforePrintHandler;
    /// <summary>
    /// Toolbar hover colours. The MouseEnter and MouseLeave handlers put these on the toolbar
    /// buttons and on the filter check box.
    /// </summary>
    private Color mouseLeave = SystemColors.Control;
    private Color mouseEnter = SystemColors.InactiveCaptionText;
    private Color mousePress = SystemColors.Highlight;
    private Color check = SystemColors.ActiveCaptionText;
    private Color unCheck = SystemColors.Control;

    /// <summary>
    /// While false, the Closing handler cancels the close and the CheckedChanged handlers skip
    /// saving and rebuilding. ShowReport clears it while setupControls assigns control values, so
    /// those assignments do not loop back into a rebuild.
    /// </summary>
    private Boolean moznoZavrit = false;

    public frmReportPreviewBrowser()
      : base()
    {

      InitializeComponent();

      // The btnDMS button is hidden for four of the application identifiers.
      if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.ADS || CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.LTR || CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.ADS2 || CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.LTR2)
      {
        this.btnDMS.Visible = false;
      }
      
      // A context menu is built from btnExport's own items. The report-export item is hidden, and
      // the data-export and grid-export items are wired to this form's handlers.
      CYVETO.WinControls.Basic.AvContextMenu cm = new CYVETO.WinControls.Basic.AvContextMenu();
      cm.MenuItems.AddRange(this.btnExport.MenuItems);
      this.btnExport.AvContextMenu = cm;
      btnExport.ItemExportReport.Visible = false;
      btnExport.RefreshMenu();
      btnExport.ItemExportData.Click += new EventHandler(cmdExportDataset_Click);
      btnExport.ItemExportGrid.Click += new EventHandler(cmdExportExcel_Click);

      this.ClosingForm += new CancelEventHandler(this.frmReportPreview_Closing);
      this.cmdPrint.Image = IcoManager.NavalBitmapuZIkony("univerzalni.Printer_small.ico", 16);
      cmdNewWindow.Image = IcoManager.NavalBitmapuZIkony("univerzalni.kniha.ICO", 16);
      chkShowFilter.Image = IcoManager.NavalBitmapuZIkony("univerzalni.filter.ico", 16);

      this.toolTip.Active = true;
      this.toolTip.ShowAlways = true;
      this.toolTip.InitialDelay = 0;
      Utils.Utils.AvApplicationDoEvents(); 
    }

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
    /// Designer layout. avPanel1 is a 28-pixel toolbar docked at the top, and avPanel2 fills the
    /// rest and holds the browser. The orientation group and the frame and grid check boxes start
    /// hidden until setupControls shows them, and btnDMS stays disabled until ShowReport succeeds.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.WebBrowser = new CYVETO.WinControls.Basic.AvWebBrowser();
      this.avPanel1 = new CYVETO.WinControls.Basic.AvPanel();
      this.chkShowGrid = new CYVETO.WinControls.Basic.AvCheckBox();
      this.lblPaperSize = new CYVETO.WinControls.Basic.AvLabel();
      this.grpOrientation = new CYVETO.WinControls.Basic.AvGroupBox();
      this.rbLandscape = new CYVETO.WinControls.Basic.AvRadioButton();
      this.rbPortrait = new CYVETO.WinControls.Basic.AvRadioButton();
      this.cmdNewWindow = new System.Windows.Forms.Button();
      this.chkShowFilter = new System.Windows.Forms.CheckBox();
      this.cmdPrint = new System.Windows.Forms.Button();
      this.btnExport = new CYVETO.WinControls.Custom.BtnSpecialForReportExport();
      this.chkShowFrame = new CYVETO.WinControls.Basic.AvCheckBox();
      this.imgList = new System.Windows.Forms.ImageList(this.components);
      this.avPanel2 = new CYVETO.WinControls.Basic.AvPanel();
      this.btnDMS = new CYVETO.WinControls.Basic.AvButton();
      this.DolniPanel.SuspendLayout();
      this.HorniPanel.SuspendLayout();
      this.avPanel1.SuspendLayout();
      this.grpOrientation.SuspendLayout();
      this.avPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(312, 9);
      // 
      // btnZrus
      // 
      this.btnZrus.Location = new System.Drawing.Point(392, 9);
      // 
      // DolniPanel
      // 
      this.DolniPanel.Location = new System.Drawing.Point(0, 440);
      this.DolniPanel.Size = new System.Drawing.Size(780, 40);
      // 
      // HorniPanel
      // 
      this.HorniPanel.Controls.Add(this.avPanel2);
      this.HorniPanel.Controls.Add(this.avPanel1);
      this.HorniPanel.Size = new System.Drawing.Size(780, 440);
      // 
      // WebBrowser
      // 
      this.WebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
      this.WebBrowser.Location = new System.Drawing.Point(0, 0);
      this.WebBrowser.Name = "WebBrowser";
      this.WebBrowser.Size = new System.Drawing.Size(780, 412);
      this.WebBrowser.TabIndex = 0;
      this.WebBrowser.NavigateComplete += new System.EventHandler(this.webBrowser_NavigateComplete);
      // 
      // avPanel1
      // 
      this.avPanel1.BackColor = System.Drawing.SystemColors.Control;
      this.avPanel1.Controls.Add(this.btnDMS);
      this.avPanel1.Controls.Add(this.chkShowGrid);
      this.avPanel1.Controls.Add(this.lblPaperSize);
      this.avPanel1.Controls.Add(this.grpOrientation);
      this.avPanel1.Controls.Add(this.cmdNewWindow);
      this.avPanel1.Controls.Add(this.chkShowFilter);
      this.avPanel1.Controls.Add(this.cmdPrint);
      this.avPanel1.Controls.Add(this.btnExport);
      this.avPanel1.Controls.Add(this.chkShowFrame);
      this.avPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.avPanel1.Location = new System.Drawing.Point(0, 0);
      this.avPanel1.Name = "avPanel1";
      this.avPanel1.Size = new System.Drawing.Size(780, 28);
      this.avPanel1.TabIndex = 1;
      // 
      // chkShowGrid
      // 
      this.chkShowGrid.GuidProText = null;
      this.chkShowGrid.Location = new System.Drawing.Point(497, 7);
      this.chkShowGrid.Name = "chkShowGrid";
      this.chkShowGrid.Size = new System.Drawing.Size(83, 15);
      this.chkShowGrid.TabIndex = 6;
      this.chkShowGrid.Text = "Zobrazit síť";
      this.chkShowGrid.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
      this.toolTip.SetToolTip(this.chkShowGrid, "Zobrazení mřížky.Zobrazí data v sestavě v mřížce");
      this.chkShowGrid.Visible = false;
      this.chkShowGrid.CheckedChanged += new System.EventHandler(this.chkShowGrid_CheckedChanged);
      // 
      // lblPaperSize
      // 
      this.lblPaperSize.AutoSize = false;
      this.lblPaperSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblPaperSize.Location = new System.Drawing.Point(586, 2);
      this.lblPaperSize.Name = "lblPaperSize";
      this.lblPaperSize.Size = new System.Drawing.Size(39, 22);
      this.lblPaperSize.TabIndex = 7;
      this.lblPaperSize.Text = "(A4)";
      this.lblPaperSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.toolTip.SetToolTip(this.lblPaperSize, "Formát  sestavy");
      // 
      // grpOrientation
      // 
      this.grpOrientation.Controls.Add(this.rbLandscape);
      this.grpOrientation.Controls.Add(this.rbPortrait);
      this.grpOrientation.Location = new System.Drawing.Point(274, -4);
      this.grpOrientation.Name = "grpOrientation";
      this.grpOrientation.Size = new System.Drawing.Size(138, 28);
      this.grpOrientation.TabIndex = 4;
      this.grpOrientation.TabStop = false;
      this.grpOrientation.Visible = false;
      // 
      // rbLandscape
      // 
      this.rbLandscape.Location = new System.Drawing.Point(68, 10);
      this.rbLandscape.Name = "rbLandscape";
      this.rbLandscape.Size = new System.Drawing.Size(68, 16);
      this.rbLandscape.TabIndex = 1;
      this.rbLandscape.Text = "na šířku";
      this.toolTip.SetToolTip(this.rbLandscape, "Tisk sestavy na šířku");
      // 
      // rbPortrait
      // 
      this.rbPortrait.Checked = true;
      this.rbPortrait.Location = new System.Drawing.Point(2, 10);
      this.rbPortrait.Margin = new System.Windows.Forms.Padding(0);
      this.rbPortrait.Name = "rbPortrait";
      this.rbPortrait.Size = new System.Drawing.Size(72, 16);
      this.rbPortrait.CYVETOChecked = true;
      this.rbPortrait.TabIndex = 0;
      this.rbPortrait.TabStop = true;
      this.rbPortrait.Text = "na výšku";
      this.toolTip.SetToolTip(this.rbPortrait, "Tisk sestavy na výšku");
      this.rbPortrait.CheckedChanged += new System.EventHandler(this.rbPortrait_CheckedChanged);
      // 
      // cmdNewWindow
      // 
      this.cmdNewWindow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cmdNewWindow.Location = new System.Drawing.Point(246, 2);
      this.cmdNewWindow.Name = "cmdNewWindow";
      this.cmdNewWindow.Size = new System.Drawing.Size(22, 22);
      this.cmdNewWindow.TabIndex = 2;
      this.cmdNewWindow.Tag = "M";
      this.toolTip.SetToolTip(this.cmdNewWindow, "Zobrazit sestavu v samostatném okně");
      this.cmdNewWindow.Click += new System.EventHandler(this.cmdNewWindow_Click);
      this.cmdNewWindow.MouseEnter += new System.EventHandler(this.toolBarSetColor_MouseEnter);
      this.cmdNewWindow.MouseLeave += new System.EventHandler(this.toolBarSetColor_MouseLeave);
      // 
      // chkShowFilter
      // 
      this.chkShowFilter.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkShowFilter.BackColor = System.Drawing.SystemColors.Control;
      this.chkShowFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.chkShowFilter.Location = new System.Drawing.Point(220, 2);
      this.chkShowFilter.Name = "chkShowFilter";
      this.chkShowFilter.Size = new System.Drawing.Size(22, 22);
      this.chkShowFilter.TabIndex = 3;
      this.chkShowFilter.Tag = "M";
      this.toolTip.SetToolTip(this.chkShowFilter, "Zda se má na sestavě zobrazovat filtr");
      this.chkShowFilter.UseVisualStyleBackColor = false;
      this.chkShowFilter.CheckedChanged += new System.EventHandler(this.chkShowFilter_CheckedChanged);
      this.chkShowFilter.MouseEnter += new System.EventHandler(this.toolBarSetColor_MouseEnter);
      this.chkShowFilter.MouseLeave += new System.EventHandler(this.toolBarSetColor_MouseLeave);
      // 
      // cmdPrint
      // 
      this.cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cmdPrint.Location = new System.Drawing.Point(194, 2);
      this.cmdPrint.Name = "cmdPrint";
      this.cmdPrint.Size = new System.Drawing.Size(22, 22);
      this.cmdPrint.TabIndex = 1;
      this.cmdPrint.Tag = "M";
      this.cmdPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.toolTip.SetToolTip(this.cmdPrint, "Tisk sestavy");
      this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
      this.cmdPrint.MouseEnter += new System.EventHandler(this.toolBarSetColor_MouseEnter);
      this.cmdPrint.MouseLeave += new System.EventHandler(this.toolBarSetColor_MouseLeave);
      // 
      // btnExport
      // 
      this.btnExport.AvContextMenu = null;
      this.btnExport.DefaultMenuItem = null;
      this.btnExport.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnExport.JsemVidet = true;
      this.btnExport.Location = new System.Drawing.Point(58, 2);
      this.btnExport.Name = "btnExport";
      this.btnExport.Poradi = 1;
      this.btnExport.Size = new System.Drawing.Size(128, 23);
      this.btnExport.TabIndex = 0;
      this.toolTip.SetToolTip(this.btnExport, "Export sestavy");
      // 
      // chkShowFrame
      // 
      this.chkShowFrame.GuidProText = null;
      this.chkShowFrame.Location = new System.Drawing.Point(416, 7);
      this.chkShowFrame.Name = "chkShowFrame";
      this.chkShowFrame.Size = new System.Drawing.Size(85, 15);
      this.chkShowFrame.TabIndex = 5;
      this.chkShowFrame.Text = "Zobrazit rám";
      this.chkShowFrame.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
      this.toolTip.SetToolTip(this.chkShowFrame, "Zobrazení rámečku kolem dat");
      this.chkShowFrame.Visible = false;
      this.chkShowFrame.CheckedChanged += new System.EventHandler(this.chkShowFrame_CheckedChanged);
      // 
      // imgList
      // 
      this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imgList.ImageSize = new System.Drawing.Size(16, 16);
      this.imgList.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // avPanel2
      // 
      this.avPanel2.BackColor = System.Drawing.SystemColors.Control;
      this.avPanel2.Controls.Add(this.WebBrowser);
      this.avPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.avPanel2.Location = new System.Drawing.Point(0, 28);
      this.avPanel2.Name = "avPanel2";
      this.avPanel2.Size = new System.Drawing.Size(780, 412);
      this.avPanel2.TabIndex = 2;
      // 
      // btnDMS
      // 
      this.btnDMS.AutoSize = true;
      this.btnDMS.Enabled = false;
      this.btnDMS.Location = new System.Drawing.Point(8, 2);
      this.btnDMS.Name = "btnDMS";
      this.btnDMS.Size = new System.Drawing.Size(41, 23);
      this.btnDMS.TabIndex = 13;
      this.btnDMS.Text = "DMS";
      this.btnDMS.TriTecky = false;
      this.btnDMS.UseVisualStyleBackColor = true;
      this.btnDMS.Click += new System.EventHandler(this.btnDMS_Click);
      // 
      // frmReportPreviewBrowser
      // 
      this.Name = "frmReportPreviewBrowser";
      this.Size = new System.Drawing.Size(780, 480);
      this.DolniPanel.ResumeLayout(false);
      this.HorniPanel.ResumeLayout(false);
      this.avPanel1.ResumeLayout(false);
      this.avPanel1.PerformLayout();
      this.grpOrientation.ResumeLayout(false);
      this.avPanel2.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Replaces the data and rebuilds ReportObject from the current definition before redisplaying
    /// it, so the browser never shows the previous data's file.
    /// </summary>
    public override void ZmenDataSource(DataSet newDs)
    {
      DataSource = newDs;
      ReturnReport sestavy = new ReturnReport();
      ReportObject = sestavy.ReturnReportObject(DefiniceSestavy, DataSource,null);
      ShowReport();
    }

    /// <summary>
    /// Always returns 1. This preview keeps no page position.
    /// </summary>
    public override int GetCurrentPageNumber()
    {
      return 1;
    }

    public override void ShowReport()
    {
      // Closing is blocked while the file is written and loaded. The finally block restores the
      // flag even if something throws.
      moznoZavrit = false;
      try
      {
      if (ReportObject != null)
      {
        // ReportObject must be a MemoryStream, or the cast throws. For example, PathRpt
        // "General.rpt" with a ReportFormat whose name is "Html" gives the file name
        // "General.html" in the reports temp folder.
        ReportFileName = Utility.WriteReportFile((MemoryStream)ReportObject, Utility.GetTempPathProSestavy(), Path.GetFileNameWithoutExtension(DefiniceSestavy.PathRpt.ToString()) + "." + DefiniceSestavy.ReportFormat.ToString().ToLower());
        int waitPageLoaded = 0;
        // Stops any navigation still in progress and pumps events until the browser is no longer
        // busy. The counter only labels the console trace.
        while (this.WebBrowser.Busy)
        {
          waitPageLoaded++;
          this.WebBrowser.Stop();
          Utils.Utils.AvApplicationDoEvents(); 
          System.Console.WriteLine(waitPageLoaded.ToString() + " this.WebBrowser.Busy");
        }

        setupControls();

        this.WebBrowser.Navigate(ReportFileName);

        // For printer output the report is printed at once, and then the document is released and
        // the temp file deleted.
        if (DefiniceSestavy.ReportOutput.Equals(ReportUtility.ReportOutputs.Printer))
        {
          printToPrinter(false);
          
          this.WebBrowser.DisposeWebDocument();
          Utility.DeleteReportFile(ReportFileName);
        }
      }
      }
      finally
      {
        moznoZavrit = true;
      }
      // Reached only when no exception escapes, so btnDMS stays disabled after a failed display.
      btnDMS.Enabled = true;
    }

    
    private void frmReportPreview_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      oDocument = null;
      // A close requested while the flag is false is cancelled. The document is released and the
      // file deleted in both branches.
      if (!moznoZavrit)
      {
        e.Cancel = true;
      }
      else
      {
        e.Cancel = false;
        oDocument = null;
      }
      this.WebBrowser.DisposeWebDocument();
      Utility.DeleteReportFile(ReportFileName);
    }

    
    private void setupControls()
    {
      lblPaperSize.Text = PaperSize;
      // Grid export is offered only for a general-template report whose PathRpt is exactly
      // "General.rpt" (a case-sensitive match) and that is processed locally.
      btnExport.ItemExportGrid.Visible = (DefiniceSestavy.GeneralTemplate && DefiniceSestavy.PathRpt.ToString().Equals("General.rpt") && DefiniceSestavy.SideProcessing.Equals(ReportUtility.SideProcessings.Local));
      if (DefiniceSestavy.GeneralTemplate)
      {
        // With the orientation group and check boxes visible, the paper-size label moves right to
        // 581. Otherwise it moves to 276, into the space of the hidden orientation group.
        lblPaperSize.Location = new Point(581, 2);
        grpOrientation.Visible = true;
        chkShowFrame.Visible = true;
        chkShowGrid.Visible = true;
        if (DefiniceSestavy.ReportPaperOrientation.Equals(ReportUtility.ReportPaperOrientations.Portrait))
          rbPortrait.CYVETOChecked = true;
        else
          rbLandscape.CYVETOChecked = true;
        chkShowFrame.Checked = DefiniceSestavy.GeneralReport.ShowReportFrames;
        chkShowGrid.Checked = DefiniceSestavy.GeneralReport.ShowReportGrid;
      }
      else
        lblPaperSize.Location = new Point(276, 2);

      chkShowFilter.Enabled = IsFilterOnReport;
      if (IsFilterOnReport)
        chkShowFilter.Checked = DefiniceSestavy.ShowFilter;
      else
      {
        // The flag is forced false around the assignment, so chkShowFilter_CheckedChanged neither
        // saves nor rebuilds. It is left true afterwards, whatever its earlier value was.
        moznoZavrit = false;
        chkShowFilter.Checked = false;
        moznoZavrit = true;
      }
      if (chkShowFilter.Checked)
        chkShowFilter.Image = IcoManager.NavalBitmapuZIkony("univerzalni.filter.ico", 16);
      else
        chkShowFilter.Image = IcoManager.NavalBitmapuZIkony("univerzalni.filterNot.ico", 16);

      // The new-window button is disabled unless Agenda is an AgendaSestavy. Nothing here enables
      // it again.
      if (!(Agenda is AgendaSestavy))
        cmdNewWindow.Enabled = false; 
    }


    private void webBrowser_NavigateComplete(object sender, System.EventArgs e)
    {
      oDocument = WebBrowser.Document;
    }
    
    private void toolBarSetColor_MouseEnter(object sender, System.EventArgs e)
    {
      ((Control)(sender)).BackColor = mouseEnter;
    }
    /// <summary>
    /// Check boxes go back to the unCheck colour and buttons to the mouseLeave colour.
    /// </summary>
    private void toolBarSetColor_MouseLeave(object sender, System.EventArgs e)
    {
      if (sender is CheckBox)
        ((Control)(sender)).BackColor = unCheck;
      else
        ((Control)(sender)).BackColor = mouseLeave;
    }

    /// <summary>
    /// Only rbPortrait is handled. Because the two radio buttons form a pair, this event fires when
    /// portrait is either checked or unchecked, and that covers both choices. The option
    /// "orientace" is stored as "0" for portrait and "1" for landscape.
    /// </summary>
    private void rbPortrait_CheckedChanged(object sender, System.EventArgs e)
    {
      if (moznoZavrit)
      {
        if (rbPortrait.CYVETOChecked)
        {
          Utility.SaveOptionToXML(Agenda, "General", "orientace", "0");
          DefiniceSestavy.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Portrait;
        }
        else
        {
          Utility.SaveOptionToXML(Agenda, "General", "orientace", "1");
          DefiniceSestavy.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Landscape;
        }
        // The report is rebuilt only when data exists. The browser's document is released before
        // the temp file is deleted.
        if (DataSource != null)
        {
          this.WebBrowser.DisposeWebDocument();
          Utility.DeleteReportFile(ReportFileName);
          ReturnReport sestavy = new ReturnReport();
          ReportObject = sestavy.ReturnReportObject(DefiniceSestavy, DataSource,null);
          ShowReport();
        }
      }
    }

    /// <summary>
    /// Stores the frame option under the "border" key as "1" or "0", copies it into the
    /// definition's GeneralReport and rebuilds in the same way as the orientation handler.
    /// </summary>
    private void chkShowFrame_CheckedChanged(object sender, System.EventArgs e)
    {
      if (moznoZavrit)
      {
        GeneralReport general = new GeneralReport();
        general = DefiniceSestavy.GeneralReport;
        if (chkShowFrame.Checked)
          Utility.SaveOptionToXML(Agenda, "General", "border", "1");
        else
          Utility.SaveOptionToXML(Agenda, "General", "border", "0");
        general.ShowReportFrames = chkShowFrame.Checked;
        DefiniceSestavy.GeneralReport = general;
        if (DataSource != null)
        {
          this.WebBrowser.DisposeWebDocument();
          Utility.DeleteReportFile(ReportFileName);
          ReturnReport sestavy = new ReturnReport();
          ReportObject = sestavy.ReturnReportObject(DefiniceSestavy, DataSource,null);
          ShowReport();
        }
      }
    }

    /// <summary>
    /// Same pattern as the frame handler, stored under the "link" key and applied to
    /// ShowReportGrid.
    /// </summary>
    private void chkShowGrid_CheckedChanged(object sender, System.EventArgs e)
    {
      if (moznoZavrit)
      {
        GeneralReport general = new GeneralReport();
        general = DefiniceSestavy.GeneralReport;
        if (chkShowGrid.Checked)
          Utility.SaveOptionToXML(Agenda, "General", "link", "1");
        else
          Utility.SaveOptionToXML(Agenda, "General", "link", "0");
        general.ShowReportGrid = chkShowGrid.Checked;
        DefiniceSestavy.GeneralReport = general;
        if (DataSource != null)
        {
          this.WebBrowser.DisposeWebDocument();
          Utility.DeleteReportFile(ReportFileName);
          ReturnReport sestavy = new ReturnReport();
          ReportObject = sestavy.ReturnReportObject(DefiniceSestavy, DataSource,null);
          ShowReport();
        }
      }
    }

    /// <summary>
    /// Opens a second preview of the same report. It takes its file name from
    /// Utility.CopyReportFile, and the new window's own Closing handler deletes that name. Its
    /// ReportObject and DataSource are not assigned here.
    /// </summary>
    private void cmdNewWindow_Click(object sender, System.EventArgs e)
    {
      if (ReportObject != null)
      {
        frmReportPreviewBrowser newWindow = new frmReportPreviewBrowser();
        newWindow.Agenda = Agenda;
        newWindow.DefiniceSestavy = DefiniceSestavy;
        newWindow.ReportFileName = Utility.CopyReportFile(Utility.GetTempPathProSestavy(), Path.GetFileNameWithoutExtension(DefiniceSestavy.PathRpt.ToString()) + "." + DefiniceSestavy.ReportFormat.ToString().ToLower());
        newWindow.PaperSize = PaperSize;
        newWindow.IsFilterOnReport = IsFilterOnReport;

        int waitPageLoaded = 0;
        // Waits until the new browser is idle before navigating, in the same way as ShowReport.
        while (newWindow.WebBrowser.Busy)
        {
          waitPageLoaded++;
          newWindow.WebBrowser.Stop();
          Utils.Utils.AvApplicationDoEvents(); 
          System.Console.WriteLine(waitPageLoaded.ToString() + " newWindow.WebBrowser.Busy");
        }

        newWindow.setupControls();


        newWindow.btnExport.Enabled = false;
        newWindow.WebBrowser.Navigate(newWindow.ReportFileName);

        // String concatenation treats the null start as empty. For example, an agenda label X with
        // report number 12 gives "X 12", and with no agenda the title is " 12".
        String nazev = null;
        if (Agenda != null)
          nazev+=Agenda.Label;

        if (!DefiniceSestavy.CisloSestavy.IsNull)
          nazev += " " + DefiniceSestavy.CisloSestavy.ToString(); 

        newWindow.NadpisNadForm = nazev;
        newWindow.Width = 800;
        newWindow.Height = 600;
        newWindow.UkazSpodniCudlyOnForm = false;
        // Export, new-window and filter controls are disabled in the second window.
        newWindow.cmdNewWindow.Enabled = false;
        newWindow.chkShowFilter.Enabled = false ;
        newWindow.ShowAsForm(Agenda);
        // Set only after ShowAsForm returns. Before that, the new window's flag is true only if
        // setupControls took its no-filter branch.
        newWindow.moznoZavrit = true;
      }
    }

    /// <summary>
    /// Saves the filter option in a section named after the report file without its extension,
    /// under the key "showFilter". Unlike the other option handlers, it rebuilds even without data
    /// by passing null.
    /// </summary>
    private void chkShowFilter_CheckedChanged(object sender, System.EventArgs e)
    {
      if (moznoZavrit)
      {
        if (chkShowFilter.Checked)
        {
          chkShowFilter.Image = IcoManager.NavalBitmapuZIkony("univerzalni.filter.ico", 16);
          Utility.SaveOptionToXML(Agenda, Path.GetFileNameWithoutExtension(DefiniceSestavy.PathRpt.ToString()), "showFilter", "1");
          DefiniceSestavy.ShowFilter = true;
        }
        else
        {
          chkShowFilter.Image = IcoManager.NavalBitmapuZIkony("univerzalni.filterNot.ico", 16);
          Utility.SaveOptionToXML(Agenda, Path.GetFileNameWithoutExtension(DefiniceSestavy.PathRpt.ToString()), "showFilter", "0");
          DefiniceSestavy.ShowFilter = false;
        }
        this.WebBrowser.DisposeWebDocument();
        Utility.DeleteReportFile(ReportFileName);
        ReturnReport sestavy = new ReturnReport();
        if (DataSource != null)
          ReportObject = sestavy.ReturnReportObject(DefiniceSestavy, DataSource,null);
        else
          ReportObject = sestavy.ReturnReportObject(DefiniceSestavy, null,null);
        ShowReport();
      }
    }


    private void cmdPrint_Click(object sender, System.EventArgs e)
    {
      printToPrinter(false);
    }

    /// <summary>
    /// BeforePrint handlers can cancel by setting Cancel, and AfterPrint is raised only after a
    /// print that was not cancelled. Any exception from the handlers or the print call is caught
    /// and discarded.
    /// </summary>
    private void printToPrinter(Boolean OddAndEven)
    {
      try
      {
        System.ComponentModel.CancelEventArgs ce = new System.ComponentModel.CancelEventArgs();
        if (beforePrintHandler != null) beforePrintHandler(this, ce);
        if (!ce.Cancel)
        {
          this.WebBrowser.PrintToPrinter();
          onAfterPrint(this, new System.EventArgs());
        }
      }
      catch
      {
      }

    }


    /// <summary>
    /// Lock-free subscription: read the delegate, combine it with the new handler, and publish the
    /// result with CompareExchange. If another thread changed the field in between, the returned
    /// value differs from the snapshot and the loop retries with the newer value.
    /// </summary>
    public event EventHandler AfterPrint
    {
      add
      {
        EventHandler current = this.afterPrintHandler;
        EventHandler me2;
        do
        {
          me2 = current;
          EventHandler me3 = (EventHandler)Delegate.Combine(me2, value);
          current = System.Threading.Interlocked.CompareExchange(ref this.afterPrintHandler, me3, me2);
        }
        while (current != me2);
      }
      remove
      {
        EventHandler current = this.afterPrintHandler;
        EventHandler me2;
        do
        {
          me2 = current;
          EventHandler me3 = (EventHandler)Delegate.Remove(me2, value);
          current = System.Threading.Interlocked.CompareExchange(ref this.afterPrintHandler, me3, me2);
        }
        while (current != me2);
      }
    }
    private void onAfterPrint(object sender, EventArgs e)
    {
      if (afterPrintHandler != null)
        afterPrintHandler(sender, e);
    }

    public event CancelEventHandler BeforePrint
    {
      add
      {
        CancelEventHandler current = beforePrintHandler;
        CancelEventHandler bp2;
        do
        {
          bp2 = current;
          CancelEventHandler bp3 = (CancelEventHandler)Delegate.Combine(bp2, value);
          current = System.Threading.Interlocked.CompareExchange(ref beforePrintHandler, bp3, bp2);
        } while (current != bp2);
      }
      remove
      {
        CancelEventHandler current = beforePrintHandler;
        CancelEventHandler bp2;
        do
        {
          bp2 = current;
          CancelEventHandler bp3 = (CancelEventHandler)Delegate.Remove(bp2, value);
          current = System.Threading.Interlocked.CompareExchange(ref beforePrintHandler, bp3, bp2);
        } while (current != bp2);
      }
    }

    private void onBeforePrint(object sender, CancelEventArgs e)
    {
      if (beforePrintHandler != null)
        beforePrintHandler(sender, e);
    }

    /// <summary>
    /// Utility.ExportReportDataSource returns "cancel", "null" (no data) or "false" (failure), or
    /// otherwise the exported file path, which is shown to the user.
    /// </summary>
    private void cmdExportDataset_Click(object sender, System.EventArgs e)
    {
      if (ReportObject != null)
      {
        string result = Utility.ExportReportDataSource(DataSource);
        if (result.Equals("cancel"))
          return;
        else if (result.Equals("null"))
        {
          AvMessageBox.Show("Sestava neobsahuje žádná data k exportu", "Export datového zdroje sestavy", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else if (result.Equals("false"))
        {
          AvMessageBox.Show("Datový zdroj sestavy se nepodařilo vyexportovat", "Export datového zdroje sestavy", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
          AvMessageBox.Show("Datový zdroj sestavy byl vyexportován do souboru [" + result
            + "].", "Export datového zdroje sestavy", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    /// <summary>
    /// Exports only the first table of DataSource to a spreadsheet file, using the definition and
    /// the "GeneralExport.xml" template.
    /// </summary>
    private void cmdExportExcel_Click(object sender, System.EventArgs e)
    {
      if (ReportObject != null)
      {
        CancelEventArgs ea = new CancelEventArgs();

        SaveFileDialog DialogSaveFile = new SaveFileDialog();

        DialogSaveFile.Title = "Export gridu do Excelu";
        DialogSaveFile.Filter = "Microsoft Excel (*.xls)|*.xls";
        DialogSaveFile.FilterIndex = 0;
        DialogSaveFile.ValidateNames = true;
        DialogSaveFile.AddExtension = true;
        DialogSaveFile.RestoreDirectory = true;

        if (!(DialogSaveFile.ShowDialog() == DialogResult.OK))
        {
          return;
        }

        // A name typed without an extension gets ".xls". For example, "data" becomes "data.xls".
        string sFile = DialogSaveFile.FileName;
        // Make sure it has the right extension
        if (Path.GetExtension(sFile) == null || Path.GetExtension(sFile).Length == 0)
          sFile += ".xls";

        // The wait window is closed in the finally block, whether the export succeeds, fails or is
        // cancelled.
        string cekaciOkno = CekaciOkno.NahodOkno(String.Format("Probíhá export datového zdroje sestavy do souboru {0} ...", Path.GetFileName(sFile)));
        try
        {
          // Fire the "before print" event
          if (beforePrintHandler != null) beforePrintHandler(this, ea);

          if (!ea.Cancel)
          {
            CYVETO.CYVETOFramework.ReportUtility.ExportReportToExcel(DefiniceSestavy, DataSource.Tables[0], sFile, "GeneralExport.xml");
            DialogSaveFile.Reset();
          }
        }
        catch (Exception ex)
        {
          // After a failure the error is reported and the method returns, so AfterPrint and the
          // open prompt are skipped.
          CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, Agenda);
          DialogSaveFile.Reset();
          return;
        }
        finally
        {
          CekaciOkno.ShodOkno(cekaciOkno);
        }

        // Fire the "after print" event
        onAfterPrint(this, new System.EventArgs());

        string cislo_sestavy = "";
        if (!DefiniceSestavy.CisloSestavy.IsNull)
          cislo_sestavy = DefiniceSestavy.CisloSestavy.ToString();

        if (System.Windows.Forms.DialogResult.Yes == AvMessageBox.Show(string.Format("Sestava {0} byla vyexportována do souboru\n{1}" +
          ".\n(Formát souboru je Microsoft Excel 2002 a výše.)\nChcete ji nyní zobrazit ? ", cislo_sestavy, sFile),
          "Export gridu", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
          Process.Start(sFile);
      }
    }

    /// <summary>
    /// Prints the preview document to a printer of the user's choice.
    /// </summary>
    public void PrintDocument(System.Windows.Forms.PrintDialog printDialog)
    {
      // Rebuilds the same temp file path that ShowReport writes, with "\" joining the folder and
      // the name.
      string tempPath = Utility.GetTempPathProSestavy() + @"\" + Path.GetFileNameWithoutExtension(DefiniceSestavy.PathRpt.ToString()) + "." + DefiniceSestavy.ReportFormat.ToString().ToLower();

      string reportPrinter = printDialog.PrinterSettings.DefaultPageSettings.PrinterSettings.PrinterName;

      FileInfo fi = new FileInfo(tempPath);
      // If the file exists, it is printed through the shell "PrintTo" verb, with the printer name
      // quoted as the argument.
      if (fi.Exists)
      {
        Process p = new Process();

        p.StartInfo.FileName = tempPath;
        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        p.StartInfo.Verb = "PrintTo";
        p.StartInfo.Arguments = "\"" + reportPrinter + "\"";
        p.StartInfo.CreateNoWindow = true;

        p.Start();
        try
        {
          // The started process may have no main window or may already have exited, so failures
          // here are ignored.
          p.CloseMainWindow();
        }
        catch
        {
        }
        p.Close();
      }
    }



    private void btnDMS_Click(object sender, EventArgs e)
    {
      String cekaciOkno = null;
      try
      {
        // Copies the whole report stream from position 0 into a .pdf file in the user's TEMP
        // folder, named with a new GUID so that repeated clicks do not collide.
        System.IO.MemoryStream memoryStream = (System.IO.MemoryStream)this.ReportObject;
        memoryStream.Position = 0;
        byte[] mstream = new byte[memoryStream.Length];
        memoryStream.Read(mstream, 0, (int)memoryStream.Length);
        String pathToFile = System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.User), System.Guid.NewGuid().ToString() +  ".pdf");
        System.IO.File.WriteAllBytes(pathToFile , mstream);

        ICDMSFormFile iDMSFormFile = cDMSFormFileFactory.GetCDMSFormFileInstance();
        iDMSFormFile.PrepareForm(pathToFile);
        iDMSFormFile.ShowAsDialogForPrint();

        // The temp file is deleted only after the print dialog returns.
        System.IO.File.Delete(pathToFile);
      }
      catch (Exception exception)
      {
        CYVETOAplication.CYVETOErrors.UserErrors(exception, Session.Current.ID, Session.Current.LoginName);
      }
      finally
      {
        if (!string.IsNullOrEmpty(cekaciOkno))
          CekaciOkno.ShodOkno(cekaciOkno);
      }
    }

  } 
}
