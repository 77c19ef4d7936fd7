/*
 * Hosts a report preview: a toolbar, a bookmark tree, a painted page area with scroll bars and a
 * status bar, all around a ReportBase source whose Document is shown. Drawing, scrolling and
 * zooming are delegated to a ViewController chosen by view mode (single page, continued pages, or
 * a NullViewController when there is no document). Each controller change or NeedInvalidate event
 * flows through InvalidatePaintBox, which refreshes scroll bars, status text and action states.
 * User commands are Action objects bound to toolbar buttons and menu items, and UpdateActions
 * recomputes their enabled and checked flags from the document, mouse mode, zoom and history.
 * Navigation steps are recorded in a HistoryStack that hands a ViewController back as
 * CurrentPosition, and ResetView rebuilds controller, history and bookmark tree whenever the
 * source or its rendered document changes.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.Windows.Forms;
using JalveVex.Reporting.Components;
using JalveVex.Reporting.Components.Design;
using JalveVex.Reporting.Export;
using JalveVex.Reporting.Designer;
using Action = JalveVex.Reporting.Windows.Forms.Action;

namespace JalveVex.Reporting.View
{
    /// <summary>
    /// Holds one active ViewController, the mouse tool, and the search and drag state. Public
    /// navigation methods act on the controller and then call RememberPosition, so history and
    /// action states follow each step.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private PaintBox paintBox;
        private VScrollBar vScrollBar;
        private HScrollBar hScrollBar;
        private ToolBar toolBar;
        private ToolBarButton printToolButton;
        private StatusBar statusBar;
        private StatusBarPanel pagesStatusPanel;
        private StatusBarPanel zoomStatusPanel;
        private StatusBarPanel hyperlinkStatusPanel;
        private IContainer components;
        private ToolTip toolTip;
        private ImageList imageList;
        private ToolBarButton loadToolButton;
        private ToolBarButton saveToolButton;
        private SaveFileDialog exportFileDialog;
        private ToolBarButton exportToolButton;
        private PrintDialog printDialog;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ToolBarButton panToolButton;
        private ToolBarButton dynamicZoomToolButton;
        private ToolBarButton zoomInToolButton;
        private ToolBarButton zoomOutToolButton;
        private ToolBarButton findToolButton;
        private ToolBarButton showContentToolButton;
        private ToolBarButton refreshToolButton;
        private ContextMenu contextMenu;
        private MenuItem panPopUpMenuItem;
        private MenuItem zoomInPopUpMenuItem;
        private MenuItem zoomOutPopUpMenuItem;
        private MenuItem dynamicPopUpMenuItem;
        private TreeView contentTreeView;
        private ToolBarButton zoomRectToolButton;
        private MenuItem zoomRectPopUpMenuItem;
        private ReportBase source;
        private ToolBarButton wholePageToolButton;
        private ToolBarButton pageWidthToolButton;
        private ToolBarButton actualSizeToolButton;
        private ContextMenu zoomMenu;
        private ToolBarButton backwardToolButton;
        private ToolBarButton forwardToolButton;
        private ToolBarButton sep1ToolButton;
        private ToolBarButton sep2ToolButton;
        private ToolBarButton sep3ToolButton;
        private ToolBarButton firstPageToolButton;
        private ToolBarButton prevPageToolButton;
        private ToolBarButton nextPageToolButton;
        private ToolBarButton lastPageToolButton;
        private ToolBarButton sep4ToolButton;
        private ToolBarButton editReportToolButton;
        private Splitter contentSplitter;
        private ToolBarButton sep5ToolButton;
        private ToolBarButton singlePageToolButton;
        private ToolBarButton continuedPageToolButton;
        private ToolBarButton sep6ToolButton;
        /// <summary>
        /// Requested layout. The ViewMode getter prefers the live controller's type and falls back
        /// to this field only while a NullViewController is active; NewViewController reads it to
        /// pick the controller class.
        /// </summary>
        private ViewMode viewMode = ViewMode.ContinuedPage;
        /// <summary>
        /// Current mouse tool; starts as Pan to match the cursor set in the constructor.
        /// </summary>
        private MouseMode mouseMode = MouseMode.Pan;
        /// <summary>
        /// Content pane width to restore when SwitchContentVisible reopens it. The pane counts as
        /// hidden when its width is exactly 1 pixel.
        /// </summary>
        private int lastWidth = 200;
        /// <summary>
        /// Set by the constructor's ResetView to a NullViewController when there is no document,
        /// and the ViewController setter rejects null afterwards.
        /// </summary>
        private ViewController viewController;

        public ReportViewer()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Lets the control take focus so key and wheel input reach it.
            this.SetStyle(ControlStyles.Selectable, true);
            this.paintBox.Cursor = ReportCursors.Pan;
            // Wheel events arrive on the user control itself, so they are routed to the paint box
            // handler that scrolls or zooms.
            this.MouseWheel+=new MouseEventHandler(paintBox_MouseWheel);
            // Actions must exist before ResetView, because assigning the controller leads to
            // UpdateActions, which reads every action field.
            PrepareActions();
            ResetView();
        }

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
                // Clearing Source unsubscribes from the report's RenderComplited event, so the
                // report keeps no handler pointing at this disposed control; the setter also runs
                // ResetView once more.
                Source = null;
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ReportViewer));
            this.contentTreeView = new System.Windows.Forms.TreeView();
            this.contentSplitter = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.paintBox = new JalveVex.Reporting.View.PaintBox();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.panPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.zoomInPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.zoomOutPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.dynamicPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.zoomRectPopUpMenuItem = new System.Windows.Forms.MenuItem();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.panel4 = new System.Windows.Forms.Panel();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.printToolButton = new System.Windows.Forms.ToolBarButton();
            this.loadToolButton = new System.Windows.Forms.ToolBarButton();
            this.saveToolButton = new System.Windows.Forms.ToolBarButton();
            this.exportToolButton = new System.Windows.Forms.ToolBarButton();
            this.sep5ToolButton = new System.Windows.Forms.ToolBarButton();
            this.showContentToolButton = new System.Windows.Forms.ToolBarButton();
            this.findToolButton = new System.Windows.Forms.ToolBarButton();
            this.refreshToolButton = new System.Windows.Forms.ToolBarButton();
            this.editReportToolButton = new System.Windows.Forms.ToolBarButton();
            this.sep1ToolButton = new System.Windows.Forms.ToolBarButton();
            this.panToolButton = new System.Windows.Forms.ToolBarButton();
            this.dynamicZoomToolButton = new System.Windows.Forms.ToolBarButton();
            this.zoomInToolButton = new System.Windows.Forms.ToolBarButton();
            this.zoomOutToolButton = new System.Windows.Forms.ToolBarButton();
            this.zoomRectToolButton = new System.Windows.Forms.ToolBarButton();
            this.sep2ToolButton = new System.Windows.Forms.ToolBarButton();
            this.wholePageToolButton = new System.Windows.Forms.ToolBarButton();
            this.pageWidthToolButton = new System.Windows.Forms.ToolBarButton();
            this.actualSizeToolButton = new System.Windows.Forms.ToolBarButton();
            this.zoomMenu = new System.Windows.Forms.ContextMenu();
            this.sep3ToolButton = new System.Windows.Forms.ToolBarButton();
            this.singlePageToolButton = new System.Windows.Forms.ToolBarButton();
            this.continuedPageToolButton = new System.Windows.Forms.ToolBarButton();
            this.sep6ToolButton = new System.Windows.Forms.ToolBarButton();
            this.firstPageToolButton = new System.Windows.Forms.ToolBarButton();
            this.prevPageToolButton = new System.Windows.Forms.ToolBarButton();
            this.nextPageToolButton = new System.Windows.Forms.ToolBarButton();
            this.lastPageToolButton = new System.Windows.Forms.ToolBarButton();
            this.sep4ToolButton = new System.Windows.Forms.ToolBarButton();
            this.backwardToolButton = new System.Windows.Forms.ToolBarButton();
            this.forwardToolButton = new System.Windows.Forms.ToolBarButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.pagesStatusPanel = new System.Windows.Forms.StatusBarPanel();
            this.zoomStatusPanel = new System.Windows.Forms.StatusBarPanel();
            this.hyperlinkStatusPanel = new System.Windows.Forms.StatusBarPanel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.exportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagesStatusPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomStatusPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperlinkStatusPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // contentTreeView
            // 
            this.contentTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.contentTreeView.HotTracking = true;
            this.contentTreeView.ImageIndex = -1;
            this.contentTreeView.Location = new System.Drawing.Point(0, 23);
            this.contentTreeView.Name = "contentTreeView";
            this.contentTreeView.SelectedImageIndex = -1;
            this.contentTreeView.Size = new System.Drawing.Size(184, 393);
            this.contentTreeView.TabIndex = 1;
            this.contentTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.contentTreeView_AfterSelect);
            this.contentTreeView.Leave += new System.EventHandler(this.contentTreeView_Leave);
            // 
            // contentSplitter
            // 
            this.contentSplitter.Location = new System.Drawing.Point(184, 23);
            this.contentSplitter.MinExtra = 1;
            this.contentSplitter.MinSize = 0;
            this.contentSplitter.Name = "contentSplitter";
            this.contentSplitter.Size = new System.Drawing.Size(3, 393);
            this.contentSplitter.TabIndex = 2;
            this.contentSplitter.TabStop = false;
            this.contentSplitter.DoubleClick += new System.EventHandler(this.contentSplitter_DoubleClick);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.paintBox,
                                                                                  this.vScrollBar,
                                                                                  this.panel3});
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(187, 23);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(485, 393);
            this.panel2.TabIndex = 0;
            // 
            // paintBox
            // 
            this.paintBox.BackColor = System.Drawing.SystemColors.GrayText;
            this.paintBox.ContextMenu = this.contextMenu;
            this.paintBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paintBox.Name = "paintBox";
            this.paintBox.Size = new System.Drawing.Size(464, 372);
            this.paintBox.TabIndex = 0;
            this.paintBox.Resize += new System.EventHandler(this.paintBox_Resize);
            this.paintBox.Paint += new System.Windows.Forms.PaintEventHandler(this.paintBox_Paint);
            this.paintBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.paintBox_KeyDown);
            this.paintBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.paintBox_MouseUp);
            this.paintBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.paintBox_MouseMove);
            this.paintBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.paintBox_MouseDown);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.panPopUpMenuItem,
                                                                                         this.zoomInPopUpMenuItem,
                                                                                         this.zoomOutPopUpMenuItem,
                                                                                         this.dynamicPopUpMenuItem,
                                                                                         this.zoomRectPopUpMenuItem});
            // 
            // panPopUpMenuItem
            // 
            this.panPopUpMenuItem.Index = 0;
            this.panPopUpMenuItem.Text = "Pan";
            // 
            // zoomInPopUpMenuItem
            // 
            this.zoomInPopUpMenuItem.Index = 1;
            this.zoomInPopUpMenuItem.Text = "Zoom In";
            // 
            // zoomOutPopUpMenuItem
            // 
            this.zoomOutPopUpMenuItem.Index = 2;
            this.zoomOutPopUpMenuItem.Text = "Zoom Out";
            // 
            // dynamicPopUpMenuItem
            // 
            this.dynamicPopUpMenuItem.Index = 3;
            this.dynamicPopUpMenuItem.Text = "Dynamic Zoom";
            // 
            // zoomRectPopUpMenuItem
            // 
            this.zoomRectPopUpMenuItem.Index = 4;
            this.zoomRectPopUpMenuItem.Text = "Zoom to rectangle";
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.Enabled = false;
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(464, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 372);
            this.vScrollBar.TabIndex = 1;
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // panel3
            // 
            this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.hScrollBar,
                                                                                  this.panel4});
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 372);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(481, 17);
            this.panel3.TabIndex = 0;
            // 
            // hScrollBar
            // 
            this.hScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hScrollBar.Enabled = false;
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(464, 17);
            this.hScrollBar.TabIndex = 1;
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(464, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(17, 17);
            this.panel4.TabIndex = 0;
            // 
            // toolBar
            // 
            this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                       this.printToolButton,
                                                                                       this.loadToolButton,
                                                                                       this.saveToolButton,
                                                                                       this.exportToolButton,
                                                                                       this.sep5ToolButton,
                                                                                       this.showContentToolButton,
                                                                                       this.findToolButton,
                                                                                       this.refreshToolButton,
                                                                                       this.editReportToolButton,
                                                                                       this.sep1ToolButton,
                                                                                       this.panToolButton,
                                                                                       this.dynamicZoomToolButton,
                                                                                       this.zoomInToolButton,
                                                                                       this.zoomOutToolButton,
                                                                                       this.zoomRectToolButton,
                                                                                       this.sep2ToolButton,
                                                                                       this.wholePageToolButton,
                                                                                       this.pageWidthToolButton,
                                                                                       this.actualSizeToolButton,
                                                                                       this.sep3ToolButton,
                                                                                       this.singlePageToolButton,
                                                                                       this.continuedPageToolButton,
                                                                                       this.sep6ToolButton,
                                                                                       this.firstPageToolButton,
                                                                                       this.prevPageToolButton,
                                                                                       this.nextPageToolButton,
                                                                                       this.lastPageToolButton,
                                                                                       this.sep4ToolButton,
                                                                                       this.backwardToolButton,
                                                                                       this.forwardToolButton});
            this.toolBar.ButtonSize = new System.Drawing.Size(24, 24);
            this.toolBar.Divider = false;
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.imageList;
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(672, 23);
            this.toolBar.TabIndex = 0;
            // 
            // printToolButton
            // 
            this.printToolButton.ImageIndex = 8;
            // 
            // loadToolButton
            // 
            this.loadToolButton.ImageIndex = 5;
            // 
            // saveToolButton
            // 
            this.saveToolButton.ImageIndex = 10;
            // 
            // exportToolButton
            // 
            this.exportToolButton.ImageIndex = 2;
            // 
            // sep5ToolButton
            // 
            this.sep5ToolButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // showContentToolButton
            // 
            this.showContentToolButton.ImageIndex = 1;
            // 
            // findToolButton
            // 
            this.findToolButton.ImageIndex = 3;
            // 
            // refreshToolButton
            // 
            this.refreshToolButton.ImageIndex = 9;
            // 
            // editReportToolButton
            // 
            this.editReportToolButton.ImageIndex = 22;
            // 
            // sep1ToolButton
            // 
            this.sep1ToolButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // panToolButton
            // 
            this.panToolButton.ImageIndex = 7;
            // 
            // dynamicZoomToolButton
            // 
            this.dynamicZoomToolButton.ImageIndex = 13;
            // 
            // zoomInToolButton
            // 
            this.zoomInToolButton.ImageIndex = 14;
            // 
            // zoomOutToolButton
            // 
            this.zoomOutToolButton.ImageIndex = 15;
            // 
            // zoomRectToolButton
            // 
            this.zoomRectToolButton.ImageIndex = 16;
            // 
            // sep2ToolButton
            // 
            this.sep2ToolButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // wholePageToolButton
            // 
            this.wholePageToolButton.ImageIndex = 24;
            // 
            // pageWidthToolButton
            // 
            this.pageWidthToolButton.ImageIndex = 23;
            // 
            // actualSizeToolButton
            // 
            this.actualSizeToolButton.DropDownMenu = this.zoomMenu;
            this.actualSizeToolButton.ImageIndex = 12;
            // 
            // sep3ToolButton
            // 
            this.sep3ToolButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // singlePageToolButton
            // 
            this.singlePageToolButton.ImageIndex = 6;
            // 
            // continuedPageToolButton
            // 
            this.continuedPageToolButton.ImageIndex = 21;
            // 
            // sep6ToolButton
            // 
            this.sep6ToolButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // firstPageToolButton
            // 
            this.firstPageToolButton.ImageIndex = 17;
            // 
            // prevPageToolButton
            // 
            this.prevPageToolButton.ImageIndex = 19;
            // 
            // nextPageToolButton
            // 
            this.nextPageToolButton.ImageIndex = 20;
            // 
            // lastPageToolButton
            // 
            this.lastPageToolButton.ImageIndex = 18;
            // 
            // sep4ToolButton
            // 
            this.sep4ToolButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // backwardToolButton
            // 
            this.backwardToolButton.ImageIndex = 0;
            // 
            // forwardToolButton
            // 
            this.forwardToolButton.ImageIndex = 4;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 416);
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                         this.pagesStatusPanel,
                                                                                         this.zoomStatusPanel,
                                                                                         this.hyperlinkStatusPanel});
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(672, 24);
            this.statusBar.TabIndex = 3;
            this.statusBar.Text = "statusBar1";
            this.statusBar.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBar_PanelClick);
            // 
            // pagesStatusPanel
            // 
            this.pagesStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.pagesStatusPanel.MinWidth = 120;
            this.pagesStatusPanel.Text = "Stránka 1000 z 1000";
            this.pagesStatusPanel.Width = 120;
            // 
            // zoomStatusPanel
            // 
            this.zoomStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.zoomStatusPanel.MinWidth = 80;
            this.zoomStatusPanel.Text = "Velikost 1000%";
            this.zoomStatusPanel.Width = 81;
            // 
            // hyperlinkStatusPanel
            // 
            this.hyperlinkStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.hyperlinkStatusPanel.Width = 455;
            // 
            // printDialog
            // 
            this.printDialog.AllowSomePages = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "rsd";
            this.openFileDialog.Filter = "Sestava (*.rsd)|*.rsd|xml files(*.xml)|*.xml|All files(*.*)|*.*";
            this.openFileDialog.FilterIndex = 0;
            // 
            // exportFileDialog
            // 
            this.exportFileDialog.FileName = "doc1";
            this.exportFileDialog.Title = "Exportovat sestavu do";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "rsd";
            this.saveFileDialog.FileName = "doc1";
            this.saveFileDialog.Filter = "Sestava (*.rsd)|*.rsd|xml files(*.xml)|*.xml|All files(*.*)|*.*";
            this.saveFileDialog.FilterIndex = 0;
            this.saveFileDialog.Title = "Uložit sestavu";
            // 
            // ReportViewer
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.panel2,
                                                                          this.contentSplitter,
                                                                          this.contentTreeView,
                                                                          this.statusBar,
                                                                          this.toolBar});
            this.Name = "ReportViewer";
            this.Size = new System.Drawing.Size(672, 440);
            this.VisibleChanged += new System.EventHandler(this.ReportViewer_VisibleChanged);
            this.Resize += new System.EventHandler(this.ReportViewer_Resize);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pagesStatusPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomStatusPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperlinkStatusPanel)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        [Browsable(false)]
        public ViewMode ViewMode
        {
            get
            {
                // Derived from the live controller's type, so it reports what is really shown
                // rather than what was last requested.
                if (ViewController is SinglePageView)
                    return ViewMode.SinglePage;
                else if (ViewController is ContinuedPageView)
                    return ViewMode.ContinuedPage;
                else
                    return viewMode;
            }
            set
            {
                // Compared with the derived value, so asking for the mode already displayed does
                // nothing.
                if (value != ViewMode)
                {
                    viewMode = value;
                    // Without a document only the field changes, and the next ResetView builds the
                    // matching controller. With a document, a new controller is created and Sync
                    // is called on it with the current one before it is assigned.
                    if (Document != null)
                        ViewController = NewViewController(ViewController);
                    // Switching layout counts as a navigation step and also refreshes the checked
                    // state of the layout buttons.
                    RememberPosition();
                }
            }
        }

        [DefaultValue(true),
        Category("ToolBar"),
        Description("Vzhled nástrojové lišty")]
        public bool FlatButtons
        {
            get
            {
                return toolBar.Appearance == ToolBarAppearance.Flat;
            }
            set
            {
                if (value) toolBar.Appearance = ToolBarAppearance.Flat;
                else toolBar.Appearance = ToolBarAppearance.Normal;
            }
        }


        [DefaultValue(true),
        Category("ToolBar"),
        Description("Show StatusBar")]
        public bool ShowStatusBar
        {
            get
            {
                return statusBar.Visible;
            }
            set
            {
                statusBar.Visible = value;
            }
        }
        /// <summary>
        /// Each Show* flag toggles Visible on the matching Action rather than on a button.
        /// Separators are re-hidden or re-shown by UpdateToolbar on the next UpdateActions pass.
        /// </summary>
        [DefaultValue(true),
        Category("ToolBar"),
        Description("Show Print button on ToolBar")]
        public bool ShowPrint
        {
            get
            {
                return printAction.Visible;
            }
            set
            {
                printAction.Visible = value;
            }
        }

        [DefaultValue(true),
        Category("ToolBar"),
        Description("Show Open report button on ToolBar")]
        public bool ShowOpen
        {
            get
            {
                return loadAction.Visible;
            }
            set
            {
                loadAction.Visible = value;
            }
        }
        [DefaultValue(true),
        Category("ToolBar"),
        Description("Show Save report button on ToolBar")]
        public bool ShowSave
        {
            get
            {
                return saveAction.Visible;
            }
            set
            {
                saveAction.Visible = value;
            }
        }
        [DefaultValue(true),
        Category("ToolBar"),
        Description("Show Export Report button on ToolBar")]
        public bool ShowExport
        {
            get
            {
                return exportAction.Visible;
            }
            set
            {
                exportAction.Visible = value;
            }
        }
        [DefaultValue(true),
        Category("ToolBar"),
        Description("Show Find button on ToolBar")]
        public bool ShowFind
        {
            get
            {
                return findAction.Visible;
            }
            set
            {
                findAction.Visible = value;
            }
        }
        [DefaultValue(true),
        Category("ToolBar"),
        Description("Show Content button on ToolBar")]
        public bool ShowContent
        {
            get
            {
                return showContentAction.Visible;
            }
            set
            {
                showContentAction.Visible = value;
            }
        }
        [DefaultValue(true),
        Category("ToolBar"),
        Description("Show Zoom button on ToolBar")]
        public bool ShowScale
        {
            get
            {
                // Reports only the zoom-in action, although the setter changes all eight zoom and
                // mouse-tool actions together.
                return zoomInAction.Visible;
            }
            set
            {
                panAction.Visible = value;
                zoomInAction.Visible = value;
                zoomOutAction.Visible = value;
                dynamicZoomAction.Visible = value;
                zoomRectAction.Visible = value;
                actualSizeAction.Visible = value;
                wholePageAction.Visible = value;
                pageWidthAction.Visible = value;
            }
        }
        [DefaultValue(true),
        Category("ToolBar"),
        Description("Show Refresh button on ToolBar")]
        public bool ShowRefresh
        {
            get
            {
                return refreshReportAction.Visible;
            }
            set
            {
                refreshReportAction.Visible = value;
            }
        }
        [DefaultValue(true),
        Category("ToolBar"),
        Description("Show Designer button on ToolBar")]
        public bool ShowDesigner
        {
            get
            {
                return editReportAction.Visible;
            }
            set
            {
                editReportAction.Visible = value;
            }
        }
        [DefaultValue(true),
        Category("ToolBar"),
        Description("Show Page Navigator buttons on ToolBar")]
        public bool ShowPageNavigator
        {
            get
            {
                // Reads only the first-page action; the setter changes all four page buttons at
                // once.
                return firstPageAction.Visible;
            }
            set
            {
                firstPageAction.Visible = value;
                prevPageAction.Visible = value;
                nextPageAction.Visible = value;
                lastPageAction.Visible = value;
            }
        }
        [DefaultValue(true),
        Category("ToolBar"),
        Description("Zobrazí tlačítka Vpřed a Zpět")]
        public bool ShowNavigator
        {
            get
            {
                return backwardAction.Visible;
            }
            set
            {
                backwardAction.Visible = value;
                forwardAction.Visible = value;
            }
        }
        [DefaultValue(true),
        Category("ToolBar"),
        Description("Zobrazit lištu nástrojů")]
        public bool ShowToolBar
        {
            get
            {
                return toolBar.Visible;
            }
            set
            {
                toolBar.Visible = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), Editor(typeof(AboutEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string About
        {
            get
            {
                return AboutForm.Copyright;
            }
        }

        /// <summary>
        /// Sestava ktera se zobrazuje
        /// </summary>
        [DefaultValue(null)]
        public ReportBase Source
        {
            // The report whose Document is shown. Null leaves the viewer empty, with most actions
            // disabled.
            get
            {
                return source;
            }
            set
            {
                // Detach from the old report first, so a render finishing there no longer resets
                // this view.
                if (source != null)
                    source.RenderComplited -= new EventHandler(DocPrepared);
                source = value;
                // The new report's RenderComplited is routed to DocPrepared, which rebuilds the
                // view once rendering ends.
                if (source != null)
                    source.RenderComplited += new EventHandler(DocPrepared);
                // Rebuilds controller, history and bookmark tree at once, even when the same
                // report is assigned again.
                ResetView();
            }
        }

        [Browsable(false),
        DefaultValue(MouseMode.Pan)]
        public MouseMode MouseMode
        {
            get
            {
                return mouseMode;
            }
            set
            {
                // Ignores repeats, so the cursor and action refresh run only on a real change.
                if (mouseMode != value)
                {
                    mouseMode = value;
                    RefreshCursor();
                    UpdateActions();
                }
            }
        }
        [Browsable(false)]
        public int PageIndex
        {
            get
            {
                // Zero-based page index kept by the controller; UpdateStatusBar adds one for
                // display. Setting it records no history step.
                return ViewController.PageNumber;
            }
            set
            {
                ViewController.PageNumber = value;
            }
        }
        [Browsable(false)]
        public Zoom Zoom
        {
            get
            {
                // Zoom lives in the controller, so replacing the controller through a layout
                // switch or history can change it too.
                return ViewController.Zoom;
            }
            set
            {
                ViewController.Zoom = value;
            }
        }
        [DefaultValue(null)]
        [Category("Behavior"),Browsable(false)]
        public Document Document
        {
            get
            {
                // Null whenever no source is attached or the source has no document yet; most
                // commands check this first.
                if (source == null)
                    return null;
                else
                    return source.Document;
            }
        }
        [Category("Behavior")]
        internal ViewController ViewController
        {
            get
            {
                return viewController;
            }
            set
            {
                // Rejected, so the rest of the class can call the controller without null checks.
                if (value == null)
                    throw new ArgumentNullException();
                if (value != viewController)
                {
                    // Moves the NeedInvalidate subscription from the old controller to the new
                    // one, so only the active controller requests repaints.
                    if (viewController != null)
                        viewController.NeedInvalidate -= new EventHandler(InvalidatePaintBox);
                    viewController = value;
                    if (viewController != null)
                        viewController.NeedInvalidate += new EventHandler(InvalidatePaintBox);
                    // Pushes the paint box size into the new controller and triggers a full
                    // refresh of scroll bars, status text and actions.
                    UpdateView();
                }
            }
        }

        [Category("Action"), Description("Occurs when the object clicked")]
        public event ReportViewEventHandler ViewObjectClick;
        /// <summary>
        /// Raised on a left click in Pan mode for the control under the cursor, before any
        /// hyperlink handling.
        /// </summary>
        protected virtual void OnViewObjectClick(ReportViewEventArgs e)
        {
            if (ViewObjectClick != null)
                ViewObjectClick(this, e);
        }

        /// <summary>
        /// Raised at the end of each ResetView, after the new controller and bookmark tree are in
        /// place.
        /// </summary>
        internal event EventHandler OnResetView;

        private void SwitchContentVisible()
        {
            // A width of exactly 1 means collapsed. A collapsed pane gets its saved width back;
            // otherwise the current width is saved and the pane shrinks to 1 pixel rather than 0.
            if (contentTreeView.Width == 1)
                contentTreeView.Width = lastWidth;
            else
            {
                lastWidth = contentTreeView.Width;
                contentTreeView.Width = 1;
            }
            UpdateActions();
        }
        private void RememberPosition()
        {
            // Records the controller's current position as a new history entry, then refreshes
            // Back/Forward enablement and the other action states.
            history.RememberPosition(ViewController);
            UpdateActions();
        }
        private Rectangle ZoomRectangle()
        {
            // Spans from the drag start to the current zoom corner; dragging up or left gives
            // negative sizes, e.g. start (100,80) to (40,20) gives -60 by -60, before
            // PositiveRectangle is applied and the result cast to Rectangle.
            return (Rectangle)new Basics.Drawing.VectorRect(dragStartX, dragStartY, dragZoomX - dragStartX, dragZoomY - dragStartY).PositiveRectangle();
        }
        private void RefreshCursor()
        {
            // Restores the idle cursor for the current tool; MouseUp also uses it after a Pan drag
            // swaps in the pressed cursor.
            switch (MouseMode)
            {
                case MouseMode.Pan:
                    paintBox.Cursor = ReportCursors.Pan;
                    break;
                case MouseMode.ZoomIn:
                    paintBox.Cursor = ReportCursors.ZoomIn;
                    break;
                case MouseMode.ZoomOut:
                    paintBox.Cursor = ReportCursors.ZoomOut;
                    break;
                case MouseMode.DynamicZoom:
                    paintBox.Cursor = ReportCursors.DynamicZoom;
                    break;
                case MouseMode.WindowZoom:
                    paintBox.Cursor = ReportCursors.WindowZoom;
                    break;
            }
        }
        private void DocPrepared(object sender, EventArgs e)
        {
            // Runs only once the window handle exists, because BeginInvoke needs it. The reset is
            // queued to the control's UI thread instead of running inside the report's event.
            if (Created) InvokeResetView();
        }
        private void InvokeResetView()
        {
            BeginInvoke(new MethodInvoker(ResetView));
        }

        private ViewController NewViewController()
        {
            // No document means a NullViewController, whatever the mode.
            if (Document == null)
                return new NullViewController();
            switch (viewMode)
            {
                case ViewMode.SinglePage:
                    return new SinglePageView(Document);
                case ViewMode.ContinuedPage:
                    return new ContinuedPageView(Document);
            }
            // Reached only when viewMode holds a value outside the two handled cases.
            return new NullViewController();
        }
        private ViewController NewViewController(ViewController prevController)
        {
            ViewController view = NewViewController();
            // The fresh controller receives the previous one through Sync; used when switching
            // layout.
            view.Sync(prevController);
            return view;
        }
        private void ResetView()
        {
            ViewController view = NewViewController();
            // Sized before history is cleared, so the first history entry already has the visible
            // area.
            view.ClientSize = paintBox.Size;
            // History restarts with this controller as its only position, so Back and Forward are
            // disabled after a reset.
            history.ClearHistory(view);
            // Assigning through the property wires NeedInvalidate and refreshes everything, and
            // that refresh reads the new history state.
            ViewController = view;
            // The bookmark tree is rebuilt for the new document, or emptied when there is none.
            CreateContent();
            if (OnResetView != null)
                OnResetView(this, EventArgs.Empty);
        }
        private void UpdateView()
        {
            // Keeps the controller's visible area equal to the paint box before repainting.
            ViewController.ClientSize = paintBox.Size;
            InvalidatePaintBox();
        }

        private void UpdateStatusBar()
        {
            if (Document != null)
            {
                // Shows the page one-based: PageIndex 0 of a 12-page document displays 1 of 12.
                pagesStatusPanel.Text = "Stránka " + (PageIndex + 1).ToString() + " z " + Document.Pages.Count.ToString();
                // Shows the zoom scale as a rounded percent: a scale of 1.234 shows 123.
                zoomStatusPanel.Text = "Velikost " + Math.Round((ViewController.Zoom.Scale * 100), 0).ToString() + "%";
            }
            else
            {
                // Without a document both panels are blanked, which replaces the design-time
                // placeholder text.
                pagesStatusPanel.Text = "";
                zoomStatusPanel.Text = "";
            }
        }
        private void UpdateScrollBars()
        {
            // Values are set only while the controller reports the axis as active; otherwise the
            // bar is just disabled.
            hScrollBar.Enabled = ViewController.HScrollBarActive;
            if (hScrollBar.Enabled)
            {
                // A WinForms scroll bar can only reach Maximum - LargeChange + 1, so the large
                // step is added back. A controller maximum of 500 with large 200 gives Maximum
                // 699, whose highest reachable Value is 500.
                hScrollBar.Maximum = (int)Math.Round(ViewController.HScrollBarMaximum + ViewController.HScrollBarLarge - 1);
                hScrollBar.LargeChange = (int)Math.Round(ViewController.HScrollBarLarge);
                // SmallChange is kept at 1 or more, so arrow clicks always move the bar.
                hScrollBar.SmallChange = (int)Math.Round(Math.Max(ViewController.HScrollBarSmall, 1));
                // Assigned last, after the range it must fall within has been updated.
                hScrollBar.Value = (int)Math.Round(ViewController.HScrollBarPosition);
            }
            hScrollBar.Invalidate();

            vScrollBar.Enabled = ViewController.VScrollBarActive;
            if (vScrollBar.Enabled)
            {
                vScrollBar.Maximum = (int)Math.Round(ViewController.VScrollBarMaximum + ViewController.VScrollBarLarge - 1);
                vScrollBar.LargeChange = (int)Math.Round(ViewController.VScrollBarLarge);
                vScrollBar.SmallChange = (int)Math.Round(Math.Max(ViewController.VScrollBarSmall, 1));
                vScrollBar.Value = (int)Math.Round(ViewController.VScrollBarPosition);
            }
            vScrollBar.Invalidate();
        }

        /// <summary>
        /// NeedInvalidate handler for the controller; forwards to the parameterless refresh.
        /// </summary>
        private void InvalidatePaintBox(object sender, EventArgs args)
        {
            InvalidatePaintBox();
        }

        /// <summary>
        /// Central refresh. Scroll bars, status text and action states are updated from the
        /// controller before the paint box is invalidated, so every repaint request also updates
        /// the surrounding controls.
        /// </summary>
        private void InvalidatePaintBox()
        {
            UpdateScrollBars();
            UpdateStatusBar();
            UpdateActions();
            paintBox.Invalidate();
        }
        public void ShowGotoPageDialog()
        {
            using (PageNumberForm gp = new PageNumberForm())
            {
                // Needs a document; the dialog starts from the current index and the total page
                // count.
                gp.SetParams(PageIndex, Document.Pages.Count);
                if (gp.ShowDialog() == DialogResult.OK)
                {
                    // BeginUpdate and EndUpdate bracket both moves, with EndUpdate in finally so
                    // the controller is released even if a step throws.
                    ViewController.BeginUpdate();
                    try
                    {
                        ViewController.PageNumber = gp.PageNumber;
                        ViewController.PageHome();
                    }
                    finally
                    {
                        ViewController.EndUpdate();
                    }
                    // One history entry for the whole jump, taken after the controller is
                    // released.
                    RememberPosition();
                }
            }
        }

        public void ShowCustomZoomDialog()
        {
            using (ZoomForm form = new ZoomForm())
            {
                form.ZoomScale = ViewController.Zoom.Scale;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's scale is wrapped in a new Zoom built from a plain scale and
                    // recorded as a step.
                    ViewController.Zoom = new Zoom(form.ZoomScale);
                    RememberPosition();
                }
            }
        }
        public void FirstPage()
        {
            CheckDocument();
            // Throws at the boundary instead of doing nothing. UpdateActions disables the matching
            // buttons on the same condition.
            if (PageIndex == 0)
                throw new InvalidOperationException("Already first page");
            PageIndex = 0;
            RememberPosition();
        }

        public void PreviousPage()
        {
            CheckDocument();
            if (PageIndex == 0)
                throw new InvalidOperationException("Already first page");
            PageIndex--;
            RememberPosition();
        }

        public void NextPage()
        {
            CheckDocument();
            // The last page is Count - 1, so in a 5-page document index 4 throws here.
            if (PageIndex == Document.Pages.Count - 1)
                throw new InvalidOperationException("Already last page");
            PageIndex++;
            RememberPosition();
        }
        public void LastPage()
        {
            CheckDocument();
            if (PageIndex == Document.Pages.Count - 1)
                throw new InvalidOperationException("Already last page");
            PageIndex = Document.Pages.Count - 1;
            RememberPosition();
        }
        /// <summary>
        /// Na začátek dokumentu
        /// </summary>
        private void BeginDoc()
        {
            // Same jump as Ctrl+Home: page 0, then PageHome, batched between BeginUpdate and
            // EndUpdate and recorded once.
            CheckDocument();
            ViewController.BeginUpdate();
            try
            {
                ViewController.PageNumber = 0;
                ViewController.PageHome();
            }
            finally
            {
                ViewController.EndUpdate();
            }
            RememberPosition();
        }
        /// <summary>
        /// Na konec dokumentu
        /// </summary>
        private void EndDoc()
        {
            CheckDocument();
            ViewController.BeginUpdate();
            try
            {
                // Last page, then PageEnd, recorded as a single step.
                ViewController.PageNumber = Document.Pages.Count - 1;
                ViewController.PageEnd();
            }
            finally
            {
                ViewController.EndUpdate();
            }
            RememberPosition();
        }

        private void UpdateToolbar()
        {
            // Separators are adjusted only while the toolbar is shown.
            if (toolBar.Visible)
            {
                bool visible = false;
                // Forward pass: a separator stays visible only if some button since the previous
                // separator is visible. If print, load, save and export are all hidden, the
                // separator after them hides too.
                foreach (ToolBarButton b in toolBar.Buttons)
                {
                    if (b.Style == ToolBarButtonStyle.Separator)
                    {
                        b.Visible = visible;
                        visible = false;
                    }
                    else visible |= b.Visible;
                }
                visible = false;
                // Backward pass: a separator is also hidden when no visible button follows it
                // before the next separator or the end. Index 0, the print button, is not visited.
                for (int i = toolBar.Buttons.Count - 1; i > 0; i--)
                    if (toolBar.Buttons[i].Style == ToolBarButtonStyle.Separator)
                    {
                        toolBar.Buttons[i].Visible = visible;
                        visible = false;
                    }
                    else visible |= toolBar.Buttons[i].Visible;
            }
        }
        private void CheckSource()
        {
            // Signals a missing source as NullReferenceException with a message; public commands
            // call this before using source.
            if (Source == null)
                throw new NullReferenceException("Source is not defined");
        }
        private void CheckDocument()
        {
            CheckSource();
            // A source that has no rendered document yet counts as missing as well.
            if (Document == null)
                throw new NullReferenceException("Document is null");
        }
        /// <summary>
        /// Uložit sestavu
        /// </summary>
        public void SaveReport()
        {
            CheckDocument();
            // An empty title falls back to the default file name doc1.
            if (Document.Title == "")
                saveFileDialog.FileName = "doc1";
            else
                saveFileDialog.FileName = Document.Title;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The source saves to the chosen path; the view is not reset.
                source.SaveDocument(saveFileDialog.FileName);
            }
        }
        /// <summary>
        /// Načte sestavu
        /// </summary>
        public void LoadReport()
        {
            CheckSource();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                source.LoadDocument(openFileDialog.FileName);
                // Loading replaces the document, so the whole view is rebuilt right away without
                // waiting for a render event.
                ResetView();
            }
        }
        /// <summary>
        /// Zobrazí dialog a ted vytiskne stránky
        /// </summary>
        public void PrintReport()
        {
            CheckDocument();
            PrinterSettings ps = new PrinterSettings();
            // The page range offered is one-based, 1 to the page count. The same settings object
            // given to the dialog is passed to Print, so the user's printer and range choices
            // carry over.
            ps.MaximumPage = Document.Pages.Count;
            ps.FromPage = 1;
            ps.ToPage = Document.Pages.Count;
            printDialog.PrinterSettings = ps;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                source.Print(ps);
            }
        }
        /// <summary>
        /// Exportuje dokument do vybraného formátu
        /// </summary>
        public void ExportReport()
        {
            CheckDocument();
            // Export formats come from the static ExportFilter.ExportFilters list; when it is
            // empty the user gets a message and nothing else happens.
            if (ExportFilter.ExportFilters.Count == 0)
                MessageBox.Show("Není nainstalován žádný filtr", "Generátor sestav", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                string filter = string.Empty;
                string fileExt;
                foreach (ExportFilterFactory factory in ExportFilter.ExportFilters)
                {
                    if (filter != string.Empty) filter += "|";
                    fileExt = "*." + factory.GetFilterFileExtension();
                    // Each factory adds a description and pattern pair, joined by |. Two factories
                    // with extensions a and b give "A(*.a)|*.a|B(*.b)|*.b", in list order.
                    filter += factory.GetFilterFormat() + "(" + fileExt + ")|" + fileExt;
                }
                exportFileDialog.Filter = filter;
                // FilterIndex is one-based, so 1 preselects the first factory.
                exportFileDialog.FilterIndex = 1;
                if (Document.Title == "")
                    exportFileDialog.FileName = "doc1";
                else
                    exportFileDialog.FileName = Document.Title;
                if (exportFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // FilterIndex - 1 maps the chosen filter back to its factory, in the same list
                    // order used to build the string.
                    ExportFilter ef = ((ExportFilterFactory)ExportFilter.ExportFilters[exportFileDialog.FilterIndex - 1]).CreateFilter();
                    // Wait cursor during the export, restored in finally even if the filter
                    // throws.
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        ef.Export(Document, exportFileDialog.FileName);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }
        /// <summary>
        /// Nastaví aktuální stránku
        /// </summary>
        /// <param name="page">Stránka</param>
        public void SetCurrentPage(int page)
        {
            // Sets the index directly: no range check here and no history entry.
            PageIndex = page;
        }
        /// <summary>
        /// Znovu spočítá sestavu
        /// </summary>
        public void RefreshReport()
        {
            CheckSource();
            // Re-renders the report. The view is rebuilt through DocPrepared if the source raises
            // RenderComplited.
            Source.Prepare();
        }
        /// <summary>
        /// Přejde do editace sestavy
        /// </summary>
        public void ChangeReport()
        {
            CheckDocument();
            // The page is remembered before editing so it can be restored if the edited document
            // still has that many pages.
            int pi = PageIndex;
            DesignerForm dr = new DesignerForm();
            // The designer is attached to the same Document instance the viewer shows.
            dr.Designer.AttachDocument(string.Empty, source.Document);
            dr.Designer.PageNumber = pi;
            // Copies the host form's window state, so ParentForm must exist.
            dr.WindowState = ParentForm.WindowState;
            try
            {
                dr.ShowDialog(ParentForm);
                // Rebuilt after the modal designer closes, so edits are shown.
                ResetView();
            }
            finally
            {
                ((IDisposable)dr).Dispose();
            }
            // Restores the old page only while it is still in range: index 7 is kept only if at
            // least 8 pages remain.
            if (pi < Document.Pages.Count)
                PageIndex = pi;
            // History restarts at the restored position, dropping the entry ResetView created
            // before the page was restored.
            history.ClearHistory(ViewController);
        }
        /// <summary>
        /// Následující
        /// </summary>
        public void MoveForward()
        {
            CheckDocument();
            // History moves first, then its current position becomes the active controller through
            // the setter, which rewires repaint events and refreshes.
            history.MoveForward();
            ViewController = history.CurrentPosition;
        }
        /// <summary>
        /// Předcházející
        /// </summary>
        public void MoveBackward()
        {
            CheckDocument();
            history.MoveBackward();
            ViewController = history.CurrentPosition;
        }

        /// <summary>
        /// Created on the first FindText and kept for later calls, so the dialog keeps its search
        /// settings.
        /// </summary>
        private FindForm findForm;
        public void FindText()
        {
            CheckDocument();
            if (findForm == null)
            {
                findTextArgument = new FindTextArgument();
                findForm = new FindForm(findTextArgument,new FindEventHandler(StartFindText));
                // Owned by the containing form, so it stays in front of it.
                findForm.Owner = this.FindForm();
            }
            // Shown modeless; each search request comes back through StartFindText.
            findForm.Show();
        }

        /// <summary>
        /// Search cursor kept between searches: the page index, and the position within that page's
        /// location-sorted control list.
        /// </summary>
        int findCurrentPage = 0;
        int findCurrentControl = 0;
        /// <summary>
        /// Last match, outlined in red by paintBox_Paint while it is visible; null after a failed
        /// search.
        /// </summary>
        private ReportControl foundControl = null;
        /// <summary>
        /// Orders the current search page's controls in reading order with the key X + Y × page
        /// width. With width 800, a control at (10,2) keys 1610 and one at (700,1) keys 1500, so
        /// the higher row comes first.
        /// </summary>
        private Array MakeListByLocation()
        {
            Array ControlByLocation = Array.CreateInstance(typeof(float), Document.Pages[findCurrentPage].Controls.Count);
            Array sortedControls = Array.CreateInstance(typeof(ReportControl), Document.Pages[findCurrentPage].Controls.Count);
            for (int i = 0; i < Document.Pages[findCurrentPage].Controls.Count; i++)
            {
                ControlByLocation.SetValue((float)(Document.Pages[findCurrentPage].Controls[i].Location.X +
                    Document.Pages[findCurrentPage].Controls[i].Location.Y * source.Document.Pages[findCurrentPage].Size.Width), i);
                sortedControls.SetValue(Document.Pages[findCurrentPage].Controls[i], i); 
            }
            // Array.Sort(keys, items) reorders the controls by their keys; equal keys have no
            // fixed relative order.
            Array.Sort(ControlByLocation, sortedControls);
            return sortedControls;
        }

        private FindTextArgument findTextArgument;
        /// <summary>
        /// Each control's own FindText decides a match. findCurrentPage and findCurrentControl
        /// persist, so consecutive calls continue past the last hit.
        /// </summary>
        public void StartFindText(object sender, FindEventArgs e)
        {
            CheckDocument();
            findTextArgument = e.FindTextArgument;
            // Direction becomes a step of +1 or -1, applied to both the control and page indexes.
            int step = 1;
            if (e.FindTextArgument.FindDirection == FindDirection.Up)
                step = -1;
            // FromBegin starts at the first control of page 0, or for Up at the last control of
            // the last page.
            if (e.FindTextArgument.FindScope == FindScope.FromBegin)
            {
                if (e.FindTextArgument.FindDirection == FindDirection.Up)
                {
                    findCurrentPage = Document.Pages.Count - 1;
                    findCurrentControl = Document.Pages[findCurrentPage].Controls.Count - 1;
                }
                else
                {
                    findCurrentPage = 0;
                    findCurrentControl = 0;
                }
            }
            else
            {
                // Otherwise the search continues one control past the last position, so the
                // previous match is not found again.
                findCurrentControl = findCurrentControl + step;
            }
            bool found = false;
            Array sortedControls = null;
            // Scans page by page until a match or the document edge. Each page's list is rebuilt
            // because the ordering is per page.
            while (findCurrentPage < Document.Pages.Count && findCurrentPage >= 0 && !found)
            {
                sortedControls = MakeListByLocation();
                while (findCurrentControl >= 0 && findCurrentControl < sortedControls.Length && !found)
                {
                    if (((ReportControl)sortedControls.GetValue(findCurrentControl)).FindText(e.FindTextArgument.FindText, e.FindTextArgument.Options))
                    {
                        found = true;
                        break;
                    }
                    else
                    {
                        findCurrentControl = findCurrentControl + step;
                    }
                }
                if (!found)
                {
                    // Moves to the next page in the search direction, or stops when that would
                    // leave the document; the control index then resets to the first or last
                    // control of the new page.
                    if (findCurrentPage + step >= 0 && findCurrentPage + step < Document.Pages.Count)
                        findCurrentPage = findCurrentPage + step;
                    else
                    {
                        break;
                    }
                    if (step == 1)
                        findCurrentControl = 0;
                    else
                        if (findCurrentPage >= 0)
                        findCurrentControl = Document.Pages[findCurrentPage].Controls.Count - 1;
                }
            }
            if (found)
            {
                foundControl = (ReportControl)sortedControls.GetValue(findCurrentControl);
                // Scrolls the match into view and records it as a navigation step.
                ViewController.EnsureVisible(foundControl);
                RememberPosition();
            }
            else
            {
                // On failure the highlight is cleared and the search indexes stay where the scan
                // stopped.
                MessageBox.Show(this,"Hledaný text nebyl nalezen", "Generátor sestav", MessageBoxButtons.OK, MessageBoxIcon.Information);
                foundControl = null;
            }
            // Refreshes so the red outline appears or disappears.
            InvalidatePaintBox();
        }
        /// <summary>
        /// Najít další
        /// </summary>
        public void FindNextText()
        {
            CheckDocument();
            // With no earlier search there is nothing to repeat, so the find dialog opens instead.
            if (findTextArgument == null)
            {
                FindText();
                return;
            }
            // Repeats with the stored argument; its FindScope decides whether the cursor restarts.
            StartFindText(null, new FindEventArgs(findTextArgument));
        }

        #region Action
        /// <summary>
        /// Collection handed to every Action constructor; UpdateActions looks up the zoom preset
        /// entries in it by name.
        /// </summary>
        public ActionCollection Actions
        {
            get
            {
                return actions;
            }
        }

        Action printAction;
        Action loadAction;
        Action saveAction;
        Action exportAction;
        Action panAction;
        Action dynamicZoomAction;
        Action zoomInAction;
        Action zoomOutAction;
        Action zoomRectAction;
        Action findAction;
        Action findNextAction;
        Action showContentAction;
        Action pageWidthAction;
        Action wholePageAction;
        Action actualSizeAction;
        Action forwardAction;
        Action backwardAction;
        Action customZoomAction;
        Action firstPageAction;
        Action prevPageAction;
        Action nextPageAction;
        Action lastPageAction;
        Action gotoPageAction;
        Action editReportAction;
        Action refreshReportAction;
        Action singlePageAction;
        Action continuedPageAction;

        /// <summary>
        /// Created with the field, so PrepareActions can fill it during construction.
        /// </summary>
        ActionCollection actions = new ActionCollection();

        /// <summary>
        /// Preset zoom percentages. Each becomes an action named Zoom plus the number and an entry
        /// in the zoom drop-down, in this order.
        /// </summary>
        int[] standardZooms = new int[] { 25, 50, 75, 100, 125, 150, 200, 300, 500 };

        private void PrepareActions()
        {
            // Each Action receives the collection, a name, two display texts, a flag, its handler
            // and optionally a shortcut; BindControl then attaches it to a toolbar button or menu
            // item.
            printAction = new Action(Actions,
                "Print",
                "&Tisk",
                "Tisk",
                false,
                new EventHandler(PrintEvent),
                Shortcut.CtrlP);
            printAction.BindControl(printToolButton);
            loadAction = new Action(Actions,
                "Load",
                "&Načíst",
                "Načíst dokument",
                false,
                new EventHandler(LoadEvent),
                Shortcut.CtrlO);
            loadAction.BindControl(loadToolButton);
            saveAction = new Action(Actions,
                "Save",
                "&Uložit",
                "Uložit dokument",
                false,
                new EventHandler(SaveEvent),
                Shortcut.CtrlS);
            saveAction.BindControl(saveToolButton);
            exportAction = new Action(Actions,
                "Export",
                "&Export",
                "Exportovat dokument",
                false,
                new EventHandler(ExportEvent),
                Shortcut.CtrlE);
            exportAction.BindControl(exportToolButton);
            panAction = new Action(Actions,
                "Pan",
                "&Vybrat",
                "Vybrat",
                false,
                new EventHandler(PanEvent),
                Shortcut.F2);
            panAction.BindControl(panToolButton);
            // Pan and the zoom tools are bound twice, to the toolbar and to the paint box context
            // menu, so one action drives both.
            panAction.BindControl(panPopUpMenuItem);
            dynamicZoomAction = new Action(Actions,
                "DynamicZoom",
                "&Dynamická lupa",
                "Dynamická lupa",
                false,
                new EventHandler(DynamicZoomEvent),
                Shortcut.F6);
            dynamicZoomAction.BindControl(dynamicZoomToolButton);
            dynamicZoomAction.BindControl(dynamicPopUpMenuItem);
            zoomInAction = new Action(Actions,
                "ZoomIn",
                "Přiblížit",
                "Přiblížit",
                false,
                new EventHandler(ZoomInEvent),
                Shortcut.F3);
            zoomInAction.BindControl(zoomInToolButton);
            zoomInAction.BindControl(zoomInPopUpMenuItem);
            zoomOutAction = new Action(Actions,
                "ZoomOut",
                "Zmenšit měřítko",
                "Zmenšit měřítko",
                false,
                new EventHandler(ZoomOutEvent),
                Shortcut.F4);
            zoomOutAction.BindControl(zoomOutToolButton);
            zoomOutAction.BindControl(zoomOutPopUpMenuItem);
            zoomRectAction = new Action(Actions,
                "ZoomRectangle",
                "Přiblížit výběr",
                "Přiblížit výběr",
                false,
                new EventHandler(ZoomRectEvent),
                Shortcut.F5);
            zoomRectAction.BindControl(zoomRectToolButton);
            zoomRectAction.BindControl(zoomRectPopUpMenuItem);
            showContentAction = new Action(Actions,
                "Content",
                "&Obsah",
                "Zobrazit obsah",
                false,
                new EventHandler(ShowContentEvent),
                Shortcut.CtrlC);
            showContentAction.BindControl(showContentToolButton);
            findAction = new Action(Actions,
                "Find",
                "&Najít",
                "Najít text",
                false,
                new EventHandler(FindEvent),
                Shortcut.CtrlF);
            findAction.BindControl(findToolButton);
            // No control is bound; Shift+F in paintBox_KeyDown triggers it.
            findNextAction = new Action(Actions,
                "FindNext",
                "Najít další",
                "Najít další",
                false,
                new EventHandler(FindNextEvent),
                Shortcut.CtrlShiftF);
            wholePageAction = new Action(Actions,
                "WholePage",
                "Celá stránka",
                "Přizpůsobit celé stránce",
                false,
                new EventHandler(WholePageEvent));
            wholePageAction.BindControl(wholePageToolButton);
            pageWidthAction = new Action(Actions,
                "PageWidth",
                "Šířka stránky",
                "Přizpůsobit šířce stránky",
                false,
                new EventHandler(PageWidthEvent));
            pageWidthAction.BindControl(pageWidthToolButton);
            actualSizeAction = new Action(Actions,
                "ActualSize",
                "&Aktuální velikost",
                "Aktuální velikost",
                false,
                new EventHandler(ActualSizeEvent));
            actualSizeAction.BindControl(actualSizeToolButton);
            int i;
            Action action;
            // One action per preset, named like Zoom150 and bound to a new blank menu item;
            // ZoomEvent later parses the scale back out of the name.
            foreach (int scale in standardZooms)
            {
                i = scale;
                action = new Action(Actions,
                    "Zoom" + i.ToString(),
                    i.ToString() + "%",
                    i.ToString() + "%",
                    false,
                    new EventHandler(ZoomEvent));
                action.BindControl(zoomMenu.MenuItems.Add(""));
            }
            // Separator between the presets and the custom zoom item added further down.
            zoomMenu.MenuItems.Add("-");
            forwardAction = new Action(Actions,
                "Forward",
                "&Vpřed",
                "Vpřed",
                false,
                new EventHandler(ForwardEvent));
            forwardAction.BindControl(forwardToolButton);
            backwardAction = new Action(Actions,
                "Backwards",
                "&Zpět",
                "Zpět",
                false,
                new EventHandler(BackwardEvent));
            backwardAction.BindControl(backwardToolButton);
            customZoomAction = new Action(Actions,
                "CustomZoom",
                "&Vlastní velikost",
                "Vlastní velikost",
                false,
                new EventHandler(CustomZoomEvent),
                Shortcut.CtrlZ);
            // The custom zoom entry goes last in the drop-down, after the separator.
            customZoomAction.BindControl(zoomMenu.MenuItems.Add(""));
            firstPageAction = new Action(Actions,
                "FirstPage",
                "&První strana",
                "Přejít na první stranu",
                false,
                new EventHandler(FirstPageEvent));
            firstPageAction.BindControl(firstPageToolButton);
            prevPageAction = new Action(Actions,
                "PrevPage",
                "&Předchozí stránka",
                "Přejít na předchozí stranu",
                false,
                new EventHandler(PrevPageEvent));
            prevPageAction.BindControl(prevPageToolButton);
            nextPageAction = new Action(Actions,
                "NextPage",
                "&Další strana",
                "Přejít na další stránku",
                false,
                new EventHandler(NextPageEvent));
            nextPageAction.BindControl(nextPageToolButton);
            lastPageAction = new Action(Actions,
                "LastPage",
                "&Poslední strana",
                "Přejít na poslední stranu",
                false,
                new EventHandler(LastPageEvent));
            lastPageAction.BindControl(lastPageToolButton);
            // No toolbar button: reached with Ctrl+N, while the page status panel opens the same
            // dialog directly.
            gotoPageAction = new Action(Actions,
                "GotoPage",
                "Přejít na stranu",
                "Přejít na stranu",
                false,
                new EventHandler(GotoPageEvent));
            editReportAction = new Action(Actions,
                "EditReport",
                "&Upravit sestavu",
                "Upravit sestavu",
                false,
                new EventHandler(EditReportEvent),
                Shortcut.CtrlD);
            editReportAction.BindControl(editReportToolButton);
            refreshReportAction = new Action(Actions,
                "RefreshReport",
                "&Obnovit",
                "Obnovit",
                false,
                new EventHandler(RefreshReportEvent),
                Shortcut.CtrlR);
            refreshReportAction.BindControl(refreshToolButton);
            singlePageAction = new Action(Actions,
                "SinglePage",
                "&Jedna stránka",
                "Jedna stránka",
                false,
                new EventHandler(SinglePageEvent));
            singlePageAction.BindControl(singlePageToolButton);
            continuedPageAction = new Action(Actions,
                "ContinuedPage",
                "&Sled stránek",
                "Sled stránek",
                false,
                new EventHandler(ContinuedPageEvent));
            continuedPageAction.BindControl(continuedPageToolButton);
        }
        /// <summary>
        /// Recomputes every action from current state; runs after each navigation step, mouse-mode
        /// change and repaint request.
        /// </summary>
        private void UpdateActions()
        {
            // loaded needs a rendered document; source needs only an attached report, which is
            // enough for loading and refreshing.
            bool loaded = Document != null;
            bool source = Source != null;
            printAction.Enabled = loaded;
            saveAction.Enabled = loaded;
            loadAction.Enabled = source;
            exportAction.Enabled = loaded;
            panAction.Enabled = loaded;
            // Each mouse-tool action is checked when a document is loaded and MouseMode equals its
            // mode.
            panAction.Checked = loaded && MouseMode == MouseMode.Pan;
            dynamicZoomAction.Enabled = loaded;
            dynamicZoomAction.Checked = loaded && MouseMode == MouseMode.DynamicZoom;
            zoomInAction.Enabled = loaded;
            zoomInAction.Checked = loaded && MouseMode == MouseMode.ZoomIn;
            zoomOutAction.Enabled = loaded;
            zoomOutAction.Checked = loaded && MouseMode == MouseMode.ZoomOut;
            zoomRectAction.Checked = loaded && MouseMode == MouseMode.WindowZoom;
            wholePageAction.Enabled = loaded;
            wholePageAction.Checked = loaded && ViewController.Zoom.Mode == ZoomMode.WholePage;
            pageWidthAction.Enabled = loaded;
            pageWidthAction.Checked = loaded && ViewController.Zoom.Mode == ZoomMode.PageWidth;
            actualSizeAction.Enabled = loaded;
            // Actual size is checked only for a 100% scale in Scale mode, not when a fitting mode
            // happens to produce scale 1.
            actualSizeAction.Checked = loaded && ViewController.Zoom.Scale == 1 && ViewController.Zoom.Mode == ZoomMode.Scale;
            findAction.Enabled = loaded;
            findNextAction.Enabled = loaded;
            // Content counts as shown when the tree is wider than the 1-pixel collapsed width.
            showContentAction.Checked = loaded && contentTreeView.Width > 1;
            zoomRectAction.Enabled = loaded;
            int i;
            foreach (int scale in standardZooms)
            {
                i = scale;
                Actions["Zoom" + i.ToString()].Enabled = loaded;
                // Exact float comparison with i/100f, so a preset is checked only when the scale
                // equals it exactly; a custom 1.499 checks no preset.
                Actions["Zoom" + i.ToString()].Checked = loaded && ViewController.Zoom.Scale == i / 100f && ViewController.Zoom.Mode == ZoomMode.Scale;
            }
            // Back and Forward availability follows the history's position flags.
            forwardAction.Enabled = loaded && !history.IsLastPosition;
            backwardAction.Enabled = loaded && !history.IsFirstPosition;
            // Short-circuiting keeps PageIndex and Document.Pages from being read when nothing is
            // loaded.
            firstPageAction.Enabled = loaded && PageIndex != 0;
            prevPageAction.Enabled = loaded && PageIndex != 0;
            nextPageAction.Enabled = loaded && PageIndex != Document.Pages.Count - 1;
            lastPageAction.Enabled = loaded && PageIndex != Document.Pages.Count - 1;
            gotoPageAction.Enabled = loaded;
            editReportAction.Enabled = loaded;
            refreshReportAction.Enabled = source;
            singlePageAction.Enabled = loaded;
            continuedPageAction.Enabled = loaded;
            singlePageAction.Checked = loaded && ViewMode == ViewMode.SinglePage;
            continuedPageAction.Checked = loaded && ViewMode == ViewMode.ContinuedPage;
            customZoomAction.Enabled = loaded;
            // This later assignment is the one that takes effect: go-to-page needs a loaded
            // document with more than one page.
            gotoPageAction.Enabled = loaded && Document.Pages.Count > 1;
            statusBar.Enabled = loaded;
            // Action visibility may have changed, so separators are re-evaluated last.
            UpdateToolbar();
        }

        /// <summary>
        /// The handlers below forward action clicks to the public methods or set a mode.
        /// </summary>
        private void PrintEvent(object sender, EventArgs e)
        {
            PrintReport();
        }
        private void LoadEvent(object sender, EventArgs e)
        {
            LoadReport();
        }
        private void SaveEvent(object sender, EventArgs e)
        {
            SaveReport();
        }
        private void ExportEvent(object sender, EventArgs e)
        {
            ExportReport();
        }
        private void PanEvent(object sender, EventArgs e)
        {
            MouseMode = MouseMode.Pan;
        }
        private void DynamicZoomEvent(object sender, EventArgs e)
        {
            MouseMode = MouseMode.DynamicZoom;
        }
        private void ZoomInEvent(object sender, EventArgs e)
        {
            MouseMode = MouseMode.ZoomIn;
        }
        private void ZoomOutEvent(object sender, EventArgs e)
        {
            MouseMode = MouseMode.ZoomOut;
        }
        private void ZoomRectEvent(object sender, EventArgs e)
        {
            MouseMode = MouseMode.WindowZoom;
        }
        private void FindEvent(object sender, EventArgs e)
        {
            FindText();
        }
        private void FindNextEvent(object sender, EventArgs e)
        {
            FindNextText();
        }
        private void ShowContentEvent(object sender, EventArgs e)
        {
            SwitchContentVisible();
        }
        /// <summary>
        /// Page-width and whole-page fitting are stored as Zoom modes, which UpdateActions checks
        /// to mark the buttons.
        /// </summary>
        private void PageWidthEvent(object sender, EventArgs e)
        {
            ViewController.Zoom = new Zoom(ZoomMode.PageWidth);
            RememberPosition();
        }
        private void WholePageEvent(object sender, EventArgs e)
        {
            ViewController.Zoom = new Zoom(ZoomMode.WholePage);
            RememberPosition();
        }
        private void ActualSizeEvent(object sender, EventArgs e)
        {
            ViewController.Zoom = new Zoom(1);
            RememberPosition();
        }
        private void ZoomEvent(object sender, EventArgs e)
        {
            // The scale is parsed from the action name after the four-letter Zoom prefix: Zoom150
            // yields 150, then 1.5.
            float scale = int.Parse((sender as Action).Name.Substring(4)) / 100f;
            ViewController.Zoom = new Zoom(scale);
            RememberPosition();
        }
        private void ForwardEvent(object sender, EventArgs e)
        {
            MoveForward();
        }
        private void BackwardEvent(object sender, EventArgs e)
        {
            MoveBackward();
        }
        private void CustomZoomEvent(object sender, EventArgs e)
        {
            ShowCustomZoomDialog();
        }
        private void FirstPageEvent(object sender, EventArgs e)
        {
            FirstPage();
        }
        private void PrevPageEvent(object sender, EventArgs e)
        {
            PreviousPage();
        }
        private void NextPageEvent(object sender, EventArgs e)
        {
            NextPage();
        }
        private void LastPageEvent(object sender, EventArgs e)
        {
            LastPage();
        }
        private void GotoPageEvent(object sender, EventArgs e)
        {
            ShowGotoPageDialog();
        }
        private void EditReportEvent(object sender, EventArgs e)
        {
            ChangeReport();
        }
        private void RefreshReportEvent(object sender, EventArgs e)
        {
            RefreshReport();
        }
        /// <summary>
        /// Layout switches go through the ViewMode property, which carries the position over and
        /// records history.
        /// </summary>
        private void SinglePageEvent(object sender, EventArgs e)
        {
            ViewMode = ViewMode.SinglePage;
        }
        private void ContinuedPageEvent(object sender, EventArgs e)
        {
            ViewMode = ViewMode.ContinuedPage;
        }
        #endregion

        // Obsah

        private TreeNode FindNode(TreeNode rootNode, string[] path)
        {
            // Walks the path from rootNode one segment at a time, reusing a child whose text
            // matches exactly and creating one otherwise, then returns the node for the last
            // segment. Empty segments, e.g. from a doubled slash, become nodes with empty text.
            TreeNode currentNode = rootNode;
            TreeNode newNode;
            foreach (string path_part in path)
            {
                newNode = null;
                foreach (TreeNode node in currentNode.Nodes)
                {
                    if (node.Text == path_part)
                    {
                        newNode = node;
                        break;
                    }
                }
                if (newNode == null)
                {
                    newNode = currentNode.Nodes.Add(path_part);
                }
                currentNode = newNode;
            }
            return currentNode;
        }
        private void CreateContent()
        {
            // BeginUpdate suspends tree redraw while the tree is cleared and refilled.
            contentTreeView.BeginUpdate();
            contentTreeView.Nodes.Clear();
            if (Document != null)
            {
                // The root node carries the document title; bookmark entries hang below it.
                TreeNode rootNode = contentTreeView.Nodes.Add(Document.Title);
                string[] path;
                TreeNode node;
                // Only bookmarks that start with # and are longer than that one character enter
                // the tree, in page and control order.
                foreach (Page page in Document.Pages)
                    foreach (ReportControl rc in page.Controls)
                        if (rc.Bookmark.StartsWith("#") && rc.Bookmark.Length > 1)
                        {
                            // Both slash kinds separate levels: #Sales/North\Q1 gives Sales >
                            // North > Q1.
                            path = rc.Bookmark.Substring(1).Split('/', '\\');
                            node = FindNode(rootNode, path);
                            // The node keeps the control for AfterSelect; a second control with
                            // the same path replaces the first one's Tag.
                            node.Tag = rc;
                        }
                rootNode.Expand();
                // Calls SwitchContentVisible when there are no entries and the width is not 1, or
                // there are entries and the width is 1.
                if (rootNode.Nodes.Count == 0 && contentTreeView.Width != 1 ||
                    rootNode.Nodes.Count != 0 && contentTreeView.Width == 1)
                    SwitchContentVisible();
            }
            contentTreeView.EndUpdate();
        }

        /// <summary>
        /// Resolves a clicked hyperlink in this order: reserved words, bookmarks in the document,
        /// the source's hyperlink handlers, then web links. The first that succeeds stops the
        /// chain.
        /// </summary>
        private void GotoHyperlink(ReportControl o)
        {
            string hyperlink = o.Hyperlink;
            bool found = false;
            // Back, Next and Top Page are reserved words, mapped to history moves and PageHome.
            switch (hyperlink)
            {
                case "Back":
                    MoveBackward();
                    found = true;
                    break;
                case "Next":
                    MoveForward();
                    found = true;
                    break;
                case "Top Page":
                    ViewController.PageHome();
                    RememberPosition();
                    found = true;
                    break;
            }
            // Otherwise the hyperlink text must equal a control's Bookmark exactly, including any
            // leading #; the first match in page order is scrolled into view.
            if (!found)
                foreach (Page page in Document.Pages)
                {
                    foreach (ReportControl rc in page.Controls)
                    {
                        if (rc.Bookmark == hyperlink)
                        {
                            ViewController.EnsureVisible(rc, true);
                            RememberPosition();
                            found = true;
                            break;
                        }
                    }
                    if (found) break;
                }
            if (!found)
            {
                // Report code gets a chance to handle the link, and its Handled flag stops further
                // handling.
                HyperlinkEventArgs args = new HyperlinkEventArgs(hyperlink);
                source.OnHyperlinkClick(args);
                found = args.Handled;
            }
            if (!found)
            {
                // Last resort: absolute http, https or mailto links go to Process.Start, and any
                // other text shows an error. A failure from the start call is shown as a message,
                // not thrown.
                try
                {
                    Uri uri;
                    if (IsWebHyperlink(hyperlink, out uri))
                        System.Diagnostics.Process.Start(uri.AbsoluteUri);
                    else
                        MessageBox.Show("Odkaz nelze otevřít: " + hyperlink, "Generátor sestav", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Generátor sestav", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Any branch may have moved the view, so action states are refreshed.
            UpdateActions();
        }

        private static bool IsWebHyperlink(string hyperlink, out Uri uri)
        {
            // Accepts only absolute URIs with the http, https or mailto scheme; relative text or
            // any other scheme returns false.
            return Uri.TryCreate(hyperlink, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto);
        }

        #region Event
        private void contentSplitter_DoubleClick(object sender, EventArgs e)
        {
            SwitchContentVisible();
        }
        private void paintBox_Paint(object sender, PaintEventArgs e)
        {
            // The controller draws the pages first; the overlays are drawn on top.
            ViewController.Paint(e.Graphics);
            // Dotted drag rectangle, drawn only while a window-zoom drag is in progress.
            if (MouseMode == MouseMode.WindowZoom && dragView)
            {
                Pen p = new Pen(Color.Black);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawRectangle(p, ZoomRectangle());
            }
            // Search highlight: a 4-pixel red dotted frame around the matched control's screen
            // bounds, drawn only while it is on screen.
            if (foundControl != null && ViewController.IsVisible(foundControl))
            {
                Pen p = new Pen(Color.Red, 4);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawRectangle(p, (Rectangle)ViewController.ObjectBounds2Screen(foundControl));
            }
        }
        private void paintBox_Resize(object sender, EventArgs e)
        {
            // An empty size, such as while minimized, is ignored, so the controller never gets a
            // zero area.
            if (!paintBox.Size.IsEmpty)
            {
                ViewController.ClientSize = paintBox.Size;
                // ReplaceLast updates the current history entry instead of adding one, so a resize
                // is not a step Back can return to.
                history.ReplaceLast(ViewController);
            }
        }

        /// <summary>
        /// Last mouse position during a drag; Pan and DynamicZoom update it on every move to get
        /// per-move deltas.
        /// </summary>
        int dragStartX;
        int dragStartY;

        /// <summary>
        /// Second point for the zoom tools: DynamicZoom keeps it at the press point, while
        /// WindowZoom and ZoomIn move it with the mouse.
        /// </summary>
        int dragZoomX;
        int dragZoomY;

        /// <summary>
        /// True from a left press that starts a drag until the left button is released.
        /// </summary>
        bool dragView = false;

        private void paintBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Takes focus, so keyboard navigation works after a click.
            paintBox.Focus();
            if (e.Button == MouseButtons.Left)
            {
                switch (MouseMode)
                {
                    case MouseMode.Pan:
                        // In Pan mode a click first reports the control under the cursor, then
                        // follows its hyperlink if it has one; otherwise the press starts panning.
                        ReportControl rc = ViewController.GetObjectAt(new Point(e.X, e.Y));
                        if (rc != null)
                            OnViewObjectClick(new ReportViewEventArgs(rc));
                        if (rc != null && rc.Hyperlink != string.Empty && e.Button == MouseButtons.Left)
                            GotoHyperlink(rc);
                        else
                        {
                            dragView = true;
                            dragStartX = e.X;
                            dragStartY = e.Y;
                            // Pressed-hand cursor until MouseUp calls RefreshCursor.
                            paintBox.Cursor = ReportCursors.PanPressed;
                        }
                        break;
                    case MouseMode.ZoomIn:
                    case MouseMode.ZoomOut:
                    case MouseMode.DynamicZoom:
                    case MouseMode.WindowZoom:
                        // The other tools record the press point as both the start and the zoom
                        // corner; their effect comes on move or release.
                        dragView = true;
                        dragStartX = e.X;
                        dragStartY = e.Y;
                        dragZoomX = e.X;
                        dragZoomY = e.Y;
                        break;
                }
            }
        }

        private void paintBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Any left release ends the drag, whatever the mode.
                dragView = false;
                switch (MouseMode)
                {
                    case MouseMode.WindowZoom:
                        Rectangle rect = ZoomRectangle();
                        // A rectangle with zero width or height, such as from a click without
                        // dragging, zooms nothing.
                        if (rect.Width > 0 && rect.Height > 0)
                            ViewController.ZoomWindow(rect);
                        break;
                    case MouseMode.ZoomIn:
                        ViewController.ZoomIn(new Point(e.X, e.Y));
                        break;
                    case MouseMode.ZoomOut:
                        // Zooms out at the release point when the recorded start and zoom points
                        // coincide.
                        if (dragStartX == dragZoomX && dragStartY == dragZoomY)
                            ViewController.ZoomOut(new Point(e.X, e.Y));
                        break;
                }
                // Every left release is recorded in history and the idle cursor restored, plain
                // clicks included.
                RememberPosition();
                RefreshCursor();
            }
        }

        private void paintBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragView)
            {
                switch (MouseMode)
                {
                    case MouseMode.Pan:
                        // Pans by the delta since the last move, then moves the reference point:
                        // going from (100,100) to (110,95) pans by (10,-5).
                        ViewController.PanView(e.X - dragStartX, e.Y - dragStartY);
                        dragStartX = e.X;
                        dragStartY = e.Y;
                        break;
                    case MouseMode.DynamicZoom:
                        // Each move multiplies the scale by 1 + dy/50 around the press point,
                        // where dy is the upward travel: 10 px up gives ×1.2, 25 px down gives
                        // ×0.5.
                        ViewController.ChangeZoom(new Point(dragZoomX, dragZoomY), ViewController.Zoom.Scale * (1f + (dragStartY - e.Y) / 50f));
                        dragStartX = e.X;
                        dragStartY = e.Y;
                        break;
                    case MouseMode.ZoomIn:
                    case MouseMode.WindowZoom:
                        // Only the moving corner changes; the repaint draws the rectangle in its
                        // new place.
                        dragZoomX = e.X;
                        dragZoomY = e.Y;
                        paintBox.Invalidate();
                        break;
                }
            }
            else
            {
                // Hover with no drag: the hyperlink under the cursor goes to the status bar, and
                // in Pan mode the cursor becomes a hand.
                if (Document != null)
                {
                    ReportControl rc = ViewController.GetObjectAt(new Point(e.X, e.Y));
                    if (rc != null && rc.Hyperlink != string.Empty)
                    {
                        hyperlinkStatusPanel.Text = rc.Hyperlink;
                        if (MouseMode == MouseMode.Pan)
                            paintBox.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        hyperlinkStatusPanel.Text = "";
                        if (MouseMode == MouseMode.Pan)
                            paintBox.Cursor = ReportCursors.Pan;
                    }
                    if (rc != null && rc.ToolTip != string.Empty)
                    {
                        // The tooltip is reset only when the text differs, so it is not restarted
                        // on every move.
                        if (toolTip.GetToolTip(paintBox) != rc.ToolTip)
                            toolTip.SetToolTip(paintBox, rc.ToolTip);
                    }
                    else
                    {
                        // Cleared when there is no control, or no tooltip text, under the cursor.
                        toolTip.SetToolTip(paintBox, "");
                    }
                }
            }
        }
        private void paintBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only Ctrl by itself counts; Ctrl+Shift scrolls instead.
            if (Control.ModifierKeys == Keys.Control)
            {
                // With Ctrl, a positive Delta (wheel away from the user) zooms out and a negative
                // one zooms in, at the pointer.
                if (e.Delta > 0)
                    ViewController.ZoomOut(new Point(e.X, e.Y));
                else
                    ViewController.ZoomIn(new Point(e.X, e.Y));
            }
            else
            {
                // Without Ctrl the controller scrolls, passing true for a positive Delta.
                if (e.Delta > 0)
                    ViewController.MouseWheel(true);
                else
                    ViewController.MouseWheel(false);
            }
            // Each wheel event adds a history entry.
            RememberPosition();
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The bar's new value is handed to the controller and the move recorded in history.
            ViewController.HScrollBarPosition = e.NewValue;
            RememberPosition();
        }

        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            ViewController.VScrollBarPosition = e.NewValue;
            RememberPosition();
        }

        private void statusBar_PanelClick(object sender, StatusBarPanelClickEventArgs e)
        {
            // The page panel opens the go-to-page dialog; the zoom panel drops down the zoom
            // presets at the mouse.
            if (e.StatusBarPanel == pagesStatusPanel)
                this.ShowGotoPageDialog();
            else
                if (e.StatusBarPanel == zoomStatusPanel)
                zoomMenu.Show(this, PointToClient(Control.MousePosition));
        }

        /// <summary>
        /// Pohyb v attachovaném dokumentu s klávesnicí
        /// </summary>
        private void paintBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Unmodified keys move or zoom the view. Left and Right are checked against the range
            // here; Up and Down are left to the controller.
            if (!e.Shift && !e.Control && !e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        ViewController.VScrollBarPosition += ViewController.VScrollBarSmall;
                        break;
                    case Keys.Up:
                        ViewController.VScrollBarPosition -= ViewController.VScrollBarSmall;
                        break;
                    case Keys.Left:
                        // Left and Right step only while the position is above 0 or below
                        // HScrollBarMaximum respectively.
                        if (ViewController.HScrollBarPosition > 0)
                            ViewController.HScrollBarPosition -= ViewController.HScrollBarSmall;
                        break;
                    case Keys.Right:
                        if (ViewController.HScrollBarPosition < ViewController.HScrollBarMaximum)
                            ViewController.HScrollBarPosition += ViewController.HScrollBarSmall;
                        break;
                    case Keys.PageDown:
                        ViewController.PageDown();
                        break;
                    case Keys.PageUp:
                        ViewController.PageUp();
                        break;
                    case Keys.Home:
                        ViewController.PageHome();
                        break;
                    case Keys.End:
                        ViewController.PageEnd();
                        break;
                    // Numeric keypad + and - call the parameterless ZoomIn and ZoomOut.
                    case Keys.Add:
                        ViewController.ZoomIn();
                        break;
                    case Keys.Subtract:
                        ViewController.ZoomOut();
                        break;
                }
            }
            else if (e.Control)
            {
                // Ctrl shortcuts mirror the actions and run them only when enabled. Ctrl+Home and
                // Ctrl+End jump to the document start or end unless already on that page.
                switch (e.KeyCode)
                {
                    case Keys.P: 
                        if (printAction.Enabled) printAction.ExecuteAction();
                        break;
                    case Keys.O: 
                        if (loadAction.Enabled) loadAction.ExecuteAction();
                        break;
                    case Keys.S:
                        if (saveAction.Enabled) saveAction.ExecuteAction();
                        break;
                    case Keys.F:
                        if (findAction.Enabled) findAction.ExecuteAction();
                        break;
                    case Keys.R:
                        if (refreshReportAction.Enabled) refreshReportAction.ExecuteAction();
                        break;
                    case Keys.Home:
                        if (Document != null && PageIndex != 0)
                            BeginDoc();
                        break;
                    case Keys.End:
                        if (Document != null && PageIndex != Document.Pages.Count - 1)
                            EndDoc();
                        break;
                    case Keys.D:
                        if (editReportAction.Enabled) editReportAction.ExecuteAction();
                        break;
                    case Keys.Z:
                        if (customZoomAction.Enabled) customZoomAction.ExecuteAction();
                        break;
                    case Keys.N:
                        if (gotoPageAction.Enabled) gotoPageAction.ExecuteAction();
                        break;
                    // Ctrl+C toggles the content pane without any enablement check.
                    case Keys.C:
                        SwitchContentVisible();
                        break;
                }
            }
            else if (e.Shift)
            {
                // Shift+F is the only Shift combination handled.
                switch (e.KeyCode)
                {
                    case Keys.F:
                        if (findNextAction.Enabled) findNextAction.ExecuteAction();
                        break;
                }
            }
            // Recorded after every key, even one that did nothing.
            RememberPosition();
        }

        private void contentTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = contentTreeView.SelectedNode;
            // Nodes without a Tag, such as the title root, are ignored.
            if (node != null && node.Tag != null)
            {
                // Scrolls the bookmarked control into view and records the jump.
                ViewController.EnsureVisible((ReportControl)node.Tag, true);
                RememberPosition();
            }
        }

        private void ReportViewer_VisibleChanged(object sender, System.EventArgs e)
        {
            // Focus goes to the paint box when shown, so keys work at once.
            if (Visible)
            {
                paintBox.Focus();
            }
        }

        private void contentTreeView_Leave(object sender, System.EventArgs e)
        {
            // Clears the selection on leaving, so selecting the same bookmark again raises
            // AfterSelect.
            contentTreeView.SelectedNode = null;
        }

        private void ReportViewer_Resize(object sender, System.EventArgs e)
        {
            Form myform = this.FindForm();
            // The sizing grip is hidden while the host form is maximized.
            if (myform != null)
                statusBar.SizingGrip = (myform.WindowState != FormWindowState.Maximized);
        }
        #endregion

        #region History
        /// <summary>
        /// Navigation history, created with the field so it exists before the constructor's first
        /// ResetView.
        /// </summary>
        private HistoryStack history = new HistoryStack();
        #endregion
    }
}
