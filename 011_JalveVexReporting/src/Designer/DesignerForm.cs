/*
 * Hosts a report designer canvas together with a toolbox, property grid, data-source and document
 * trees, an error list, a status bar and a toolbar, all pointed at one ReportDesigner instance.
 * After building the controls, the constructor binds named designer actions to menu items and
 * registers the form as one of the designer's tools. From then on, UpdateTool is the form's entry
 * point for designer notifications: an init notice rebuilds the Insert menu and the tool-window
 * tabs for the current document, and an error-list notice shows or hides the error list depending
 * on CompilerResults. Closing the form is cancelled unless the designer's save check agrees.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using JalveVex.Reporting;
using JalveVex.Reporting.Components.Design;
using JalveVex.Reporting.DOM;



namespace JalveVex.Reporting.Designer
{
	/// <summary>
	/// Implements IDesignerTool so it can be added to Designer.Tools; only UpdateTool does any work
	/// here.
	/// </summary>
	public class DesignerForm : System.Windows.Forms.Form,IDesignerTool
	{
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem newMenuItem;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.MenuItem editMenuItem;
		private System.Windows.Forms.MenuItem viewMenuItem;
		private System.Windows.Forms.MenuItem reportMenuItem;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem addPageMenuItem;
		private System.Windows.Forms.MenuItem deletePageMenuItem;
		private System.Windows.Forms.MenuItem sepMenuItem2;
		private System.Windows.Forms.MenuItem testScriptMenuItem;
		private System.Windows.Forms.MenuItem previewMenuItem;
		private System.Windows.Forms.MenuItem windowMenuItem;
		private System.Windows.Forms.MenuItem errorListMenuItem;
		private System.Windows.Forms.MenuItem helpMenuItem;
		private System.Windows.Forms.MenuItem aboutMenuItem;
		private System.Windows.Forms.MenuItem selectMenuItem;
		private System.Windows.Forms.MenuItem panMenuItem;
		private DesignerToolBar designerToolBarControl1;
		private System.Windows.Forms.MenuItem viewSep1MenuItem;
		private System.Windows.Forms.MenuItem zoomInMenuItem;
		private System.Windows.Forms.MenuItem zoomOutMenuItem;
		private System.Windows.Forms.MenuItem dynamicZoomMenuItem;
		private System.Windows.Forms.MenuItem customZoomMenuItem;
		private System.Windows.Forms.MenuItem windowZoomMenuItem;
		private System.Windows.Forms.MenuItem openMenuItem;
		private System.Windows.Forms.MenuItem saveMenuItem;
		private System.Windows.Forms.MenuItem saveAsMenuItem;
		private System.Windows.Forms.MenuItem documentPropertiesMenuItem;
		private System.Windows.Forms.MenuItem pagePropertiesMenuItem;
		private System.Windows.Forms.MenuItem cutObjectsMenuItem;
		private System.Windows.Forms.MenuItem copyObjectsMenuItem;
		private System.Windows.Forms.MenuItem deleteObjectsMenuItem;
		private System.Windows.Forms.MenuItem pasteObjectsMenuItem;
		private DesignerStatusBar designerStatusBar;
		private System.Windows.Forms.MenuItem insertMenuItem;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem undoMenuItem;
		private System.Windows.Forms.MenuItem redoMenuItem;
		/// <summary>
		/// Docked at the bottom and hidden together with designerErrorList; ShowErrorList keeps the
		/// two and the menu check mark in step.
		/// </summary>
		private System.Windows.Forms.Splitter errrorListSplitter;
		private DesignerErrorList designerErrorList;
		private System.Windows.Forms.MenuItem toolWindowMenuItem;
		private System.Windows.Forms.Panel panel1;
		private DesignerToolBox designerToolBox;
		/// <summary>
		/// Its Visible flag is the state that ShowToolWindow reads and writes.
		/// </summary>
		private System.Windows.Forms.Panel toolWindowPanel;
		private System.Windows.Forms.TabControl toolWindowTabControl;
		private System.Windows.Forms.TabPage propertiesTabPage;
		private DesignerPropertyGrid objectsPropertyGrid;
		private System.Windows.Forms.TabPage dataSourceTabPage;
		private DesignerDataSourcesTree designerDataSourcesTree1;
		private System.Windows.Forms.TabPage documentTreeTabPage;
		private DesignerDocumentTree designerDocumentTree1;
		private ReportDesigner reportDesigner;
		private System.Windows.Forms.Splitter toolWindowSplitter;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem bringToFrontMenuItem;
		private System.Windows.Forms.MenuItem moveForwardMenuItem;
		private System.Windows.Forms.MenuItem moveBackMenuItem;
		private System.Windows.Forms.MenuItem sendToBackMenuItem;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem showGridMenuItem;
		private System.Windows.Forms.MenuItem snapToGridMenuItem;
		private System.Windows.Forms.MenuItem layoutBandsMenuItem;
		private System.Windows.Forms.MenuItem actualSizeMenuItem;
		private System.Windows.Forms.MenuItem pageWidthMenuItem;
		private System.Windows.Forms.MenuItem wholePageMenuItem;
		private System.Windows.Forms.MenuItem showObjectBoundsMenuItem;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The order matters: InitActions binds menu items and reads reportDesigner, both of which
		/// exist only after InitializeComponent has run.
		/// </summary>
		public DesignerForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// reportDesigner.Document is set to null during InitializeComponent, so the Insert
			// menu stays empty here until an UpdateTool call with Init rebuilds it.
			InitActions();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// The main menu was created with this container, so disposing the container
					// also disposes the menu.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignerForm));
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.newMenuItem = new System.Windows.Forms.MenuItem();
			this.openMenuItem = new System.Windows.Forms.MenuItem();
			this.saveMenuItem = new System.Windows.Forms.MenuItem();
			this.saveAsMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.editMenuItem = new System.Windows.Forms.MenuItem();
			this.undoMenuItem = new System.Windows.Forms.MenuItem();
			this.redoMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.cutObjectsMenuItem = new System.Windows.Forms.MenuItem();
			this.copyObjectsMenuItem = new System.Windows.Forms.MenuItem();
			this.pasteObjectsMenuItem = new System.Windows.Forms.MenuItem();
			this.deleteObjectsMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.bringToFrontMenuItem = new System.Windows.Forms.MenuItem();
			this.moveForwardMenuItem = new System.Windows.Forms.MenuItem();
			this.moveBackMenuItem = new System.Windows.Forms.MenuItem();
			this.sendToBackMenuItem = new System.Windows.Forms.MenuItem();
			this.insertMenuItem = new System.Windows.Forms.MenuItem();
			this.viewMenuItem = new System.Windows.Forms.MenuItem();
			this.selectMenuItem = new System.Windows.Forms.MenuItem();
			this.panMenuItem = new System.Windows.Forms.MenuItem();
			this.viewSep1MenuItem = new System.Windows.Forms.MenuItem();
			this.pageWidthMenuItem = new System.Windows.Forms.MenuItem();
			this.wholePageMenuItem = new System.Windows.Forms.MenuItem();
			this.actualSizeMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.zoomInMenuItem = new System.Windows.Forms.MenuItem();
			this.zoomOutMenuItem = new System.Windows.Forms.MenuItem();
			this.windowZoomMenuItem = new System.Windows.Forms.MenuItem();
			this.dynamicZoomMenuItem = new System.Windows.Forms.MenuItem();
			this.customZoomMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.showGridMenuItem = new System.Windows.Forms.MenuItem();
			this.snapToGridMenuItem = new System.Windows.Forms.MenuItem();
			this.showObjectBoundsMenuItem = new System.Windows.Forms.MenuItem();
			this.layoutBandsMenuItem = new System.Windows.Forms.MenuItem();
			this.reportMenuItem = new System.Windows.Forms.MenuItem();
			this.documentPropertiesMenuItem = new System.Windows.Forms.MenuItem();
			this.pagePropertiesMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.addPageMenuItem = new System.Windows.Forms.MenuItem();
			this.deletePageMenuItem = new System.Windows.Forms.MenuItem();
			this.sepMenuItem2 = new System.Windows.Forms.MenuItem();
			this.testScriptMenuItem = new System.Windows.Forms.MenuItem();
			this.previewMenuItem = new System.Windows.Forms.MenuItem();
			this.windowMenuItem = new System.Windows.Forms.MenuItem();
			this.errorListMenuItem = new System.Windows.Forms.MenuItem();
			this.toolWindowMenuItem = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.aboutMenuItem = new System.Windows.Forms.MenuItem();
			this.errrorListSplitter = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolWindowSplitter = new System.Windows.Forms.Splitter();
			this.toolWindowPanel = new System.Windows.Forms.Panel();
			this.toolWindowTabControl = new System.Windows.Forms.TabControl();
			this.propertiesTabPage = new System.Windows.Forms.TabPage();
			this.dataSourceTabPage = new System.Windows.Forms.TabPage();
			this.documentTreeTabPage = new System.Windows.Forms.TabPage();
			this.reportDesigner = new JalveVex.Reporting.Designer.ReportDesigner();
			this.designerToolBox = new JalveVex.Reporting.Designer.DesignerToolBox();
			this.objectsPropertyGrid = new JalveVex.Reporting.Designer.DesignerPropertyGrid();
			this.designerDataSourcesTree1 = new JalveVex.Reporting.Designer.DesignerDataSourcesTree();
			this.designerDocumentTree1 = new JalveVex.Reporting.Designer.DesignerDocumentTree();
			this.designerErrorList = new JalveVex.Reporting.Designer.DesignerErrorList();
			this.designerStatusBar = new JalveVex.Reporting.Designer.DesignerStatusBar();
			this.designerToolBarControl1 = new JalveVex.Reporting.Designer.DesignerToolBar();
			this.panel1.SuspendLayout();
			this.toolWindowPanel.SuspendLayout();
			this.toolWindowTabControl.SuspendLayout();
			this.propertiesTabPage.SuspendLayout();
			this.dataSourceTabPage.SuspendLayout();
			this.documentTreeTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileMenuItem,
            this.editMenuItem,
            this.insertMenuItem,
            this.viewMenuItem,
            this.reportMenuItem,
            this.windowMenuItem,
            this.helpMenuItem});
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.Index = 0;
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.newMenuItem,
            this.openMenuItem,
            this.saveMenuItem,
            this.saveAsMenuItem,
            this.menuItem6,
            this.exitMenuItem});
			this.fileMenuItem.Text = "&Soubor";
			// 
			// newMenuItem
			// 
			this.newMenuItem.Index = 0;
			this.newMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.newMenuItem.Text = "&Nový";
			// 
			// openMenuItem
			// 
			this.openMenuItem.Index = 1;
			this.openMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.openMenuItem.Text = "&Otevřít";
			// 
			// saveMenuItem
			// 
			this.saveMenuItem.Index = 2;
			this.saveMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.saveMenuItem.Text = "&Uložit";
			// 
			// saveAsMenuItem
			// 
			this.saveAsMenuItem.Index = 3;
			this.saveAsMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
			this.saveAsMenuItem.Text = "Uložit j&ako ...";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 4;
			this.menuItem6.Text = "-";
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Index = 5;
			this.exitMenuItem.Text = "&Konec";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// editMenuItem
			// 
			this.editMenuItem.Index = 1;
			this.editMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.undoMenuItem,
            this.redoMenuItem,
            this.menuItem1,
            this.cutObjectsMenuItem,
            this.copyObjectsMenuItem,
            this.pasteObjectsMenuItem,
            this.deleteObjectsMenuItem,
            this.menuItem9,
            this.menuItem2});
			this.editMenuItem.Text = "Úpr&avy";
			// 
			// undoMenuItem
			// 
			this.undoMenuItem.Index = 0;
			this.undoMenuItem.Text = "&Zpět";
			// 
			// redoMenuItem
			// 
			this.redoMenuItem.Index = 1;
			this.redoMenuItem.Text = "V&před";
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// cutObjectsMenuItem
			// 
			this.cutObjectsMenuItem.Index = 3;
			this.cutObjectsMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.cutObjectsMenuItem.Text = "&Vyjmout";
			// 
			// copyObjectsMenuItem
			// 
			this.copyObjectsMenuItem.Index = 4;
			this.copyObjectsMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.copyObjectsMenuItem.Text = "&Kopírovat";
			// 
			// pasteObjectsMenuItem
			// 
			this.pasteObjectsMenuItem.Index = 5;
			this.pasteObjectsMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.pasteObjectsMenuItem.Text = "V&ložit";
			// 
			// deleteObjectsMenuItem
			// 
			this.deleteObjectsMenuItem.Index = 6;
			this.deleteObjectsMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.deleteObjectsMenuItem.Text = "Vy&mazat";
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 7;
			this.menuItem9.Text = "-";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 8;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.bringToFrontMenuItem,
            this.moveForwardMenuItem,
            this.moveBackMenuItem,
            this.sendToBackMenuItem});
			this.menuItem2.Text = "&Uspořádat";
			// 
			// bringToFrontMenuItem
			// 
			this.bringToFrontMenuItem.Index = 0;
			this.bringToFrontMenuItem.Text = "Přenést do popředí";
			// 
			// moveForwardMenuItem
			// 
			this.moveForwardMenuItem.Index = 1;
			this.moveForwardMenuItem.Text = "Move Forward";
			// 
			// moveBackMenuItem
			// 
			this.moveBackMenuItem.Index = 2;
			this.moveBackMenuItem.Text = "Move Backward";
			// 
			// sendToBackMenuItem
			// 
			this.sendToBackMenuItem.Index = 3;
			this.sendToBackMenuItem.Text = "Send To Back";
			// 
			// insertMenuItem
			// 
			this.insertMenuItem.Index = 2;
			this.insertMenuItem.Text = "&Vložit";
			// 
			// viewMenuItem
			// 
			this.viewMenuItem.Index = 3;
			this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.selectMenuItem,
            this.panMenuItem,
            this.viewSep1MenuItem,
            this.pageWidthMenuItem,
            this.wholePageMenuItem,
            this.actualSizeMenuItem,
            this.menuItem13,
            this.zoomInMenuItem,
            this.zoomOutMenuItem,
            this.windowZoomMenuItem,
            this.dynamicZoomMenuItem,
            this.customZoomMenuItem,
            this.menuItem3,
            this.showGridMenuItem,
            this.snapToGridMenuItem,
            this.showObjectBoundsMenuItem,
            this.layoutBandsMenuItem});
			this.viewMenuItem.Text = "&Zobrazit";
			// 
			// selectMenuItem
			// 
			this.selectMenuItem.Index = 0;
			this.selectMenuItem.Text = "Vybrat";
			// 
			// panMenuItem
			// 
			this.panMenuItem.Index = 1;
			this.panMenuItem.Text = "Pan";
			// 
			// viewSep1MenuItem
			// 
			this.viewSep1MenuItem.Index = 2;
			this.viewSep1MenuItem.Text = "-";
			// 
			// pageWidthMenuItem
			// 
			this.pageWidthMenuItem.Index = 3;
			this.pageWidthMenuItem.Text = "PageWidth";
			// 
			// wholePageMenuItem
			// 
			this.wholePageMenuItem.Index = 4;
			this.wholePageMenuItem.Text = "WholePage";
			// 
			// actualSizeMenuItem
			// 
			this.actualSizeMenuItem.Index = 5;
			this.actualSizeMenuItem.Text = "ActualSize";
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 6;
			this.menuItem13.Text = "-";
			// 
			// zoomInMenuItem
			// 
			this.zoomInMenuItem.Index = 7;
			this.zoomInMenuItem.Text = "ZoomIn";
			// 
			// zoomOutMenuItem
			// 
			this.zoomOutMenuItem.Index = 8;
			this.zoomOutMenuItem.Text = "ZoomOut";
			// 
			// windowZoomMenuItem
			// 
			this.windowZoomMenuItem.Index = 9;
			this.windowZoomMenuItem.Text = "WindowZoom";
			// 
			// dynamicZoomMenuItem
			// 
			this.dynamicZoomMenuItem.Index = 10;
			this.dynamicZoomMenuItem.Text = "DynamicZoom";
			// 
			// customZoomMenuItem
			// 
			this.customZoomMenuItem.Index = 11;
			this.customZoomMenuItem.Text = "CustomZoom";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 12;
			this.menuItem3.Text = "-";
			// 
			// showGridMenuItem
			// 
			this.showGridMenuItem.Index = 13;
			this.showGridMenuItem.Text = "ShowGrid";
			// 
			// snapToGridMenuItem
			// 
			this.snapToGridMenuItem.Index = 14;
			this.snapToGridMenuItem.Text = "SnapToGrid";
			// 
			// showObjectBoundsMenuItem
			// 
			this.showObjectBoundsMenuItem.Index = 15;
			this.showObjectBoundsMenuItem.Text = "ShowObjectBounds";
			// 
			// layoutBandsMenuItem
			// 
			this.layoutBandsMenuItem.Index = 16;
			this.layoutBandsMenuItem.Text = "LayoutBand";
			// 
			// reportMenuItem
			// 
			this.reportMenuItem.Index = 4;
			this.reportMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.documentPropertiesMenuItem,
            this.pagePropertiesMenuItem,
            this.menuItem16,
            this.addPageMenuItem,
            this.deletePageMenuItem,
            this.sepMenuItem2,
            this.testScriptMenuItem,
            this.previewMenuItem});
			this.reportMenuItem.Text = "S&estava";
			// 
			// documentPropertiesMenuItem
			// 
			this.documentPropertiesMenuItem.Index = 0;
			this.documentPropertiesMenuItem.Text = "D&ocument properties";
			// 
			// pagePropertiesMenuItem
			// 
			this.pagePropertiesMenuItem.Index = 1;
			this.pagePropertiesMenuItem.Text = "&Page  properties";
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 2;
			this.menuItem16.Text = "-";
			// 
			// addPageMenuItem
			// 
			this.addPageMenuItem.Index = 3;
			this.addPageMenuItem.Text = "&Add Page";
			// 
			// deletePageMenuItem
			// 
			this.deletePageMenuItem.Index = 4;
			this.deletePageMenuItem.Text = "&Delete Page";
			// 
			// sepMenuItem2
			// 
			this.sepMenuItem2.Index = 5;
			this.sepMenuItem2.Text = "-";
			// 
			// testScriptMenuItem
			// 
			this.testScriptMenuItem.Index = 6;
			this.testScriptMenuItem.Text = "&Test Script";
			// 
			// previewMenuItem
			// 
			this.previewMenuItem.Index = 7;
			this.previewMenuItem.Text = "P&review Report";
			// 
			// windowMenuItem
			// 
			this.windowMenuItem.Index = 5;
			this.windowMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.errorListMenuItem,
            this.toolWindowMenuItem});
			this.windowMenuItem.Text = "&Okno";
			// 
			// errorListMenuItem
			// 
			this.errorListMenuItem.Index = 0;
			this.errorListMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.errorListMenuItem.Text = "&Seznam chyb";
			this.errorListMenuItem.Click += new System.EventHandler(this.errorListMenuItem_Click);
			// 
			// toolWindowMenuItem
			// 
			this.toolWindowMenuItem.Checked = true;
			this.toolWindowMenuItem.Index = 1;
			this.toolWindowMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.toolWindowMenuItem.Text = "&Okno nástrojů";
			this.toolWindowMenuItem.Click += new System.EventHandler(this.toolWindow_Click);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.Index = 6;
			this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.aboutMenuItem});
			this.helpMenuItem.Text = "&Nápověda";
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Index = 0;
			this.aboutMenuItem.Text = "&O programu";
			this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
			// 
			// errrorListSplitter
			// 
			this.errrorListSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.errrorListSplitter.Location = new System.Drawing.Point(0, 170);
			this.errrorListSplitter.MinExtra = 100;
			this.errrorListSplitter.MinSize = 100;
			this.errrorListSplitter.Name = "errrorListSplitter";
			this.errrorListSplitter.Size = new System.Drawing.Size(672, 3);
			this.errrorListSplitter.TabIndex = 9;
			this.errrorListSplitter.TabStop = false;
			this.errrorListSplitter.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.reportDesigner);
			this.panel1.Controls.Add(this.toolWindowSplitter);
			this.panel1.Controls.Add(this.designerToolBox);
			this.panel1.Controls.Add(this.toolWindowPanel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 72);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(672, 98);
			this.panel1.TabIndex = 11;
			// 
			// toolWindowSplitter
			// 
			this.toolWindowSplitter.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolWindowSplitter.Location = new System.Drawing.Point(437, 0);
			this.toolWindowSplitter.MinSize = 100;
			this.toolWindowSplitter.Name = "toolWindowSplitter";
			this.toolWindowSplitter.Size = new System.Drawing.Size(3, 98);
			this.toolWindowSplitter.TabIndex = 14;
			this.toolWindowSplitter.TabStop = false;
			// 
			// toolWindowPanel
			// 
			this.toolWindowPanel.Controls.Add(this.toolWindowTabControl);
			this.toolWindowPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolWindowPanel.Location = new System.Drawing.Point(440, 0);
			this.toolWindowPanel.Name = "toolWindowPanel";
			this.toolWindowPanel.Padding = new System.Windows.Forms.Padding(2);
			this.toolWindowPanel.Size = new System.Drawing.Size(232, 98);
			this.toolWindowPanel.TabIndex = 12;
			// 
			// toolWindowTabControl
			// 
			this.toolWindowTabControl.Controls.Add(this.propertiesTabPage);
			this.toolWindowTabControl.Controls.Add(this.dataSourceTabPage);
			this.toolWindowTabControl.Controls.Add(this.documentTreeTabPage);
			this.toolWindowTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolWindowTabControl.ItemSize = new System.Drawing.Size(58, 18);
			this.toolWindowTabControl.Location = new System.Drawing.Point(2, 2);
			this.toolWindowTabControl.Name = "toolWindowTabControl";
			this.toolWindowTabControl.SelectedIndex = 0;
			this.toolWindowTabControl.Size = new System.Drawing.Size(228, 94);
			this.toolWindowTabControl.TabIndex = 7;
			// 
			// propertiesTabPage
			// 
			this.propertiesTabPage.Controls.Add(this.objectsPropertyGrid);
			this.propertiesTabPage.Location = new System.Drawing.Point(4, 22);
			this.propertiesTabPage.Name = "propertiesTabPage";
			this.propertiesTabPage.Size = new System.Drawing.Size(220, 68);
			this.propertiesTabPage.TabIndex = 0;
			this.propertiesTabPage.Text = "Properties";
			// 
			// dataSourceTabPage
			// 
			this.dataSourceTabPage.Controls.Add(this.designerDataSourcesTree1);
			this.dataSourceTabPage.Location = new System.Drawing.Point(4, 22);
			this.dataSourceTabPage.Name = "dataSourceTabPage";
			this.dataSourceTabPage.Size = new System.Drawing.Size(220, 89);
			this.dataSourceTabPage.TabIndex = 2;
			this.dataSourceTabPage.Text = "Data Sources";
			this.dataSourceTabPage.Visible = false;
			// 
			// documentTreeTabPage
			// 
			this.documentTreeTabPage.Controls.Add(this.designerDocumentTree1);
			this.documentTreeTabPage.Location = new System.Drawing.Point(4, 22);
			this.documentTreeTabPage.Name = "documentTreeTabPage";
			this.documentTreeTabPage.Size = new System.Drawing.Size(220, 89);
			this.documentTreeTabPage.TabIndex = 3;
			this.documentTreeTabPage.Text = "Document Tree";
			this.documentTreeTabPage.Visible = false;
			// 
			// reportDesigner
			// 
			this.reportDesigner.AutoLayoutBands = false;
			this.reportDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportDesigner.Document = null;
			this.reportDesigner.Location = new System.Drawing.Point(24, 0);
			this.reportDesigner.Name = "reportDesigner";
			this.reportDesigner.PageNumber = 0;
			this.reportDesigner.Size = new System.Drawing.Size(413, 98);
			this.reportDesigner.TabIndex = 13;
			// 
			// designerToolBox
			// 
			this.designerToolBox.Designer = this.reportDesigner;
			this.designerToolBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.designerToolBox.Location = new System.Drawing.Point(0, 0);
			this.designerToolBox.Name = "designerToolBox";
			this.designerToolBox.Size = new System.Drawing.Size(24, 98);
			this.designerToolBox.TabIndex = 11;
			// 
			// objectsPropertyGrid
			// 
			this.objectsPropertyGrid.Designer = this.reportDesigner;
			this.objectsPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objectsPropertyGrid.Location = new System.Drawing.Point(0, 0);
			this.objectsPropertyGrid.Name = "objectsPropertyGrid";
			this.objectsPropertyGrid.Padding = new System.Windows.Forms.Padding(2);
			this.objectsPropertyGrid.Size = new System.Drawing.Size(220, 68);
			this.objectsPropertyGrid.TabIndex = 4;
			// 
			// designerDataSourcesTree1
			// 
			this.designerDataSourcesTree1.Designer = this.reportDesigner;
			this.designerDataSourcesTree1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.designerDataSourcesTree1.Location = new System.Drawing.Point(0, 0);
			this.designerDataSourcesTree1.Name = "designerDataSourcesTree1";
			this.designerDataSourcesTree1.Size = new System.Drawing.Size(220, 89);
			this.designerDataSourcesTree1.TabIndex = 0;
			// 
			// designerDocumentTree1
			// 
			this.designerDocumentTree1.Designer = this.reportDesigner;
			this.designerDocumentTree1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.designerDocumentTree1.Location = new System.Drawing.Point(0, 0);
			this.designerDocumentTree1.Name = "designerDocumentTree1";
			this.designerDocumentTree1.Size = new System.Drawing.Size(220, 89);
			this.designerDocumentTree1.TabIndex = 6;
			// 
			// designerErrorList
			// 
			this.designerErrorList.Designer = this.reportDesigner;
			this.designerErrorList.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.designerErrorList.Location = new System.Drawing.Point(0, 173);
			this.designerErrorList.Name = "designerErrorList";
			this.designerErrorList.Size = new System.Drawing.Size(672, 100);
			this.designerErrorList.TabIndex = 8;
			this.designerErrorList.Visible = false;
			// 
			// designerStatusBar
			// 
			this.designerStatusBar.Designer = this.reportDesigner;
			this.designerStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.designerStatusBar.Location = new System.Drawing.Point(0, 273);
			this.designerStatusBar.Name = "designerStatusBar";
			this.designerStatusBar.Size = new System.Drawing.Size(672, 24);
			this.designerStatusBar.TabIndex = 2;
			// 
			// designerToolBarControl1
			// 
			this.designerToolBarControl1.Designer = this.reportDesigner;
			this.designerToolBarControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.designerToolBarControl1.Location = new System.Drawing.Point(0, 0);
			this.designerToolBarControl1.Name = "designerToolBarControl1";
			this.designerToolBarControl1.Size = new System.Drawing.Size(672, 72);
			this.designerToolBarControl1.TabIndex = 3;
			// 
			// DesignerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(672, 297);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.errrorListSplitter);
			this.Controls.Add(this.designerErrorList);
			this.Controls.Add(this.designerStatusBar);
			this.Controls.Add(this.designerToolBarControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "DesignerForm";
			this.Text = "Návrhář sestav LanbeVan";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DesignerForm_Closing);
			this.panel1.ResumeLayout(false);
			this.toolWindowPanel.ResumeLayout(false);
			this.toolWindowTabControl.ResumeLayout(false);
			this.propertiesTabPage.ResumeLayout(false);
			this.dataSourceTabPage.ResumeLayout(false);
			this.documentTreeTabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Starts false to match the hidden splitter and error list set up in InitializeComponent.
		/// </summary>
		bool showErrorList = false;
		public bool ShowErrorList
		{
			get{return showErrorList;}
			set
			{
				// Skips the work when the value is unchanged, so repeated UpdateTool calls with
				// the same result do not touch the controls.
				if(showErrorList!= value)
				{

					showErrorList = value;
					errrorListSplitter.Visible = value;
					designerErrorList.Visible = value;
					errorListMenuItem.Checked = value;
				}
			}
		}
		
		/// <summary>
		/// The getter uses the panel's Visible, which WinForms reports as false while any parent is
		/// hidden; the setter has no change check and always updates the panel, splitter and check
		/// mark together.
		/// </summary>
		public bool ShowToolWindow
		{
			get{return toolWindowPanel.Visible;}
			set 
			{ 
				toolWindowPanel.Visible = value;
				toolWindowMenuItem.Checked = value;
				toolWindowSplitter.Visible = value;
			}
		}
		
		public ReportDesigner Designer
		{
			get{return reportDesigner;}
		}
		
		/// <summary>
		/// Binds each menu item to a designer action looked up by name, so the action, not this
		/// form, handles clicks and state for those items.
		/// </summary>
		private void InitActions()
		{
			if(this.Designer != null)
			{
				// Registering the form as a tool is what routes later UpdateTool notifications
				// here.
				this.Designer.Tools.Add(this);
				this.Designer.Actions["SelectMode"].BindControl(selectMenuItem);
				this.Designer.Actions["PanMode"].BindControl(panMenuItem);
				this.Designer.Actions["ZoomInMode"].BindControl(zoomInMenuItem);
				this.Designer.Actions["ZoomOutMode"].BindControl(zoomOutMenuItem);
				this.Designer.Actions["WindowZoomMode"].BindControl(windowZoomMenuItem);
				this.Designer.Actions["DynamicZoomMode"].BindControl(dynamicZoomMenuItem);

				this.Designer.Actions["NewDocument"].BindControl(newMenuItem);
				this.Designer.Actions["Open"].BindControl(openMenuItem);
				this.Designer.Actions["Save"].BindControl(saveMenuItem);
				this.Designer.Actions["SaveAs"].BindControl(saveAsMenuItem);
				this.Designer.Actions["DeleteObjects"].BindControl(deleteObjectsMenuItem);
				this.Designer.Actions["AddPage"].BindControl(addPageMenuItem);
				this.Designer.Actions["DeletePage"].BindControl(deletePageMenuItem);
				this.Designer.Actions["DocumentProperties"].BindControl(documentPropertiesMenuItem);
				this.Designer.Actions["PageProperties"].BindControl(pagePropertiesMenuItem);

				this.Designer.Actions["CutObjects"].BindControl(cutObjectsMenuItem);
				this.Designer.Actions["CopyObjects"].BindControl(copyObjectsMenuItem);
				this.Designer.Actions["PasteObjects"].BindControl(pasteObjectsMenuItem);
				this.Designer.Actions["CustomZoom"].BindControl(customZoomMenuItem);
				this.Designer.Actions["Undo"].BindControl(undoMenuItem);
				this.Designer.Actions["Redo"].BindControl(redoMenuItem);

				this.Designer.Actions["Preview"].BindControl(previewMenuItem);
				this.Designer.Actions["CheckScript"].BindControl(testScriptMenuItem);

				this.Designer.Actions["BringToFront"].BindControl(bringToFrontMenuItem);
				this.Designer.Actions["MoveForward"].BindControl(moveForwardMenuItem);
				this.Designer.Actions["MoveBack"].BindControl(moveBackMenuItem);
				this.Designer.Actions["SendToBack"].BindControl(sendToBackMenuItem);
				
				this.Designer.Actions["PageWidth"].BindControl(pageWidthMenuItem);
				this.Designer.Actions["WholePage"].BindControl(wholePageMenuItem);
				this.Designer.Actions["ActualSize"].BindControl(actualSizeMenuItem);

				this.Designer.Actions["ShowGrid"].BindControl(showGridMenuItem);
				this.Designer.Actions["SnapToGrid"].BindControl(snapToGridMenuItem);
				this.Designer.Actions["ShowObjectBounds"].BindControl(showObjectBoundsMenuItem);
				this.Designer.Actions["LayoutBands"].BindControl(layoutBandsMenuItem);

				PrepareInsertMenu();
			}
		}
		void UpdateToolWindowVisible()
		{
			// With no document, the whole tool window is disabled instead of having its tabs
			// changed.
			if(this.Designer.Document!=null)
			{
				toolWindowPanel.Enabled = true;
				// The data-source and document-tree tabs are removed and re-added as a pair, so
				// checking for only the data-source tab is enough to know whether both are
				// present.
				if(this.Designer.Document.IsTemplate == false)
				{
					toolWindowTabControl.TabPages.Remove(this.dataSourceTabPage);
					this.toolWindowTabControl.TabPages.Remove(this.documentTreeTabPage);
				}
				else
				{
					if(!this.toolWindowTabControl.TabPages.Contains(this.dataSourceTabPage))
					{
						// Re-adding appends them after the Properties tab in this fixed order.
						this.toolWindowTabControl.TabPages.Add(this.dataSourceTabPage);
						this.toolWindowTabControl.TabPages.Add(this.documentTreeTabPage);
					}
				}
			}
			else
				toolWindowPanel.Enabled = false;
		}
		
		void PrepareActions()
		{
		}

		/// <summary>
		/// Parallel to the Insert menu: entry n holds the control type for the menu item at
		/// position n.
		/// </summary>
		ArrayList reportControls = new ArrayList();
		void PrepareInsertMenu()
		{
			if(this.Designer.Document != null)
			{
				// Both the menu and reportControls are cleared and then appended to in the same
				// loop, which keeps their positions aligned.
				this.insertMenuItem.MenuItems.Clear();
				int i = 0;
				this.reportControls.Clear();
				foreach(Type type in ReportControl.ControlTypes)
				{
					// Section-derived types are offered only for template documents. For example,
					// if ControlTypes is [A, S, B] and S derives from Section, a non-template
					// document gets menu [A, B] and reportControls [A, B].
					if( this.Designer.Document.IsTemplate || !type.IsSubclassOf(typeof(Section)) )
					{
						MenuItem menuItem = new MenuItem(type.Name, new EventHandler(insertReportControl));
						menuItem.Index =i;
						this.insertMenuItem.MenuItems.Add(menuItem);
						this.reportControls.Add(type);
					}
				}
			}
		}
		
		#region IDesignerTool Members

		/// <summary>
		/// An Init notice rebuilds the document-dependent UI, and an UpdateErrorList notice syncs
		/// the error list; one call may carry both.
		/// </summary>
		public void UpdateTool(DesignerToolArgs arg)
		{
			if(arg.Init)
			{
				PrepareInsertMenu();
				UpdateToolWindowVisible();
			}
			if(arg.UpdateErrorList)
			{
				// The list is shown whenever compiler results exist and hidden when they are null.
				if(this.Designer.CompilerResults != null)
					ShowErrorList = true;
				else
					ShowErrorList = false;
				// Forces an immediate repaint so the changed layout appears before control
				// returns.
				this.Update();
			}
		}

		void IDesignerTool.SetStatusText(string text)
		{
		}

		#endregion

		private void insertReportControl(object sender, EventArgs e)
		{
			// Relies on the clicked item's Index, which is its position in the Insert menu and
			// therefore its position in reportControls; with the example above, clicking B (Index
			// 1) starts adding a B.
			this.Designer.MouseMode = new AddMouseMode((Type)reportControls[(sender as MenuItem).Index]);
		}

		private void exitMenuItem_Click(object sender, EventArgs e)
		{
			// Close raises Closing, so the unsaved-document check also applies to this menu path.
			this.Close();
		}

		private void DesignerForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A false result from CheckSaveDocument keeps the form open.
			e.Cancel = !this.Designer.CheckSaveDocument();
		}

		private void aboutMenuItem_Click(object sender, System.EventArgs e)
		{
			// ShowDialog does not dispose the form when it closes, so the using block releases it.
			using(AboutForm dialog = new AboutForm())
			{
				dialog.ShowDialog(this);
			}
		}

		private void errorListMenuItem_Click(object sender, System.EventArgs e)
		{
			// Goes through the property so the splitter, list and check mark change together.
			this.ShowErrorList = !ShowErrorList;
		}

		private void toolWindow_Click(object sender, System.EventArgs e)
		{
			// Goes through the property so the panel, splitter and check mark change together.
			this.ShowToolWindow = !ShowToolWindow;
		}


	}


}
