/*
 * Hosts a WinForms ReportViewer inside a CYVETO user control. It turns a stored report definition
 * (table columns, groups or free-placed form fields, plus a data source) into a GeneralReportRdlc
 * model, which RdlGenerator writes as RDL for the viewer to render locally. Both Load...Definition
 * methods reset the model, apply a style, fill the model, set Type and call LoadReport, which
 * applies per-report options saved through ReportUtility before renderReport. The handlers
 * msReportViewer_RenderingBegin and msReportViewer_RenderingComplete use the shared flags loading,
 * firstRender and renderingComplete to reapply export formats and icons, restore display mode and
 * zoom, and enable the custom buttons after a render. Toolbar toggles and viewer events save their
 * state per report name, except in Design mode, where nothing is saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using CYVETO.XAMLControls.Basic;
using Microsoft.Reporting.WinForms;
using System.IO;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.CYVETOFramework.RD;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;
using CYVETO.Prizpusobeni;
using System.ComponentModel;
using System.Data;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using System.Reflection;
using CYVETO.CYVETOFramework.TransparentProxy;
using BrareLiaConfigSingl = CYVETO.CYVETOFramework.TransparentProxy.AvCompConfigSingl;

namespace CYVETO.XAMLControls.Reports
{
    public partial class usrReportRdlc : CYVETOUserControl
    {
        public MemoryStream m_rdl;
        /// <summary>
        /// Set before each call to renderReport. msReportViewer_RenderingBegin reads it to add
        /// export formats and toolbar icons, then clears it so later renders of the same report
        /// skip that work.
        /// </summary>
        private bool firstRender = true;
        /// <summary>
        /// False from msReportViewer_RenderingBegin until msReportViewer_RenderingComplete.
        /// lockReportViewerControls copies it into the Enabled state of the filter, sort and shrink
        /// buttons, and frmReportPreviewRdlc_ClosingForm cancels closing while it is false.
        /// </summary>
        private bool renderingComplete = false;
        /// <summary>
        /// Raised by LoadReport and cleared at the end of msReportViewer_RenderingComplete. Display
        /// mode and saved zoom are therefore restored only for the first completed render after a
        /// load, not after page turns or toggle re-renders.
        /// </summary>
        private bool loading = false;
        /// <summary>
        /// Zoom encoded as text: "1" means FullPage, "2" means PageWidth and any other integer is a
        /// percentage. msReportViewer_ZoomChange writes it and msReportViewer_RenderingComplete
        /// parses it with int.Parse, so it must hold an integer or be blank.
        /// </summary>
        private string zoom = "100";
        /// <summary>
        /// Counts retries after a report error. msReportViewer_ReportError refreshes once while it
        /// is 0 and rethrows afterwards. Nothing in this class resets it, so the single retry
        /// covers the whole life of the control.
        /// </summary>
        private int tryRefresh = 0;
        /// <summary>
        /// Viewer display mode to apply after a load. The print layout button or menu item changes
        /// it, and msReportViewer_RenderingComplete restores it.
        /// </summary>
        private DisplayMode displayMode = DisplayMode.Normal; 
        
        /// <summary>
        /// Custom toolbar items created by initializeReportViewerLook in the constructor. The Type
        /// setter, LoadReport and lockReportViewerControls use them without null checks.
        /// </summary>
        private ToolStripButton btnShowFilter;
        private ToolStripButton btnShowSort;
        private ToolStripButton btnShrinkToPage;
        /// <summary>
        /// Paper size drop-down with A3 and A4 buttons. Its caption shows the size chosen in
        /// fillGeneralReportRdlc.
        /// </summary>
        private ToolStripDropDownButton ddbPaperSize;
        private ToolStripDropDown ddPaperSize;
        private ToolStripButton _paperSizeA3;
        private ToolStripButton _paperSizeA4;

        /// <summary>
        /// Orientation code read from and saved to the per-report options: "0" is portrait, "1" is
        /// landscape.
        /// </summary>
        private string orientace = "0";
        /// <summary>
        /// Built-in page setup entries of the viewer, found by name in initializeReportViewerLook.
        /// They stay null if not found, and the Type setter removes them for reports that are
        /// neither Table nor Listing.
        /// </summary>
        private ToolStripItem toolStripPageSetup;
        private ToolStripItem toolStripMenuItemPageSetup;
        private ContextMenuStrip contextMenuStrip;
        /// <summary>
        /// Separators are created once and placed before the paper size, filter and sort groups.
        /// The Design branch of the Type setter hides the filter and shrink ones.
        /// </summary>
        private ToolStripSeparator separatorFilter = new ToolStripSeparator();
        private ToolStripSeparator separatorShrink = new ToolStripSeparator();
        private ToolStripSeparator separatorPaperSize = new ToolStripSeparator();

        /// <summary>
        /// Data source id of the definition last loaded through LoadReportDefinitionFromDesigner,
        /// stored after the report has been loaded.
        /// </summary>
        private string cRDDatovyZdroj_id;

        /// <summary>
        /// The report model every method reads. clearReportDefinition replaces it with a new
        /// instance at the start of each definition load, so references kept from an earlier load
        /// no longer reflect the current report.
        /// </summary>
        public GeneralReportRdlc GeneralReportRdlc { get; set; }

        /// <summary>
        /// Raised through onAfterPrint. The null check makes raising harmless when no handler is
        /// attached.
        /// </summary>
        public event EventHandler AfterPrint;
        private void onAfterPrint(object sender, EventArgs e) 
        {
            if (AfterPrint != null) AfterPrint(sender, e);
        }

        /// <summary>
        /// Cancelable counterpart of AfterPrint. Handlers receive the same CancelEventArgs instance
        /// the caller of onBeforePrint passes in.
        /// </summary>
        public event CancelEventHandler BeforePrint;
        private void onBeforePrint(object sender, CancelEventArgs e) 
        {
            if (BeforePrint != null) BeforePrint(sender, e);
        }

        /// <summary>
        /// True until the first msReportViewer_RenderingComplete finishes. In Design mode only that
        /// first completion forces PrintLayout, so later loads keep the mode the user chose.
        /// </summary>
        private bool firstLoad = true;
        private ReportViewerMode.Type _type = ReportViewerMode.Type.Preview;
        /// <summary>
        /// The setter adjusts the toolbar for the mode. It must run after GeneralReportRdlc is
        /// filled and after initializeReportViewerLook has created the buttons, because it reads
        /// TypeOfReport and uses the buttons directly. A later assignment of Preview does not show
        /// again the items that Design hid.
        /// </summary>
        public ReportViewerMode.Type Type
        {
            get { return _type; }
            set 
            {
                _type = value; 
                // Page setup stays only for Table and Listing reports. For any other type, such as
                // Form, the toolbar and context menu entries are removed.
                if (!GeneralReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.Table) && !GeneralReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.Listing))
                {
                    if (toolStripPageSetup != null) this.toolStrip.Items.Remove(toolStripPageSetup);
                    if (contextMenuStrip != null)
                    {
                        if (toolStripMenuItemPageSetup != null) contextMenuStrip.Items.Remove(toolStripMenuItemPageSetup);
                    }
                }                
                
                // Design mode keeps zoom and page setup. It hides the filter, sort and shrink
                // toggles with their separators and locks the paper size drop-down.
                if (_type.Equals(ReportViewerMode.Type.Design))
                {
                    btnShrinkToPage.Visible = false;
                    btnShowSort.Visible = false;
                    btnShowFilter.Visible = false;
                    separatorShrink.Visible = false;
                    separatorFilter.Visible = false;
                    ddbPaperSize.Enabled = false;

                    //zakázat funkce ReportViewer kromě zoomu a nastavení velkosti stránky
                    msReportViewer.ShowExportButton = false;
                    msReportViewer.ShowParameterPrompts = false;
                    msReportViewer.ShowRefreshButton = false;
                    msReportViewer.ShowBackButton = false;
                    msReportViewer.ShowFindControls = false;
                }

            }
        }
        
        /// <summary>
        /// InitializeComponent must run first, because initializeReportViewerLook searches
        /// msReportViewer's child controls for its toolbar and context menu.
        /// </summary>
        public usrReportRdlc()
        {
            InitializeComponent();

            initializeReportViewerLook();
        }

        /// <summary>
        /// Previews a definition that is being edited. The column, group and field lists come from
        /// the caller instead of storage, data is loaded with a row limit, and Design mode means no
        /// option is saved. A null field list keeps fillGeneralReportRdlc from switching the report
        /// to Form.
        /// </summary>
        public void LoadReportDefinitionFromDesigner(cRDReportDefinition _cRDReportDefinition, List<cRDColumnDefinition> _cRDColumnDefinition_List, List<cRDGroupDefinition> _cRDGroupDefinition_List, List<cRDFieldDefinition> _cRDFieldDefinition_List = null)
        {
            bool loadDataSource = true;
            clearReportDefinition();
            applyCustomStyle(_cRDReportDefinition.CRDReportDefinitionStyle_id);
            // The 150 passed as countOfRecords is greater than 0, so fillGeneralReportRdlc assigns
            // it to SelectTop of the data source before reading its data.
            fillGeneralReportRdlc(_cRDReportDefinition, _cRDColumnDefinition_List, _cRDGroupDefinition_List, _cRDFieldDefinition_List, loadDataSource,150);

            // Type is set after fillGeneralReportRdlc because its setter reads TypeOfReport. It is
            // set before LoadReport because LoadReport and the rendering handlers branch on Design
            // mode.
            Type = ReportViewerMode.Type.Design;
            LoadReport();

            cRDDatovyZdroj_id = _cRDReportDefinition.CRDDatovyZdroj_id.ToString();
        }

        /// <summary>
        /// Loads a saved definition and its column, group and field rows by id, then renders it in
        /// Preview mode. In Preview mode, toolbar changes, zoom, orientation and display mode are
        /// saved per report name.
        /// </summary>
        public void LoadSavedReportDefinition(String cRDReportDefinition_id)
        {
            cRDReportDefinition _cRDReportDefinition = new cRDReportDefinition(CYVETO.CYVETOFramework.Session.Current.ID);
            _cRDReportDefinition = (cRDReportDefinition)_cRDReportDefinition.ClientLoad(cRDReportDefinition_id);
            // The id is embedded in a text filter, so each single quote is doubled: O'X becomes
            // O''X inside cRDReportDefinition_id='...'. A null id becomes an empty string first so
            // that Replace is not called on null.
            string escapedId = (cRDReportDefinition_id ?? "").Replace("'", "''");
            List<cRDColumnDefinition> _cRDColumnDefinition_List = cRDColumnDefinition.LoadToList(CYVETO.CYVETOFramework.Session.Current.ID.ToString(), string.Format("cRDReportDefinition_id='{0}'", escapedId), null);
            List<cRDGroupDefinition> _cRDGroupDefinition_List = cRDGroupDefinition.LoadToList(CYVETO.CYVETOFramework.Session.Current.ID.ToString(), string.Format("cRDReportDefinition_id='{0}'", escapedId), null);
            List<cRDFieldDefinition> _cRDFieldDefinition_List = cRDFieldDefinition.LoadToList(CYVETO.CYVETOFramework.Session.Current.ID.ToString(), string.Format("cRDReportDefinition_id='{0}'", escapedId), null);

            clearReportDefinition();
            applyCustomStyle(_cRDReportDefinition.CRDReportDefinitionStyle_id);
            // Same sequence as the designer path, but with the default arguments: the data source
            // is loaded and no row limit is set.
            fillGeneralReportRdlc(_cRDReportDefinition, _cRDColumnDefinition_List, _cRDGroupDefinition_List, _cRDFieldDefinition_List);
            Type = ReportViewerMode.Type.Preview;
            LoadReport();
        }
        
        /// <summary>
        /// Applies stored options and derived layout to the filled GeneralReportRdlc, then starts
        /// rendering. It needs GeneralReportRdlc with ReportSource already set. The flags it raises
        /// are consumed by the viewer's rendering handlers.
        /// </summary>
        public void LoadReport()
        {
            // loading makes the next RenderingComplete restore display mode and zoom. firstRender
            // makes the next RenderingBegin reapply export formats and icons after renderReport
            // resets the viewer.
            loading = true;
            firstRender = true;

            //Přidat tlačítko crop
            if (GeneralReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.Table)) toolStrip.Items.Add(btnShrinkToPage);
            
            //Zobrazit pouze viditelné sloupce z GeneralReportRdlc
            if (GeneralReportRdlc.HideDuplicate)
            {
                // Collects the keys of columns that are shown in the report and not hidden by
                // prepareToShrinkReport, in ReportColumnDefinition key order.
                List<string> visibleColumns = new List<string>();
                foreach (string key in GeneralReportRdlc.ReportColumnDefinition.Keys)
                {
                    GeneralReportRdlc.ColumnDefinition columnDefinition = GeneralReportRdlc.ReportColumnDefinition[key];
                    if (columnDefinition.ShowInReport && !columnDefinition.HideByShrinkReport)
                        visibleColumns.Add(key);
                }
                // ToTable(true, ...) returns a copy of the first table reduced to the visible
                // columns, with duplicate rows over those columns removed. For example, rows
                // (A,1), (A,1), (B,2) over two visible columns become (A,1), (B,2).
                DataTable reportSource = GeneralReportRdlc.ReportSource.Tables[0].DefaultView.ToTable(true, visibleColumns.ToArray());
                // The original first table is removed and the reduced copy is added to
                // ReportSource. This changes the loaded data itself, so a later call to LoadReport
                // works on the reduced table.
                GeneralReportRdlc.ReportSource.Tables.Remove(GeneralReportRdlc.ReportSource.Tables[0]);
                GeneralReportRdlc.ReportSource.Tables.Add(reportSource);
            }

            // Listing reports skip both width calculation and footer visibility. Every other type
            // goes through both.
            if (!GeneralReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.Listing))
            {
                // fillGeneralReportRdlc always sets FixedColumnWidth to true. After either load
                // method the stored widths are kept, and setColumnWidth runs only when a caller
                // clears the flag before calling LoadReport.
                if (!GeneralReportRdlc.FixedColumnWidth)setColumnWidth();
                
                setAggregateVisibility();
            }

            //Nastavit viditelnost toolbar button pro zobrazeni filtru a tridicich kriterii
            btnShowFilter.Checked = GeneralReportRdlc.FilterKriteriaVisibleOnReport;
            // Setting Checked on either button fires its CheckedChanged handler. That handler
            // swaps icon and tooltip and, outside Design mode, saves showFilter or showSort for
            // this report.
            btnShowSort.Checked = GeneralReportRdlc.SortKriteriaVisibleOnReport;
            //Skrýt tlačítko na toolbare v pripade, ze dlze mít nastavení (showFilterKriteriaOnReport) false u tridících a filtračních kritérií v sestavě.
            if (!GeneralReportRdlc.ShowFilterKriteriaOnReport)
                toolStrip.Items.Remove(btnShowFilter);
            if (!GeneralReportRdlc.ShowSortKriteriaOnReport)
                toolStrip.Items.Remove(btnShowSort);
            
            //Nastavit orientaci
            if (!_type.Equals(ReportViewerMode.Type.Design)) 
            {
                // Options are keyed by the report name without extension. A stored "0" or "1"
                // overrides the orientation from the definition; a blank or any other value keeps
                // it. Design mode reads no options.
                orientace = ReportUtility.ReadOptionFromXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "orientace");
                if (!String.IsNullOrWhiteSpace(orientace))
                {
                    switch (orientace)
                    {
                        case "0": GeneralReportRdlc.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Portrait; break;
                        case "1": GeneralReportRdlc.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Landscape; break;
                    }
                }
            }
            //Nastavit Crop to page
            if (!_type.Equals(ReportViewerMode.Type.Design)) 
            {
                // The shrink option decides the button state: "1" checks it, "0" or blank unchecks
                // it, and any other value leaves it unchanged. Setting Checked also writes the
                // value back through btnShrinkToPage_CheckedChanged.
                string shrink = ReportUtility.ReadOptionFromXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "shrink");
                if (!String.IsNullOrWhiteSpace(shrink))
                {
                    switch (shrink)
                    {
                        case "0":
                            btnShrinkToPage.Checked = false;
                            break;
                        case "1":
                            btnShrinkToPage.Checked = true;
                            break;
                    }
                }else btnShrinkToPage.Checked = false;

                // Only a checked state recalculates HideByShrinkReport. With the button unchecked,
                // the column flags are left as they are.
                if (btnShrinkToPage.Checked) prepareToShrinkReport(btnShrinkToPage.Checked);
            }
            
            // Rendering comes last so that column visibility, widths, footer suppression and
            // orientation set above are all in the model when RdlGenerator writes the definition.
            renderReport();
        }

        /// <summary>
        /// Starts a fresh model before each load, so columns, groups and fields from an earlier
        /// report cannot remain. setColumnWidth also includes SumPrefix when it measures sum
        /// footers.
        /// </summary>
        private void clearReportDefinition()
        {
            GeneralReportRdlc = new GeneralReportRdlc();
            GeneralReportRdlc.SumPrefix = "Σ ";
            GeneralReportRdlc.CountPrefix = "⌂ ";
        }

        /// <summary>
        /// Applies a stored style only when an id is present. It runs before fillGeneralReportRdlc,
        /// so any property that fill sets afterwards overrides the style's value.
        /// </summary>
        private void applyCustomStyle(DBGuid _cRDReportDefinitionStyle_id)
        {
            if (!DBGuid.GetNullValue(_cRDReportDefinitionStyle_id).IsNull)
                RDUtils.ApplyStyleToGeneralReportRdlc(GeneralReportRdlc, _cRDReportDefinitionStyle_id);
        }

        /// <summary>
        /// Values cached per control instance and fetched only while still null, so repeated loads
        /// reuse the first value. organizace stays null if its query returns no rows, in which case
        /// it is queried again on the next load.
        /// </summary>
        private string organizace;
        private string ucelVznikuOrganizace;
        private string ic;
        /// <summary>
        /// Copies a stored definition into GeneralReportRdlc in this order: page settings and
        /// visibility flags, the data source, then either table columns, sort criteria and groups,
        /// or form fields. loadDataSource must be true unless ReportSource is already set, because
        /// column and field types are read from ReportSource.Tables[0].
        /// </summary>
        private void fillGeneralReportRdlc(cRDReportDefinition _cRDReportDefinition, List<cRDColumnDefinition> _cRDColumnDefinition_List, List<cRDGroupDefinition> _cRDGroupDefinition_List, List<cRDFieldDefinition> _cRDFieldDefinition_List, bool loadDataSource = true, int? countOfRecords = null)
        {
            GeneralReportRdlc.JmenoSestavy = _cRDReportDefinition.Jmeno.ToString();

            GeneralReportRdlc.ReportSections.PageHeader.Nadpis = _cRDReportDefinition.Nadpis.ToString();

            GeneralReportRdlc.ReportPaperOrientation = _cRDReportDefinition.NaVysku.ToBoolean() ? ReportUtility.ReportPaperOrientations.Portrait : ReportUtility.ReportPaperOrientations.Landscape;

            // Widths from the stored columns are used as given, because LoadReport skips
            // setColumnWidth while this flag is true.
            GeneralReportRdlc.FixedColumnWidth = true;
            
            GeneralReportRdlc.HideDuplicate = _cRDReportDefinition.PotlacitDuplicity.ToBoolean();
            
            //Nastavení viditelnosti
            GeneralReportRdlc.OrganizaceVisibleOnReport = _cRDReportDefinition.ZobrazitOrganizaci.ToBoolean();
            GeneralReportRdlc.ICVisibleOnReport = _cRDReportDefinition.ZobrazitIC.ToBoolean();
            GeneralReportRdlc.DateOfPrintVisibleOnReport = _cRDReportDefinition.ZobrazitDatumTisku.ToBoolean();

            GeneralReportRdlc.SortKriteriaVisibleOnReport = _cRDReportDefinition.ZobrazitTridiciKriteria.ToBoolean();
            GeneralReportRdlc.FilterKriteriaVisibleOnReport = _cRDReportDefinition.ZobrazitVyberovaKriteria.ToBoolean();

            // The report becomes a Form only when there are field definitions and no column
            // definitions. Otherwise TypeOfReport keeps the value of the new model or of the
            // applied style.
            if (_cRDFieldDefinition_List != null && _cRDFieldDefinition_List.Count > 0 && (_cRDColumnDefinition_List == null || _cRDColumnDefinition_List.Count == 0))
            {
                GeneralReportRdlc.TypeOfReport = GeneralReportRdlc.ReportTypeEnum.Form;
            }

            // Code "3" selects A3. "4" and every other value fall back to A4.
            switch (_cRDReportDefinition.VelikostStranky.ToString())
            {
                case "3": GeneralReportRdlc.ReportPaperSize = GeneralReportRdlc.PaperSize.A3; break;
                case "4": GeneralReportRdlc.ReportPaperSize = GeneralReportRdlc.PaperSize.A4; break;
                default: GeneralReportRdlc.ReportPaperSize = GeneralReportRdlc.PaperSize.A4; break;
            }
            ddbPaperSize.Text = GeneralReportRdlc.ReportPaperSize.ToString();

            //Vycteni organizace
            if (ic == null)
                ic = CYVETO.CYVETOFramework.Session.Current.ICO.ToString();

            // organizace is taken from column uplnyNazevUtvaru of the first row returned for the
            // session's CStredisko_id. A DBNull value becomes an empty string.
            if (organizace == null)
            {
                DataTable table = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cOrganizaceToPrint", CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.CStredisko_id.ToString());
                if (table.Rows.Count > 0)
                    organizace = table.Rows[0]["uplnyNazevUtvaru"] == System.DBNull.Value ? "" : table.Rows[0]["uplnyNazevUtvaru"].ToString();
            }
            //Vycteni ucelu vzniku
            if (GeneralReportRdlc.UcelVznikuOrganizaceVisibleOnReport)
            {
                // UcelVznikuOrganizace is read from the parameters only when the model is set to
                // show it, and then cached. Otherwise the field keeps its earlier value, which may
                // be null.
                if (ucelVznikuOrganizace == null)
                {
                    ucelVznikuOrganizace = CYVETO.CYVETOFramework.cParametry.DejHodnotu("UcelVznikuOrganizace", CYVETO.CYVETOFramework.Session.Current.ID, "");
                }
            }

            GeneralReportRdlc.Organizace = organizace;
            GeneralReportRdlc.Ic = ic;
            GeneralReportRdlc.UcelVznikuOrganizace = ucelVznikuOrganizace;
            
            //Nastavit RD datovy zdroj, pokud je použit
            cRDDatovyZdroj _cRDDatovyZdroj = new cRDDatovyZdroj(CYVETO.CYVETOFramework.Session.Current.ID);
            // The data source record is loaded by the definition's CRDDatovyZdroj_id before the
            // row limit and the data load are applied.
            _cRDDatovyZdroj = (cRDDatovyZdroj)_cRDDatovyZdroj.ClientLoad(_cRDReportDefinition.CRDDatovyZdroj_id.ToString());
            // countOfRecords is nullable, and null compares as not greater than 0. SelectTop is
            // therefore changed only when a positive value is passed, such as 150 from the
            // designer path.
            if(countOfRecords > 0) _cRDDatovyZdroj.SelectTop = countOfRecords;
            if(loadDataSource) GeneralReportRdlc.ReportSource = _cRDDatovyZdroj.NactiDataZRDDatovyZdroj(true);
            
            //Nastaveni GeneralReportRdlc - pridani sloupců
            if (!GeneralReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.Form))
            {
                // Columns are added to ReportColumnDefinition in ascending Poradi order. List.Sort
                // reorders the caller's list in place.
                _cRDColumnDefinition_List.Sort((col1, col2) => col1.Poradi.ToInt32().CompareTo(col2.Poradi.ToInt32()));
                _cRDColumnDefinition_List.ForEach((_cRDColumnDefinition) =>
                    {
                        GeneralReportRdlc.ColumnDefinition columnDefinition = new GeneralReportRdlc.ColumnDefinition();
                        // Each column maps its SQL name to its caption, using the SQL name when
                        // Nadpis is null. It is keyed by that SQL name in ReportColumnDefinition.
                        columnDefinition.ColumnMapping.Add(_cRDColumnDefinition.NazevSql.ToString(), _cRDColumnDefinition.Nadpis.IsNull ? _cRDColumnDefinition.NazevSql.ToString() : _cRDColumnDefinition.Nadpis.ToString());
                        columnDefinition.Width = _cRDColumnDefinition.Width.ToInt32();
                        columnDefinition.CanGrow = true;

                        // Single-letter codes: C and S select Count and Sum; A and D select
                        // ascending and descending; L, R, C and D select alignments. Anything else
                        // maps to Undefined or Default.
                        switch (_cRDColumnDefinition.Agregace.ToString())
                        {
                            case "C": columnDefinition.Aggregate = GeneralReportRdlc.Aggregate.Count; break;
                            case "S": columnDefinition.Aggregate = GeneralReportRdlc.Aggregate.Sum; break;
                            default: columnDefinition.Aggregate = GeneralReportRdlc.Aggregate.Undefined; break;
                        }
                        switch (_cRDColumnDefinition.Razeni.ToString())
                        {
                            case "A": columnDefinition.SortDirection = GeneralReportRdlc.SortDirection.Asc; break;
                            case "D": columnDefinition.SortDirection = GeneralReportRdlc.SortDirection.Desc; break;
                            default: columnDefinition.SortDirection = GeneralReportRdlc.SortDirection.Undefined; break;
                        }
                        switch (_cRDColumnDefinition.Zarovnani.ToString())
                        {
                            case "L": columnDefinition.Alignment = GeneralReportRdlc.Alignment.Left; break;
                            case "R": columnDefinition.Alignment = GeneralReportRdlc.Alignment.Right; break;
                            case "C": columnDefinition.Alignment = GeneralReportRdlc.Alignment.Center; break;
                            case "D": columnDefinition.Alignment = GeneralReportRdlc.Alignment.Default; break;
                            default: columnDefinition.Alignment = GeneralReportRdlc.Alignment.Default; break;
                        }

                        // The data source must contain a column named by NazevSql. Otherwise
                        // dataColumn is null and reading DataType throws a NullReferenceException.
                        DataColumn dataColumn = GeneralReportRdlc.ReportSource.Tables[0].Columns[_cRDColumnDefinition.NazevSql.ToString()];
                        columnDefinition.Type = dataColumn.DataType;
                        
                        GeneralReportRdlc.ReportColumnDefinition.Add(_cRDColumnDefinition.NazevSql.ToString(), columnDefinition);
                    }
                );

                //Nastaveni GeneralReportRdlc - tridici kriteria
                var _cRDColumnDefinition_SortedList = _cRDColumnDefinition_List.
                    Where(col => col.Razeni.ToString() != "N").
                    OrderBy(col => col.PrioritaRazeni.ToInt32());
                // Columns with Razeni "N" are excluded and the rest are ordered by PrioritaRazeni.
                // When any remain, SortKriteriaOnReport is reset so the text is built from
                // scratch.
                if (_cRDColumnDefinition_SortedList.Count() > 0)
                    GeneralReportRdlc.SortKriteriaOnReport = "";
                foreach (cRDColumnDefinition _cRDColumnDefinition in _cRDColumnDefinition_SortedList)
                {
                    switch (_cRDColumnDefinition.Razeni.ToString())
                    {
                        case "A":
                            GeneralReportRdlc.ColumnsToSort.Add(_cRDColumnDefinition.NazevSql.ToString(), GeneralReportRdlc.SortDirection.Asc);
                            // Each entry is appended as [caption] plus direction text, separated
                            // by commas. Name ascending then Date descending gives "[Name]
                            // Vzestupně,[Date] Sestupně". Codes other than A and D add nothing.
                            GeneralReportRdlc.SortKriteriaOnReport += string.IsNullOrWhiteSpace(GeneralReportRdlc.SortKriteriaOnReport) ? "[" : ",[";
                            GeneralReportRdlc.SortKriteriaOnReport += _cRDColumnDefinition.Nadpis.ToString() + "] Vzestupně";
                            break;
                        case "D":
                            GeneralReportRdlc.ColumnsToSort.Add(_cRDColumnDefinition.NazevSql.ToString(), GeneralReportRdlc.SortDirection.Desc);
                            GeneralReportRdlc.SortKriteriaOnReport += string.IsNullOrWhiteSpace(GeneralReportRdlc.SortKriteriaOnReport) ? "[" : ",[";
                            GeneralReportRdlc.SortKriteriaOnReport += _cRDColumnDefinition.Nadpis.ToString() + "] Sestupně";
                            break;
                    }
                }

                //Nastaveni GeneralReportRdlc - seskupeni
                _cRDGroupDefinition_List.Sort((col1, col2) => col1.Poradi.ToInt32().CompareTo(col2.Poradi.ToInt32()));
                // Groups are sorted in place by Poradi. Each group gets a column definition marked
                // FromGroupDefinition and keyed by NazevDb, which must name a column of the data
                // source.
                _cRDGroupDefinition_List.ForEach((col) =>
                    {
                        GeneralReportRdlc.ColumnDefinition columnDefinition = new GeneralReportRdlc.ColumnDefinition();
                        columnDefinition.ColumnMapping.Add(col.NazevDb.ToString(), col.Nadpis.IsNull ? col.NazevDb.ToString() : col.Nadpis.ToString());
                        DataColumn dataColumn = GeneralReportRdlc.ReportSource.Tables[0].Columns[col.NazevDb.ToString()];

                        columnDefinition.Type = dataColumn.DataType;

                        switch (col.Razeni.ToString())
                        {
                            case "A": columnDefinition.SortDirection = GeneralReportRdlc.SortDirection.Asc; break;
                            case "D": columnDefinition.SortDirection = GeneralReportRdlc.SortDirection.Desc; break;
                            default: columnDefinition.SortDirection = GeneralReportRdlc.SortDirection.Undefined; break;
                        }

                        switch (col.Agregace.ToString())
                        {
                            case "C": columnDefinition.Aggregate = GeneralReportRdlc.Aggregate.Count; break;
                            case "S": columnDefinition.Aggregate = GeneralReportRdlc.Aggregate.Sum; break;
                            default: columnDefinition.Aggregate = GeneralReportRdlc.Aggregate.Undefined; break;
                        }

                        columnDefinition.FromGroupDefinition = true;

                        // A group on an already defined table column keeps that column's
                        // definition, so width, alignment and the column's aggregate come from the
                        // column row. The group definition below still takes aggregate and sort
                        // from the group row.
                        if (!GeneralReportRdlc.ReportColumnDefinition.ContainsKey(col.NazevDb.ToString()))
                        {
                            GeneralReportRdlc.ReportColumnDefinition.Add(col.NazevDb.ToString(), columnDefinition);
                        }


                        GeneralReportRdlc.ColumnDefinition gridCol = GeneralReportRdlc.ReportColumnDefinition[col.NazevDb.ToString()];
                        // Each GroupDefinition gets fresh header and footer sections.
                        // setAggregateVisibility later sets the footer's Supress flag.
                        GeneralReportRdlc.ReportGroupDefinition.Add(col.NazevDb.ToString(),
                            new GeneralReportRdlc.GroupDefinition(new GeneralReportRdlc.SectionGroupFooter(), new GeneralReportRdlc.SectionGroupHeader(), columnDefinition.Aggregate, columnDefinition.SortDirection, null, true));
                    }
                );
            }
            else
            {
                // Form reports show no filter, sort or record-count text. Every page and table
                // section is shrunk to height 1 and suppressed.
                GeneralReportRdlc.ShowFilterKriteriaOnReport = false;
                GeneralReportRdlc.ShowNumberOfRecords = false;
                GeneralReportRdlc.ShowSortKriteriaOnReport = false;
                GeneralReportRdlc.SortKriteriaVisibleOnReport = false;
                GeneralReportRdlc.FilterKriteriaVisibleOnReport = false;
                GeneralReportRdlc.SortKriteriaVisibleOnReport = false;
                GeneralReportRdlc.SortKriteriaOnReport = "";
                GeneralReportRdlc.FilterOnReport = "";

                GeneralReportRdlc.ReportSections.PageHeader.Height = 1;
                GeneralReportRdlc.ReportSections.PageHeader.Supress = true;
                GeneralReportRdlc.ReportSections.TableHeader.Height = 1;
                GeneralReportRdlc.ReportSections.TableHeader.Supress = true;
                GeneralReportRdlc.ReportSections.TableFooter.Height = 1;
                GeneralReportRdlc.ReportSections.TableFooter.Supress = true;
                GeneralReportRdlc.ReportSections.PageFooter.Height = 1;
                GeneralReportRdlc.ReportSections.PageFooter.Supress = true;


                // Each field definition becomes a FormFieldDefinition keyed by Jmeno.
                _cRDFieldDefinition_List.ForEach((_cRDFieldDefinition) =>
                    {

                        #region new code

                        GeneralReportRdlc.FormFieldDefinition formFieldDefinition = new GeneralReportRdlc.FormFieldDefinition();

                        #region name
                        formFieldDefinition.Name = _cRDFieldDefinition.Jmeno.ToString();
                        #endregion

                        #region source
                        formFieldDefinition.Source = _cRDFieldDefinition.Zdroj;
                        #endregion

                        #region hodnota
                        formFieldDefinition.Hodnota = _cRDFieldDefinition.Hodnota.ToString();
                        #endregion

                        #region FieldType
                        // Type codes LB, LN, DA, IM, PD and RG map to Label, Line, Data, Image,
                        // Pdf and RectangleOutline. An unknown code becomes Label.
                        switch (_cRDFieldDefinition.Typ.ToString())
                        {
                            case "LB": formFieldDefinition.FieldType = GeneralReportRdlc.FieldTypeEnum.Label; break;
                            case "LN": formFieldDefinition.FieldType = GeneralReportRdlc.FieldTypeEnum.Line; break;
                            case "DA": formFieldDefinition.FieldType = GeneralReportRdlc.FieldTypeEnum.Data; break;
                            case "IM": formFieldDefinition.FieldType = GeneralReportRdlc.FieldTypeEnum.Image; break;
                            case "PD": formFieldDefinition.FieldType = GeneralReportRdlc.FieldTypeEnum.Pdf; break;
                            case "RG": formFieldDefinition.FieldType = GeneralReportRdlc.FieldTypeEnum.RectangleOutline; break;
                            default: formFieldDefinition.FieldType = GeneralReportRdlc.FieldTypeEnum.Label; break;
                        }

                        // Only Data fields look up a column. Hodnota names it, and when the data
                        // source has no such column the type falls back to String instead of
                        // failing.
                        if (formFieldDefinition.FieldType == GeneralReportRdlc.FieldTypeEnum.Data)
                        {
                            DataColumn dataColumn = GeneralReportRdlc.ReportSource.Tables[0].Columns[_cRDFieldDefinition.Hodnota.ToString()];
                            if (dataColumn != null) formFieldDefinition.Type = dataColumn.DataType; else formFieldDefinition.Type = typeof(String);
                        }
                        #endregion

                        #region Alignment
                        switch (_cRDFieldDefinition.Zarovnani.ToString())
                        {
                            case "L": formFieldDefinition.Alignment = GeneralReportRdlc.Alignment.Left; break;
                            case "R": formFieldDefinition.Alignment = GeneralReportRdlc.Alignment.Right; break;
                            case "C": formFieldDefinition.Alignment = GeneralReportRdlc.Alignment.Center; break;
                            case "D": formFieldDefinition.Alignment = GeneralReportRdlc.Alignment.Default; break;
                            default: formFieldDefinition.Alignment = GeneralReportRdlc.Alignment.Default; break;
                        }
                        #endregion

                        #region top, left, height, width
                        // Pozice holds top|left and Rozmery holds width|height as integers; Pozice
                        // "10|25" gives Top 10 and Left 25. A value without the separator, or with
                        // a non-numeric part, throws during parsing.
                        formFieldDefinition.Top = Int32.Parse(_cRDFieldDefinition.Pozice.ToString().Split('|')[0]);
                        formFieldDefinition.Left = Int32.Parse(_cRDFieldDefinition.Pozice.ToString().Split('|')[1]);
                        formFieldDefinition.Width = Int32.Parse(_cRDFieldDefinition.Rozmery.ToString().Split('|')[0]);
                        formFieldDefinition.Heigth = Int32.Parse(_cRDFieldDefinition.Rozmery.ToString().Split('|')[1]);
                        #endregion

                        #region font
                        // Font and border are set only when a value is stored. Text and background
                        // colours are always passed to RDUtils for conversion.
                        if (!_cRDFieldDefinition.Font.IsNull) formFieldDefinition.Font = RDUtils.ConvertFromStringToFont(_cRDFieldDefinition.Font);
                        #endregion

                        #region textcolor
                        formFieldDefinition.TextColor = RDUtils.ConvertFromStringToColor(_cRDFieldDefinition.BarvaTextu);
                        #endregion

                        #region backgroundcolor
                        formFieldDefinition.BackgroundColor = RDUtils.ConvertFromStringToColor(_cRDFieldDefinition.BarvaPozadi);
                        #endregion

                        #region border
                        if (!_cRDFieldDefinition.Ohraniceni.IsNull) formFieldDefinition.Borders = RDUtils.ConvertFromStringToBorder(_cRDFieldDefinition.Ohraniceni.ToString());
                        #endregion

                        formFieldDefinition.ZIndex = _cRDFieldDefinition.ZIndex.ToInt32();

                        #endregion
                        
                        GeneralReportRdlc.ReportFormFieldDefinition.Add(_cRDFieldDefinition.Jmeno.ToString(), formFieldDefinition);
                    }
                );
            }
        }

        /// <summary>
        /// Writes the model to an in-memory RDL definition and hands it, with the first table of
        /// ReportSource, to the local report. Every caller raises firstRender first, because Reset
        /// returns the viewer to its default state and the export and icon changes must be
        /// reapplied in msReportViewer_RenderingBegin.
        /// </summary>
        private void renderReport()
        {
            MemoryStream stream = new MemoryStream();
            RdlGenerator rdlGenerator = new RdlGenerator();
            rdlGenerator.GeneralReportRdlc = GeneralReportRdlc;
            // Form reports use the form template; every other type uses the grid template.
            if (GeneralReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.Form))
                rdlGenerator.CreateTemplateReportForm(stream);
            else rdlGenerator.CreateTemplateReportGrid(stream);
            // Writing advances the stream position. Without rewinding, LoadReportDefinition would
            // start reading after the written content.
            stream.Position = 0;
            msReportViewer.Reset();
            // Brings the toggle buttons in line with the current renderingComplete value.
            // msReportViewer_RenderingComplete calls it again once the new render finishes.
            lockReportViewerControls();
            msReportViewer.LocalReport.DataSources.Clear();
            // The data source is registered under the DataSet name, which the viewer matches
            // against the dataset name in the loaded definition. Only Tables[0] is bound.
            msReportViewer.LocalReport.DataSources.Add(new ReportDataSource(GeneralReportRdlc.ReportSource.DataSetName, GeneralReportRdlc.ReportSource.Tables[0]));
            msReportViewer.LocalReport.LoadReportDefinition(stream);
            msReportViewer.RefreshReport();
        }

        /// <summary>
        /// Takes the print layout state from the built-in toolbar button or context menu item that
        /// was clicked, and saves it unless in Design mode.
        /// </summary>
        private void printPreview_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
            {
                if (((ToolStripButton)sender).Checked)
                    displayMode = DisplayMode.PrintLayout;
                else displayMode = DisplayMode.Normal;

                if (!_type.Equals(ReportViewerMode.Type.Design)) saveDisplayMode(displayMode);
            }
            else if (sender is ToolStripDropDownItem)
            {
                if (((ToolStripMenuItem)sender).Checked)
                    displayMode = DisplayMode.PrintLayout;
                else displayMode = DisplayMode.Normal;

                if (!_type.Equals(ReportViewerMode.Type.Design)) saveDisplayMode(displayMode);
            }
        }

        /// <summary>
        /// Stores "1" for Normal and "2" for PrintLayout under displayMode.
        /// msReportViewer_RenderingComplete maps the same codes back.
        /// </summary>
        private void saveDisplayMode(DisplayMode displayMode)
        {
            switch (displayMode)
            {
                case DisplayMode.Normal:
                    ReportUtility.SaveOptionToXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "displayMode", "1");
                    break;
                case DisplayMode.PrintLayout:
                    ReportUtility.SaveOptionToXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "displayMode", "2");
                    break;
            }
        }

        /// <summary>
        /// Adds the custom items to the viewer's toolbar and wires events. _type still holds its
        /// default Preview here, so both separators are added; the Design branch of the Type setter
        /// hides them later.
        /// </summary>
        private void initializeReportViewerLook()
        {
            //Nalezení standardních tlačítek ReportViewru
            toolStripPageSetup = toolStrip.Items["pageSetup"];
            
            // Takes the first control in the viewer's tree that has a context menu. The page setup
            // item is remembered only if that menu contains it.
            System.Windows.Forms.Control control = findControlContextMenuStrip(msReportViewer);
            if (control != null && control.ContextMenuStrip != null && control.ContextMenuStrip.Items.ContainsKey("m_pageSetupToolStripMenuItem"))
            {
                contextMenuStrip = control.ContextMenuStrip;
                toolStripMenuItemPageSetup = control.ContextMenuStrip.Items["m_pageSetupToolStripMenuItem"];
            }

            // The drop-down offers A3 and A4 and starts with an A4 caption. Choosing an entry only
            // changes the caption, through ddPaperSize_ItemClicked.
            toolStrip.Items.Add(separatorPaperSize);
            ddbPaperSize = new ToolStripDropDownButton();
            ddbPaperSize.ToolTipText = "Velikost stránky";
            ddbPaperSize.Enabled = renderingComplete;
            ddPaperSize = new ToolStripDropDown();
            _paperSizeA3 = new ToolStripButton();
            _paperSizeA3.Text = "A3";
            _paperSizeA4 = new ToolStripButton();
            _paperSizeA4.Text = "A4";
            ddPaperSize.Items.AddRange(new ToolStripItem[] { _paperSizeA3, _paperSizeA4 });
            ddPaperSize.ItemClicked += new ToolStripItemClickedEventHandler(ddPaperSize_ItemClicked);
            ddbPaperSize.DropDown = ddPaperSize;
            ddbPaperSize.Text = _paperSizeA4.Text;
            toolStrip.Items.Add(ddbPaperSize);
            ddbPaperSize.Enabled = false;

            // These are plain ToolStripButtons whose Click handlers flip Checked themselves. Their
            // CheckedChanged handlers update icon, tooltip and the saved option.
            btnShowFilter = new ToolStripButton("", null, btnShowFilter_Click);
            btnShowFilter.Image = IcoManager.NavalBitmapuZIkony("univerzalni.filter1.ico", 16);
            btnShowFilter.ToolTipText = "Zobrazit filtr na sestavě";
            btnShowFilter.Enabled = renderingComplete;
            btnShowFilter.CheckedChanged += new EventHandler(btnShowFilter_CheckedChanged);

            if (!_type.Equals(ReportViewerMode.Type.Design)) toolStrip.Items.Add(separatorFilter);
            toolStrip.Items.Add(btnShowFilter);
            btnShowSort = new ToolStripButton("", null, btnShowSort_Click);
            btnShowSort.Image = IcoManager.NavalBitmapuZIkony("univerzalni.sort1.ico", 16);
            btnShowSort.CheckedChanged += new EventHandler(btnShowSort_CheckedChanged);
            btnShowSort.ToolTipText = "Zobrazit třídící kritéria na sestavě";
            btnShowSort.Enabled = renderingComplete;
            // The shrink button is created here but added to the toolbar only by LoadReport, and
            // only for Table reports.
            btnShrinkToPage = new ToolStripButton("", null, btnShrinkToPage_Click);
            btnShrinkToPage.Image = IcoManager.NavalBitmapuZIkony("univerzalni.shrink.ico", 16);
            btnShrinkToPage.CheckedChanged += new EventHandler(btnShrinkToPage_CheckedChanged);
            btnShrinkToPage.ToolTipText = "Oříznout sestavu dle šířky stránky";
            btnShrinkToPage.Enabled = renderingComplete;

            if (!_type.Equals(ReportViewerMode.Type.Design)) toolStrip.Items.Add(separatorShrink);
            toolStrip.Items.Add(btnShowSort);
            
            // The viewer's print layout toolbar button and its context menu item are found by name
            // and share printPreview_Click. Either one is skipped if it is not found.
            ToolStripItem toolStripButtonPrintPreview = toolStrip.Items["printPreview"];
            if (toolStripButtonPrintPreview != null)
                toolStripButtonPrintPreview.Click += new EventHandler(printPreview_Click);
            System.Windows.Forms.Control control2 = findControlContextMenuStrip(msReportViewer);
            if (control2 != null && control2.ContextMenuStrip != null && control2.ContextMenuStrip.Items.ContainsKey("m_printLayoutToolStripMenuItem"))
                control2.ContextMenuStrip.Items["m_printLayoutToolStripMenuItem"].Click += new EventHandler(printPreview_Click);

            //Nastavení událostí
            msReportViewer.Messages = new cCzechReportViewerMessages();
            // cCzechReportViewerMessages supplies the viewer's texts. Zoom changes and report
            // errors are routed to the handlers below.
            msReportViewer.ZoomChange += new ZoomChangedEventHandler(msReportViewer_ZoomChange);

            msReportViewer.ReportError += new ReportErrorEventHandler(msReportViewer_ReportError);
        }

        /// <summary>
        /// Only the caption changes; ReportPaperSize on the model is not updated here.
        /// </summary>
        private void ddPaperSize_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ddbPaperSize.Text = e.ClickedItem.Text;
        }

        /// <summary>
        /// Swaps icon and tooltip to match the next click's action and, outside Design mode, saves
        /// shrink as "1" or "0". It also fires when LoadReport sets Checked from the stored option.
        /// </summary>
        private void btnShrinkToPage_CheckedChanged(object sender, EventArgs e)
        {
            if (btnShrinkToPage.Checked)
            {
                btnShrinkToPage.Image = IcoManager.NavalBitmapuZIkony("univerzalni.fullGrig.ico", 16);
                btnShrinkToPage.ToolTipText = "Zobrazit na sestavě všechny sloupce dle seznamu agendy";
                if (!_type.Equals(ReportViewerMode.Type.Design)) ReportUtility.SaveOptionToXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "shrink", "1");
            }
            else
            {
                btnShrinkToPage.Image = IcoManager.NavalBitmapuZIkony("univerzalni.shrink.ico", 16);
                btnShrinkToPage.ToolTipText = "Oříznout sestavu dle šířky stránky";
                if (!_type.Equals(ReportViewerMode.Type.Design)) ReportUtility.SaveOptionToXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "shrink", "0");
            }
        }

        /// <summary>
        /// Same pattern for the sort criteria button, saved under showSort.
        /// </summary>
        private void btnShowSort_CheckedChanged(object sender, EventArgs e)
        {
            if (btnShowSort.Checked)
            {
                btnShowSort.Image = IcoManager.NavalBitmapuZIkony("univerzalni.sortNot.ico", 16);
                btnShowSort.ToolTipText = "Skrýt třídící kritéria na sestavě";
                if (!_type.Equals(ReportViewerMode.Type.Design)) ReportUtility.SaveOptionToXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "showSort", "1");
            }
            else
            {
                btnShowSort.Image = IcoManager.NavalBitmapuZIkony("univerzalni.sort1.ico", 16);
                btnShowSort.ToolTipText = "Zobrazit třídící kritéria na sestavě";
                if (!_type.Equals(ReportViewerMode.Type.Design)) ReportUtility.SaveOptionToXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "showSort", "0");
            }
        }
        
        /// <summary>
        /// Same pattern for the filter button, saved under showFilter.
        /// </summary>
        private void btnShowFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (btnShowFilter.Checked)
            {
                btnShowFilter.Image = IcoManager.NavalBitmapuZIkony("univerzalni.filterNot1.ico", 16);
                btnShowFilter.ToolTipText = "Skrýt filtr na sestavě";
                if (!_type.Equals(ReportViewerMode.Type.Design)) ReportUtility.SaveOptionToXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "showFilter", "1");
            }
            else
            {
                btnShowFilter.Image = IcoManager.NavalBitmapuZIkony("univerzalni.filter1.ico", 16);
                btnShowFilter.ToolTipText = "Zobrazit filtr na sestavě";
                if (!_type.Equals(ReportViewerMode.Type.Design)) ReportUtility.SaveOptionToXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "showFilter", "0");
            }
        }

        /// <summary>
        /// Flips the button, copies its state into the model and re-renders, so the generated
        /// definition includes or drops the sort criteria text.
        /// </summary>
        private void btnShowSort_Click(object sender, EventArgs e)
        {
            btnShowSort.Checked = !btnShowSort.Checked;
            GeneralReportRdlc.SortKriteriaVisibleOnReport = btnShowSort.Checked;
            // Raised because renderReport resets the viewer, so export formats and icons must be
            // applied again.
            firstRender = true;
            renderReport();                        
        }

        private void btnShowFilter_Click(object sender, EventArgs e)
        {
            btnShowFilter.Checked = !btnShowFilter.Checked;
            GeneralReportRdlc.FilterKriteriaVisibleOnReport = btnShowFilter.Checked;
            firstRender = true;
            renderReport();
        }

        /// <summary>
        /// Flips shrink, recalculates HideByShrinkReport for the current paper width and
        /// orientation, then re-renders.
        /// </summary>
        private void btnShrinkToPage_Click(object sender, EventArgs e)
        {
            btnShrinkToPage.Checked = !btnShrinkToPage.Checked;
            prepareToShrinkReport(btnShrinkToPage.Checked);
            firstRender = true;
            renderReport();
        }
        
        private void msReportViewer_Search(object sender, SearchEventArgs e)
        {
            
        }

        /// <summary>
        /// Handles only the added CSV_XML_DATA format: the viewer's own export is cancelled and
        /// ReportUtility exports the data source instead. Its result is "cancel" (no message),
        /// "null" (no data), "false" (failure) or the written file name, and each is reported
        /// accordingly.
        /// </summary>
        private void msReportViewer_ReportExport(object sender, ReportExportEventArgs e)
        {
            if (e.Extension.Name.Equals("CSV_XML_DATA"))
            {
                e.Cancel = true;
                string export = ReportUtility.ExportReportDataSource(GeneralReportRdlc.ReportSource);
                if (export.Equals("cancel")) return;

                if (export.Equals("null")) CYVETOAplication.MessageBox.Show("Sestava neobsahuje žádná data k exportu", "Export datového zdroje sestavy", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Information);
                else if (export.Equals("false")) CYVETOAplication.MessageBox.Show("Datový zdroj sestavy se nepodařilo vyexportovat", "Export datového zdroje sestavy", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                else CYVETOAplication.MessageBox.Show("Datový zdroj sestavy byl vyexportován do souboru [" + export + "].", "Export datového zdroje sestavy", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The first error triggers one RefreshReport. Any error after that is rethrown as the
        /// event's exception.
        /// </summary>
        private void msReportViewer_ReportError(object sender, ReportErrorEventArgs e)
        {
            if(tryRefresh == 0)
            {
                tryRefresh++;
                msReportViewer.RefreshReport();
            }else
                throw e.Exception;
        }

        /// <summary>
        /// Encodes the new zoom as "1" for FullPage, "2" for PageWidth or the percentage; 150
        /// percent gives "150", and other modes keep the previous value. It is saved per report
        /// outside Design mode; in Design mode msReportViewer_RenderingComplete reapplies the field
        /// after each render.
        /// </summary>
        private void msReportViewer_ZoomChange(object sender, ZoomChangeEventArgs e)
        {
            if (e.ZoomMode.Equals(ZoomMode.FullPage)) zoom = "1";
            else if (e.ZoomMode.Equals(ZoomMode.PageWidth)) zoom = "2";
            else if (e.ZoomMode.Equals(ZoomMode.Percent)) zoom = e.ZoomPercent.ToString();

            if (!_type.Equals(ReportViewerMode.Type.Design)) ReportUtility.SaveOptionToXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "zoom", zoom);
        }

        /// <summary>
        /// Marks rendering as in progress. On the first render after a reset, it makes the IMAGE
        /// export visible under a localized name, adds the CSV_XML_DATA export and sets the toolbar
        /// icons.
        /// </summary>
        private void msReportViewer_RenderingBegin(object sender, CancelEventArgs e)
        {
            renderingComplete = false;

            if (firstRender)
            {
                enableExportFormat(msReportViewer, "IMAGE", "Obrázek (*.tiff)");
                addExportFormat(msReportViewer, "CSV_XML_DATA", "Export dat (*.csv|*.xml)");

                initializeIcons();
            }
            // Cleared on every render, so page changes and refreshes of the same report do not add
            // the export format again.
            firstRender = false;
        }
        
        /// <summary>
        /// Reacts to page setup using the printer's default landscape flag, which the model
        /// orientation and orientace follow. Outside Design mode the choice is saved; in Design
        /// mode the report is re-rendered at once.
        /// </summary>
        private void msReportViewer_PageSettingsChanged(object sender, EventArgs e)
        {
            if (msReportViewer.PrinterSettings.DefaultPageSettings.Landscape)
            {
                GeneralReportRdlc.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Landscape;
                orientace = "1";
            }else
            {
                GeneralReportRdlc.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Portrait;
                orientace = "0";
            }
            if (!_type.Equals(ReportViewerMode.Type.Design)) ReportUtility.SaveOptionToXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "orientace", orientace);
            else
            { 
                firstRender = true;
                renderReport();
            }

            // Shrinking depends on page width, so Table reports recalculate hidden columns for the
            // new orientation and render again.
            if (GeneralReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.Table))
            {
                prepareToShrinkReport(btnShrinkToPage.Checked);
                firstRender = true;
                renderReport();
            }

        }

        /// <summary>
        /// Runs after each render. Saved display mode and zoom are applied only while loading is
        /// set, whereas Design mode reapplies the zoom field every time. Afterwards the toggle
        /// buttons are enabled and the load flags cleared.
        /// </summary>
        private void msReportViewer_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            if (loading)
            {                
                //Načtení a nastavení display the page mode
                if (_type.Equals(ReportViewerMode.Type.Design))
                {
                    // Design mode saves nothing, so it switches to PrintLayout only on the very
                    // first load and otherwise keeps the current displayMode.
                    if(firstLoad) displayMode = DisplayMode.PrintLayout;                  
                }
                else
                {
                    // A stored "1" or "2" selects Normal or PrintLayout. A blank option resets to
                    // Normal, and any other value keeps the current mode.
                    string option = ReportUtility.ReadOptionFromXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "displayMode");
                    if (!String.IsNullOrWhiteSpace(option))
                    {
                        switch (option)
                        {
                            case "1": displayMode = DisplayMode.Normal; break;
                            case "2": displayMode = DisplayMode.PrintLayout; break;
                        }
                    }else
                    {
                        displayMode = DisplayMode.Normal;
                    }
                }
                // SetDisplayMode is called only when the wanted mode differs from the viewer's
                // current one.
                if (!msReportViewer.DisplayMode.Equals(displayMode)) msReportViewer.SetDisplayMode(displayMode);

                 //Nastavení zoomu
                if (!_type.Equals(ReportViewerMode.Type.Design))
                {
                    // The user's settings, keyed by user id and machine name, choose between the
                    // per-report zoom and a global default. UseDefaultSize that is missing, empty
                    // or "0" selects the per-report zoom.
                    string userConfigFileSection = "NastaveniAplikace\\Sestavy";
                    string useDefaultSize = BrareLiaConfigSingl.GetProperty(CYVETO.CYVETOFramework.Session.Current.CUzivatel_id, System.Environment.MachineName, userConfigFileSection + "\\UseDefaultSize");
                    if (useDefaultSize == null || useDefaultSize.Length == 0 || useDefaultSize == "0")
                    {
                        zoom = ReportUtility.ReadOptionFromXML("", Path.GetFileNameWithoutExtension(GeneralReportRdlc.JmenoSestavy), "zoom");
                    }
                    else
                    {
                        // DefaultReportSize may include a percent sign, so "75%" becomes "75". A
                        // missing or empty value gives "100".
                        String defaultZoom = BrareLiaConfigSingl.GetProperty(CYVETO.CYVETOFramework.Session.Current.CUzivatel_id, System.Environment.MachineName, userConfigFileSection + "\\DefaultReportSize");
                        if (defaultZoom == null || defaultZoom.Length == 0) zoom = "100";
                        else {
                            if(defaultZoom.IndexOf("%") > -1) zoom = defaultZoom.Replace("%", ""); 
                            else zoom = defaultZoom;
                            } 
                    }
                }

                // A blank zoom, for example when no option was saved, falls back to 100 percent.
                // Any non-integer text makes int.Parse throw a FormatException.
                if (String.IsNullOrWhiteSpace(zoom)) zoom = "100";
                // 1 and 2 select FullPage and PageWidth; every other value is applied as
                // ZoomPercent, so "80" gives Percent mode at 80.
                int zoomInt = int.Parse(zoom);
                switch (zoomInt)
                {
                    case 1: msReportViewer.ZoomMode = ZoomMode.FullPage; break;
                    case 2: msReportViewer.ZoomMode = ZoomMode.PageWidth; break;
                    default: msReportViewer.ZoomMode = ZoomMode.Percent; msReportViewer.ZoomPercent = zoomInt; break;
                }
            }
            //nastavit velikost z nastaveni
            if (_type.Equals(ReportViewerMode.Type.Design))
            {
                // In Design mode, zoom holds the last value from msReportViewer_ZoomChange, or its
                // initial 100. It is applied after every render so toggles and page setup keep the
                // zoom.
                int zoomInt = int.Parse(zoom);
                switch (zoomInt)
                {
                    case 1: msReportViewer.ZoomMode = ZoomMode.FullPage; break;
                    case 2: msReportViewer.ZoomMode = ZoomMode.PageWidth; break;
                    default: msReportViewer.ZoomMode = ZoomMode.Percent; msReportViewer.ZoomPercent = zoomInt; break;
                }
            }

            // renderingComplete must be true before lockReportViewerControls runs, so that the
            // toggle buttons are enabled.
            renderingComplete = true;
            lockReportViewerControls();
            loading = false;
            firstLoad = false;
        }
        
        private void msReportViewer_PageNavigation(object sender, PageNavigationEventArgs e)
        {

        }

        private void msReportViewer_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }
        
        /// <summary>
        /// Outside Design mode, enables the filter and sort buttons, and the shrink button for
        /// Table reports, only after a render has completed. In Design mode the buttons stay as the
        /// Type setter left them.
        /// </summary>
        private void lockReportViewerControls()
        {
            if (!_type.Equals(ReportViewerMode.Type.Design))
            {
                if (GeneralReportRdlc.TypeOfReport.Equals(GeneralReportRdlc.ReportTypeEnum.Table))
                {
                    btnShrinkToPage.Enabled = renderingComplete;
                }
                btnShowFilter.Enabled = renderingComplete;
                btnShowSort.Enabled = renderingComplete;
            } 
        }

        /// <summary>
        /// Walks the columns in ReportColumnDefinition key order, keeping a running width total.
        /// Each column is first made visible; when shrink is set, a non-group column is hidden once
        /// the total including it exceeds the printable width. With width 500 and columns of 200,
        /// 200, 200, the totals are 200, 400, 600, so only the third is hidden. Group columns are
        /// never hidden but still add to the total.
        /// </summary>
        private void prepareToShrinkReport(bool shrink)
        {
            int reportWidth = determineReportWidth(GeneralReportRdlc.ReportPaperOrientation);
            int columnWidth = 0;
            
            foreach (string key in GeneralReportRdlc.ReportColumnDefinition.Keys)
            {
                GeneralReportRdlc.ColumnDefinition columnDefinition = GeneralReportRdlc.ReportColumnDefinition[key];
                columnDefinition.HideByShrinkReport = false;
                columnWidth += columnDefinition.Width;
                if (shrink)
                {
                    if (!GeneralReportRdlc.ReportGroupDefinition.ContainsKey(key))
                    { 
                        if (columnWidth > reportWidth) columnDefinition.HideByShrinkReport = true;
                    }
                }
            }
        }
        
        /// <summary>
        /// Picks the page width for the model's orientation and for A3 or A4 (A4 for any other
        /// size), subtracts both margins and converts the centimetre value to points.
        /// </summary>
        private int determineReportWidth(ReportUtility.ReportPaperOrientations reportPaperOrientations)
        {
            double width = 0;
            if (GeneralReportRdlc.ReportPaperOrientation.Equals(ReportUtility.ReportPaperOrientations.Landscape)) width = RdlcConstant.ReportWidthLandscapeA4;
            else width = RdlcConstant.ReportWidthPortraitA4;
            if (GeneralReportRdlc.ReportPaperOrientation.Equals(ReportUtility.ReportPaperOrientations.Landscape))
            {
                switch (GeneralReportRdlc.ReportPaperSize)
                {
                    case GeneralReportRdlc.PaperSize.A3: width = RdlcConstant.ReportWidthLandscapeA3; break;
                    case GeneralReportRdlc.PaperSize.A4: width = RdlcConstant.ReportWidthLandscapeA4; break;
                }
            }else
            {
                switch (GeneralReportRdlc.ReportPaperSize)
                {
                    case GeneralReportRdlc.PaperSize.A3: width = RdlcConstant.ReportWidthPortraitA3; break;
                    case GeneralReportRdlc.PaperSize.A4: width = RdlcConstant.ReportWidthPortraitA4; break;
                }
            }
            // Worked example: 25.4 left after the margins gives 25.4 / 2.54 = 10 inches and 10 *
            // 72 = 720 points. Convert.ToInt32 then rounds to the nearest integer.
            width = width - RdlcConstant.ReportLeftMargin - RdlcConstant.ReportRightMargin; //pocitat dat rezervu pro okraje
            width /= 2.54;  //palce
            width *= 72;    //body
            return Convert.ToInt32(width);
        }

        /// <summary>
        /// Footers are shown only if at least one ReportColumnDefinition entry has a Count or Sum
        /// aggregate; then the table footer and every group footer are shown, otherwise all are
        /// suppressed. A group definition's own aggregate is not checked here.
        /// </summary>
        private void setAggregateVisibility()
        {
            bool showAggregate = false;

            foreach (string key in GeneralReportRdlc.ReportColumnDefinition.Keys)
            {
                if (GeneralReportRdlc.ReportColumnDefinition[key].Aggregate.Equals(GeneralReportRdlc.Aggregate.Count) ||
                    GeneralReportRdlc.ReportColumnDefinition[key].Aggregate.Equals(GeneralReportRdlc.Aggregate.Sum))
                {
                    showAggregate = true;
                    break;
                }
            }

            if (!showAggregate)
            {
                GeneralReportRdlc.ReportSections.TableFooter.Supress = true;

                foreach (string key in GeneralReportRdlc.ReportGroupDefinition.Keys)
                {
                    GeneralReportRdlc.GroupDefinition groupDefinition = GeneralReportRdlc.ReportGroupDefinition[key];
                    groupDefinition.GroupFooter.Supress = true;
                }
            }else
            {
                GeneralReportRdlc.ReportSections.TableFooter.Supress = false;

                foreach (string key in GeneralReportRdlc.ReportGroupDefinition.Keys)
                {
                    GeneralReportRdlc.GroupDefinition groupDefinition = GeneralReportRdlc.ReportGroupDefinition[key];
                    groupDefinition.GroupFooter.Supress = false;
                }
            }
        }

        /// <summary>
        /// Derives widths in three passes. First it sets each width from the header caption with
        /// the page header font. Then it widens widths to fit every cell with the detail font, and
        /// finally to fit sum footers with the table footer font and SumPrefix. All widths come
        /// from determineFieldLenght.
        /// </summary>
        private void setColumnWidth()
        {
            foreach (GeneralReportRdlc.ColumnDefinition columnDefinition in GeneralReportRdlc.ReportColumnDefinition.Values)
            {
                // Each mapping value assigns the width instead of taking a maximum, so with
                // several mappings the last caption sets the starting width.
                foreach (string header in columnDefinition.ColumnMapping.Values)
                {
                    // A caption containing both "=" and "DateValue" is measured as a fixed sample
                    // date string instead of its own text.
                    if (header.ToString().IndexOf("=") > -1 && header.ToString().IndexOf("DateValue") > -1)
                        columnDefinition.Width = determineFieldLenght("22.10.2222", GeneralReportRdlc.ReportSections.PageHeader.Font, typeof(string));
                    else columnDefinition.Width = determineFieldLenght(header.ToString(), GeneralReportRdlc.ReportSections.PageHeader.Font, typeof(string));
                }
            }

            // Every row is measured, so the cost grows with rows times columns. Boolean columns
            // and columns without a definition are skipped.
            foreach (DataRow row in GeneralReportRdlc.ReportSource.Tables[0].Rows)
            {
                foreach (DataColumn column in GeneralReportRdlc.ReportSource.Tables[0].Columns)
                {
                    if (column.DataType.Equals(typeof(System.Boolean)))
                    {
                    }
                    else 
                    {
                        string text = row[column.ColumnName].ToString();
                        if (String.IsNullOrEmpty(text)) text = "";

                        if (GeneralReportRdlc.ReportColumnDefinition.ContainsKey(column.ColumnName))
                        {
                            GeneralReportRdlc.ColumnDefinition columnDefinition = GeneralReportRdlc.ReportColumnDefinition[column.ColumnName];

                            int textLength = determineFieldLenght(text, GeneralReportRdlc.ReportSections.TableDetail.Font, column.DataType);
                            // Widths only grow in this pass: a column measured at 90 for its
                            // header and 120 for its widest cell ends at 120.
                            columnDefinition.Width = Math.Max(columnDefinition.Width, textLength);
                        }
                    }
                }
            }

            foreach (string key in GeneralReportRdlc.ReportColumnDefinition.Keys)
            {                
                if (GeneralReportRdlc.ReportColumnDefinition[key].Aggregate.Equals(GeneralReportRdlc.Aggregate.Sum))
                {

                    Object sum = GeneralReportRdlc.ReportSource.Tables[0].Compute(String.Format("SUM({0})", key), null);

                    // Compute returns DBNull when there is nothing to sum, and its text is empty,
                    // so "0" is measured instead. Otherwise the sum is converted to double.
                    string sumText = string.IsNullOrEmpty(sum.ToString()) ? "0" : Convert.ToDouble(sum).ToString();

                    int textLength = determineFieldLenght(sumText, GeneralReportRdlc.ReportSections.TableFooter.Font, GeneralReportRdlc.ReportSource.Tables[0].Columns[key].DataType, GeneralReportRdlc.SumPrefix);
                    GeneralReportRdlc.ReportColumnDefinition[key].Width = Math.Max(GeneralReportRdlc.ReportColumnDefinition[key].Width, textLength);
                }
            }
        }

        /// <summary>
        /// Measures pixel width with TextRenderer and no size limit. DateTime values are always
        /// measured as a fixed sample date, Double and Decimal are parsed and reformatted with the
        /// optional prefix, and other types use the trimmed text. Empty text gives 0 for non-date
        /// types.
        /// </summary>
        private int determineFieldLenght(String _string, System.Drawing.Font _font, Type _type, string sumPrefix = "")
        {
            int result = 0;
            //Plati pro standardni fonty
            TextFormatFlags flags = TextFormatFlags.Default;
            System.Drawing.Size maxSize = new System.Drawing.Size(Int32.MaxValue, Int32.MaxValue);
            if (_type.Equals(typeof(System.DateTime)))
            {
                result = TextRenderer.MeasureText("20.10.2010", _font, maxSize, flags).Width;
            }
            else if (_type.Equals(typeof(System.Double)) || _type.Equals(typeof(System.Decimal)))
            {
                // "0,0.0" gives at least two integer digits, one decimal and group separators:
                // 1234.56 becomes 1,234.6 and 5 becomes 05.0 with comma grouping and a dot
                // decimal. Parsing and formatting both use the current culture.
                if(!String.IsNullOrEmpty(_string))
                    result = TextRenderer.MeasureText(sumPrefix + String.Format("{0:0,0.0}", Convert.ToDouble(_string)), _font, maxSize, flags).Width;
            }
            else
            {
                if (!String.IsNullOrEmpty(_string))
                    result = TextRenderer.MeasureText(_string.Trim(), _font, maxSize, flags).Width;
            }

            // Integer division takes off a seventh: 140 becomes 140 - 20 = 120, and 100 becomes
            // 100 - 14 = 86.
            result = result - (result / 7); //méně o 14,28%
            return result;
        }

        /// <summary>
        /// Depth-first search that returns the control itself when it has a context menu, otherwise
        /// the first descendant that has one, or null.
        /// </summary>
        private System.Windows.Forms.Control findControlContextMenuStrip(System.Windows.Forms.Control control)
        {
            if (control == null)
                return null;

            if (control.ContextMenuStrip != null)
            {
                return control;
            }
            else
            {
                foreach (System.Windows.Forms.Control c in control.Controls)
                {
                    System.Windows.Forms.Control control_ = findControlContextMenuStrip(c);
                    if (control_ != null)
                        return control_;
                }
            }
            return null;
        }       
                                
        /// <summary>
        /// Looked up afresh on every access by a depth-first search of msReportViewer, returning
        /// its first ToolStrip, or null if there is none.
        /// </summary>
        private ToolStrip toolStrip
        {
            get
            {
                return findControl<ToolStrip>(msReportViewer);
            }
        }

        /// <summary>
        /// Generic depth-first search that tests the control before its children, in Controls
        /// order, and returns the first match of type T.
        /// </summary>
        private T findControl<T>(System.Windows.Forms.Control control) where T : System.Windows.Forms.Control
        {
            if (control == null)
                return null;

            if (control is T)
                return (T)control;

            foreach (System.Windows.Forms.Control c in control.Controls)
            {
                var result = findControl<T>(c);
                if (result != null)
                    return result;
            }
            return null;
        }
         
        /// <summary>
        /// Uses reflection on non-public members of LocalReport to get its list of rendering
        /// extensions, then appends a new entry of the same type as the first. Member names are
        /// looked up as strings; if one is absent, the matching FieldInfo, MethodInfo or
        /// ConstructorInfo is null and the next call on it throws.
        /// </summary>
        private void addExportFormat(ReportViewer viewer, string formatName, string localName)
        {
            /* need to get true ReportPreview, so navigate folow object model*/
            FieldInfo fi = viewer.LocalReport.GetType().GetField("m_previewService", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            MethodInfo mi = fi.FieldType.GetMethod("ListRenderingExtensions", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            object previewService = fi.GetValue(viewer.LocalReport);
            IList extensions = mi.Invoke(previewService, null) as IList;
            // The constructor is selected by its parameter types (string, string, bool, Type,
            // bool). The list must be non-empty, because its first element supplies the type.
            ConstructorInfo ci = extensions[0].GetType().GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(string), typeof(string), typeof(bool), typeof(Type), typeof(bool) }, null);
            object re = ci.Invoke(new object[] { formatName, localName, true, null, true });
            extensions.Add(re);
        }

        /// <summary>
        /// Reaches the extension list the same way. For the entry whose Name matches formatName
        /// case-insensitively, it sets the private visibility and exposure fields to true and
        /// assigns the localized name. It also relabels the Excel, PDF and WORD entries.
        /// </summary>
        private void enableExportFormat(ReportViewer viewer, string formatName, string localizedName)
        {
            FieldInfo fi = viewer.LocalReport.GetType().GetField("m_previewService", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            MethodInfo mi = fi.FieldType.GetMethod("ListRenderingExtensions", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            object previewService = fi.GetValue(viewer.LocalReport);
            IList extensions = mi.Invoke(previewService, null) as IList;
            PropertyInfo pi = extensions[0].GetType().GetProperty("Name", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // localizedNameFieldInfo is looked up for every entry, because the relabelling switch
            // below needs it even for entries that do not match formatName.
            foreach (object re in extensions)
            {
                FieldInfo localizedNameFieldInfo = re.GetType().GetField("m_localizedName", BindingFlags.NonPublic | BindingFlags.Instance);
                string shortName = pi.GetValue(re, null).ToString();
                if (string.Compare(shortName, formatName, true) == 0)
                {
                    FieldInfo fiVisible = re.GetType().GetField("m_isVisible", BindingFlags.NonPublic | BindingFlags.Instance);
                    FieldInfo fiExpouse = re.GetType().GetField("m_isExposedExternally", BindingFlags.NonPublic | BindingFlags.Instance);
                    fiVisible.SetValue(re, true);
                    fiExpouse.SetValue(re, true);
                    localizedNameFieldInfo.SetValue(re, localizedName);
                }
                // This switch compares names case-sensitively, unlike the match above.
                switch (pi.GetValue(re, null).ToString())
                {
                    case "Excel": localizedNameFieldInfo.SetValue(re, "Microsoft Excel (*.xls)"); break;
                    case "PDF": localizedNameFieldInfo.SetValue(re, "Acrobar Reader (*.pdf)"); break;
                    case "WORD": localizedNameFieldInfo.SetValue(re, "Microsoft Word (*.doc)"); break;

                }
                
            }
        }

        /// <summary>
        /// Replaces the find and find-next icons, then attaches a handler that sets export menu
        /// icons each time the export drop-down opens.
        /// </summary>
        private void initializeIcons()
        {
            toolStrip.Items["find"].Image = IcoManager.NavalBitmapuZIkony("univerzalni.find.ico", 16);
            toolStrip.Items["findNext"].Image = IcoManager.NavalBitmapuZIkony("univerzalni.find_next.ico", 16);

            //nastaveni ikon export
            ToolStripDropDownButton tsbtn = (toolStrip.Items["export"] as ToolStripDropDownButton);
            tsbtn.DropDownOpened += (sender, e) =>
            {
                var b = sender as ToolStripDropDownButton;
                if (b == null)
                    return;

                b.Image = IcoManager.NavalBitmapuZIkony("univerzalni.export.ico", 16);
                foreach (ToolStripItem it in b.DropDownItems)
                {
                    // Each export item is matched by the Name of the RenderingExtension stored in
                    // its Tag; names not listed keep their icon.
                    Microsoft.Reporting.WinForms.RenderingExtension re = ((Microsoft.Reporting.WinForms.RenderingExtension)(it.Tag));

                    switch (re.Name)
                    {
                        case "WORD": it.Image = IcoManager.NavalBitmapuZIkony("univerzalni.word1.ico", 16); break;
                        case "Excel": it.Image = IcoManager.NavalBitmapuZIkony("univerzalni.Excel.ico", 16); break;
                        case "PDF": it.Image = IcoManager.NavalBitmapuZIkony("univerzalni.pdf.ico", 16); break;
                        case "IMAGE": it.Image = IcoManager.NavalBitmapuZIkony("univerzalni.picture.ico", 16); break;
                        case "CSV_XML_DATA": it.Image = IcoManager.NavalBitmapuZIkony("univerzalni.exportTable.ico", 16); break;
                    }
                }
            };
        }

        /// <summary>
        /// Cancels closing while a render is still running, and allows it once renderingComplete is
        /// true.
        /// </summary>
        private void frmReportPreviewRdlc_ClosingForm(object sender, CancelEventArgs e)
        {
            if (!renderingComplete) 
                e.Cancel = true;
            else e.Cancel = false;
        }

    }
}
