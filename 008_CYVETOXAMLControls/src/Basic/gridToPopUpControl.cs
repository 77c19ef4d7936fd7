/*
 * Builds a popup that shows the rows of a dropdown code list either in a data grid or in a tree
 * view, with a filter strip on top and a bottom bar holding buttons and a resize grip. Fill calls
 * createGrid, which builds the whole layout once: initGrid picks and places the grid, initTreeView
 * optionally adds the tree, and then one of the two views is loaded and shown. Later calls only
 * rebind the data. The calling control is reached through DropDownControl, and derived classes
 * supply the data, the column names, and the button, selection and resize behaviour by overriding
 * the virtual members. All view-switching paths share the prvniZobrazeni flag, so the view that
 * was not shown first is loaded the first time it is switched to.
 */
namespace CYVETO.XAMLControls.Basic
{
    using CYVETO.WinControls;
    using CYVETO.WinControls.Agendy;
    using CYVETO.WinControls.Prizpusobeni;
    using CYVETO.XAMLControls.Custom;
    using CYVETO.XAMLControls.Interfaces;
    using CYVETO.XAMLControls.Utils;
    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Interfaces;
    using CYVETO.Sys.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Tato control slouží k wrapování GRIDu do XAMLu
    /// </summary>
    internal class gridToPopUpControl : CYVETOUserControl,IPopupControl
    {
        private string filter;
        /// <summary>
        /// Text filtru
        /// </summary>
        internal string Filter
        {
            get { return filter; }
            // The value is stored before setFilter runs, and createGrid reapplies this.Filter at
            // its end. Text set before the layout exists is therefore still shown once the popup
            // is built.
            set { filter = value;
                  setFilter(value); }
        }

        /// <summary>
        /// When true, createGrid leaves the filter panel, the 24-pixel bottom row and the bottom
        /// bar out of the layout, and setFilter always collapses the filter row.
        /// </summary>
        private bool jeVycet;
        /// <summary>
        /// Určuje, jestli se jedná o číselník nebo o výčet.
        /// </summary>
        protected bool JeVycet
        {
            get { return jeVycet; }
            set { jeVycet = value; }
        }

        /// <summary>
        /// Set when the grip is pressed and cleared when it is released or entered. The base
        /// posuvnik_MouseMove is empty, so only overrides act on this flag.
        /// </summary>
        private bool isResized;
        /// <summary>
        /// Flag pro měnění velikosti popup controlu, pokud se neměníme velikost, nebude se v mouseMove měnit.
        /// </summary>
        protected bool IsResized
        {
        	get { return isResized; }
        	set { isResized = value; }
        }

        protected virtual string XmlId => "AvCiselnikPopup";

        /// <summary>
        /// Úchyt pro změnu velikosti.
        /// </summary>
        protected FrameworkElement Posuvnik;

        /// <summary>
        /// Null until the first createGrid call; that null check is what limits the layout build to
        /// one run. It may be a WPF control or a Windows Forms grid, see initGrid.
        /// </summary>
        protected ISeznamSCudlySeVsemaVlastnostma grid = null;
        /// <summary>
        /// The WPF element actually placed in row 1, either the grid itself or a host wrapping it.
        /// Visibility switching and the selection mouse handler act on this element, not on grid.
        /// </summary>
        private Control gridControl = null;
        /// <summary>
        /// True while the tree is the visible view. createGrid reads it to choose the initial view,
        /// and SwitchZobrazeni and switchZpusobZobrazeni change it.
        /// </summary>
        protected bool ZobrazenTreeView = false;
        /// <summary>
        /// Set to true once setDataTreeView has loaded the tree.
        /// </summary>
        protected bool TreeViewNacten = false;
        private CYVETOButton buttonClose = null;
        private CYVETOButton buttonRefresh = null;
        private CYVETOButton buttonNastavitFiltr = null;
        private CYVETOButton buttonZrusitFiltr = null;
        private CYVETOButton buttonSkryteSloupce = null;
        private CYVETOButton buttonTreeView = null;
        private CiselnikPopUpFilterPanel filterPanel = null;
        protected CYVETOTreeView treeView;
        private Grid hlavniG;
        private CYVETODockPanel spodniPanel;
        private CYVETOStackPanel panelTlacitek;
        private RowDefinition rowFilterPanel;
        protected Border border;
        protected Brush brush = Brushes.Black;
        /// <summary>
        /// Last text given to SetStatusBar. It is kept so initGrid can apply it to a grid that is
        /// created later.
        /// </summary>
        private string statusBarText = null;

        /// <summary>
        /// Id uzlu stromu, který se vybere při prvním zobrazení stromu.
        /// </summary>
        public string IdSelectTreeNodeAfterPopUp { get; set; } = null;

        public gridToPopUpControl()
        {
            this.DoCYVETOFormuVlozitDoScrollView = false;
        }

        /// <summary>
        /// Stays true until the first switch of views. While true, the next switch loads the target
        /// view's data, and setDataTreeView selects IdSelectTreeNodeAfterPopUp.
        /// </summary>
        bool prvniZobrazeni = true;

        /// <summary>
        /// createGrid tests this before it calls initTreeView, so a derived class must set it
        /// before Fill for the tree to be built. initTreeView also sets it.
        /// </summary>
        protected bool IsTreeView { get; set; } = false;

        /// <summary>
        /// Vytvoření gridu a ostatních ovládacích prvků.
        /// </summary>
        protected virtual void createGrid(object value, string gridIDIdentifier = null)
        {
            // The layout is built only on the first call. Each later call just rebinds DataSource,
            // passing false where setDataGrid passes true.
            if (this.grid == null)
            {

                this.hlavniG = new Grid();

                // Row 0 holds the filter panel. setFilter at the end of this method sets its
                // height to 0 or 22.
                this.rowFilterPanel = new RowDefinition();
                this.hlavniG.RowDefinitions.Add(this.rowFilterPanel);

                // Row 1 keeps the default star height, so the grid or tree fills the space that
                // rows 0 and 2 leave.
                RowDefinition row1 = new RowDefinition();
                this.hlavniG.RowDefinitions.Add(row1);

                RowDefinition row2 = new RowDefinition();
                row2.Height = new GridLength(24);
                // The fixed 24-pixel row exists only when the list is not a výčet, which matches
                // the bottom panel being placed in row 2 further down.
                if (!JeVycet) this.hlavniG.RowDefinitions.Add(row2);

                this.border = new Border();
                this.border.BorderThickness = new Thickness(1);
                this.border.BorderBrush = this.brush;
                this.border.Child = this.hlavniG;
                this.Content = this.border;

                if (!JeVycet)
                {
                    this.filterPanel = new CiselnikPopUpFilterPanel() ;
                    // The calling control handles the filter strip's close button, so
                    // DropDownControl must already refer to a CYVETOCiselnik at this point.
                    this.filterPanel.CloseButton.Click += new RoutedEventHandler(ciselnikZakladni.FilterRemoveClick);
                    this.hlavniG.Children.Add(this.filterPanel);
                    Grid.SetRow(this.filterPanel, 0);
                }

                // The buttons are created even for a výčet, because showGrid, showTreeView and
                // initTreeView use them. In that case the panel holding them is never placed.
                this.panelTlacitek = new CYVETOStackPanel();
                this.panelTlacitek.Height = 24;
                this.panelTlacitek.FlowDirection = FlowDirection.LeftToRight;
                this.panelTlacitek.Orientation = System.Windows.Controls.Orientation.Horizontal;
                // The buttons appear left to right in the order they are added below: close,
                // refresh, set filter, clear filter, hidden columns.
                this.buttonClose = createButton(@"ImagesX/ciselnikZavrit.png", new Action<object, EventArgs>(buttonClose_Click));
                buttonClose.Margin = new Thickness() { Left = 3, Right = 6 };
                buttonClose.ToolTip = "Zavřít";
                this.buttonRefresh = createButton(@"ImagesX/ciselnikPrenacistData.png", new Action<object, EventArgs>(buttonRefresh_Click));
                buttonRefresh.ToolTip = "Přenačíst data";
                this.buttonNastavitFiltr = createButton(@"ImagesX/ciselnikNastavitFiltr.png", new Action<object, EventArgs>(buttonNastavitFiltr_Click));
                buttonNastavitFiltr.ToolTip = "Nastavit filtr";
                this.buttonZrusitFiltr = createButton(@"ImagesX/ciselnikZrusitFiltr.png", new Action<object, EventArgs>(buttonZrusitFiltr_Click));
                buttonZrusitFiltr.Margin = new Thickness() { Right = 17 };
                buttonZrusitFiltr.ToolTip = "Zrušit filtr";
                this.buttonSkryteSloupce = createButton(@"ImagesX/ciselnikSkryteSloupce.png", new Action<object, EventArgs>(buttonSkryteSloupce_Click));
				buttonSkryteSloupce.ToolTip = "Skryté sloupce";

                this.panelTlacitek.CYVETOAddControl(buttonClose);
                this.panelTlacitek.CYVETOAddControl(buttonRefresh);
                this.panelTlacitek.CYVETOAddControl(buttonNastavitFiltr);
                this.panelTlacitek.CYVETOAddControl(buttonZrusitFiltr);
                this.panelTlacitek.CYVETOAddControl(buttonSkryteSloupce);

                // This call must come after hlavniG and panelTlacitek exist: initGrid adds the
                // grid to row 1, and initTreeView below appends its button to panelTlacitek.
                initGrid(gridIDIdentifier);
                   

                if (IsTreeView)
                {
                    // If DisplayFieldTreeView is empty, the tree shows DisplayField instead.
                    initTreeView(this.DataSource.ToTable(), ciselnikZakladni.KeyField, ciselnikZakladni.IDParentTreeView,
                        string.IsNullOrEmpty(ciselnikZakladni.DisplayFieldTreeView) ? ciselnikZakladni.DisplayField : ciselnikZakladni.DisplayFieldTreeView);
                }

                // Only one view is loaded here and prvniZobrazeni stays true, so the first switch
                // loads the other view.
                if (IsTreeView && ZobrazenTreeView)
                {
                    setDataTreeView();
                    showTreeView();
                }
                else
                    setDataGrid();

                if (!JeVycet)
                {
                    // Tells the calling control which view is now showing. This happens only when
                    // the list is not a výčet, the same condition SwitchZobrazeni uses.
                    ciselnikZakladni.OnZpusobZobrazeniSwitched(ZobrazenTreeView);
                }

                // The grip sits in the bottom-right corner with a diagonal resize cursor. Its
                // handlers only toggle IsResized; the resizing itself is left to overrides of
                // posuvnik_MouseMove.
                CYVETOImage imagePosuvnik = new CYVETOImage();
                imagePosuvnik.CYVETOImageSource = @"ImagesX/ciselnikPosuvnik.png";
                imagePosuvnik.Width = 13;
                imagePosuvnik.Height = 13;
                imagePosuvnik.Margin = new Thickness() { Right = 5 };
                imagePosuvnik.Cursor = Cursors.SizeNWSE;
                imagePosuvnik.MouseLeftButtonDown += new MouseButtonEventHandler(posuvnik_MouseLeftButtonDown);
                imagePosuvnik.MouseLeftButtonUp += new MouseButtonEventHandler(posuvnik_MouseLeftButtonUp);
                imagePosuvnik.MouseEnter += new MouseEventHandler(posuvnik_MouseEnter);
                imagePosuvnik.MouseMove += new MouseEventHandler(posuvnik_MouseMove);
                this.Posuvnik = imagePosuvnik;
                // The grip is docked right and added before panelTlacitek, so with LastChildFill
                // the button panel takes the remaining width.
                DockPanel.SetDock(imagePosuvnik, Dock.Right);

                this.spodniPanel = new CYVETODockPanel();
                this.spodniPanel.Background = (Brush)new BrushConverter().ConvertFrom("#434E54");
                this.spodniPanel.LastChildFill = true;
                this.spodniPanel.Children.Add(imagePosuvnik);
                this.spodniPanel.Children.Add(this.panelTlacitek);
                // For a výčet the bottom panel is built but never placed, so the popup has no
                // buttons and no grip.
                if (!JeVycet)
                {
                    this.hlavniG.Children.Add(this.spodniPanel);
                    Grid.SetRow(this.spodniPanel, 2);
                }

                // Now that border exists, any filter text stored earlier is applied.
                setFilter(this.Filter);

            }
            else
                this.grid.SetDataTable(this.DataSource, false);
        }

        private void initGrid(string gridIDIdentifier)
        {
            // MAG with the Extenso or DC interface, or any DC interface, gets SSWC1CiselnikROGrid.
            // Otherwise the framework generator decides, except that an SSWC1AgendaROGrid result
            // is replaced with SSWC1CiselnikROGrid.
            if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.MAG
             && (CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.Extenso
             || CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.DC))
            {
                grid = new CYVETO.XAMLControls.Custom.SSWC1CiselnikROGrid();
            }
            else if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.DC)
            {
                grid = new CYVETO.XAMLControls.Custom.SSWC1CiselnikROGrid();
            }
            else
            {
                var newGrid = (ISeznamSCudlySeVsemaVlastnostma)CYVETO.CYVETOFramework.CYVETOAgendaGridGenerator.CreateAgendaGrid();
                if (newGrid is CYVETO.XAMLControls.Agendy.SSWC1AgendaROGrid)
                    grid = new CYVETO.XAMLControls.Custom.SSWC1CiselnikROGrid();
                else
                    grid = newGrid;
            }

            // For SSWC1CiselnikROGrid, Return is routed through keyDown to a selection, and the
            // info bar is set up with one empty part.
            if (grid is CYVETO.XAMLControls.Custom.SSWC1CiselnikROGrid)
            {
                ((CYVETO.XAMLControls.Custom.SSWC1CiselnikROGrid)grid).OnKeyDown(keyDown);
                ((CYVETO.XAMLControls.Custom.SSWC1CiselnikROGrid)grid).InitializeInfoBar(new [] { string.Empty });
            }

            if (!string.IsNullOrWhiteSpace(gridIDIdentifier))
                grid.IDIdentifier = gridIDIdentifier;

            // The grid's own filtering, grouping and filter tab are switched off; this popup shows
            // its own filter strip in row 0.
            this.grid.FilterEnabled = false;
            this.grid.GroupingEnabled = false;
            this.grid.GroupPanelShow = false;
            this.grid.FilterTabPageVisible = false;
            this.grid.IsMultiSelect = IsMultiselect;
            // A WPF grid is placed directly. A Windows Forms grid is wrapped by zaobalDoControl,
            // and an IAvSeznamSCudly grid is first given a row height and the Return key handler.
            if (this.grid is Control)
                this.gridControl = (Control)this.grid; //nový grid je už wpf
            else
            {
                if (this.grid is IAvSeznamSCudly) //pokud se jedná o starý grid, je potřeba nastavit ovládací prvky 
                {
                    nastavStaryGrid();
                }

                this.gridControl = zaobalDoControl(this.grid);
            }
            // A left mouse press anywhere on the grid element calls vybranaPolozka with no row.
            gridControl.MouseLeftButtonDown += new MouseButtonEventHandler(vybranaPolozka);

            // Applies status text that was given before this grid existed.
            if (statusBarText != null)
                SetStatusBar(statusBarText);

            this.hlavniG.Children.Add(this.gridControl);
            Grid.SetRow(this.gridControl, 1);
        }

        private void nastavStaryGrid()
        {
            // The as-cast gives null for an IAvSeznamSCudly that is not an AvSeznamSCudly, so this
            // step depends on the grid being that class.
            AvSeznamSCudly gridAvSeznamSCudly = this.grid as AvSeznamSCudly;
            gridAvSeznamSCudly.AvROGrid1.ColumnPanelRowHeight = 25;
            gridAvSeznamSCudly.AvROGrid1.OnKeyDown(keyDown);
        }

        public void SetStatusBar(string text)
        {
            this.statusBarText = text;
            // Before the first createGrid call the text is only stored; initGrid applies it later.
            if (this.grid != null)
            {
                // Index 1 is used for other grids and -1 for IAvSeznamSCudly grids; SetInfoBarText
                // decides which part of the info bar each index addresses.
                int index = 1;
                if (this.grid is IAvSeznamSCudly)
                    index = -1;
                this.grid.SetInfoBarText(index, text);
            }
        }

        private void setDataGrid()
        {
            // The column mapping is set before the data is bound, and UpravSloupce runs last,
            // after the columns exist.
            this.grid.ColumnMapping(this.DataSetNames, this.PublicNames);
            this.grid.SetDataTable(this.DataSource, true);
            this.grid.UpravSloupce();
        }

        protected void initTreeView(DataTable SourceTable, string idColumn, string parentIDColumn, string textColumn)
        {
            this.IsTreeView = true;
            this.treeView = new CYVETOTreeView();
            treeView.IgnorujChybejiciNody = ciselnikZakladni.IgnorujChybejiciNodyTreeView;
            // RowChange forwards to vybranaTreeNode, which ignores events with an empty UID.
            treeView.RowChange += new CYVETOTreeView.EventHandlerUID(vybranaTreeNode);

            // Node images are registered only when ImageIndexField is set; GetListImage supplies
            // the key and source pairs.
            if (!string.IsNullOrEmpty(ciselnikZakladni.ImageIndexField))
            {
                treeView.ImageIndexField = ciselnikZakladni.ImageIndexField;
                foreach (KeyValuePair<string, string> item in ciselnikZakladni.GetListImage())
                    treeView.AddImage(item.Key, item.Value);
            }

            // DataView.ToTable builds a new DataTable from the view's current rows, so the tree
            // holds its own copy of the data.
            treeView.SetDataTable(DataSource.ToTable(), idColumn, parentIDColumn, textColumn);
            // The tree starts collapsed; showTreeView makes it visible and hides the grid element.
            treeView.Visibility = System.Windows.Visibility.Collapsed;

            Grid.SetRow(treeView, 1);
            this.hlavniG.Children.Add(treeView);

            this.buttonTreeView = createButton(@"ImagesX/tree.png", new Action<object, EventArgs>(buttonTreeView_Click), 11, 11);
            this.buttonTreeView.ToolTip = "Zobrazit strom";
            // When the display mode is fixed to Grid or TreeView, the toggle button is Hidden,
            // which keeps its slot in the panel. switchZpusobZobrazeni shows it again for Both.
            if (ciselnikZakladni.ZpusobZobrazeni == CYVETOCiselnik.ZpusobZobrazeniEnum.Grid || ciselnikZakladni.ZpusobZobrazeni == CYVETOCiselnik.ZpusobZobrazeniEnum.TreeView)
                this.buttonTreeView.Visibility = Visibility.Hidden;
            this.panelTlacitek.CYVETOAddControl(buttonTreeView);

            // Later display-mode changes on the calling control are applied through
            // switchZpusobZobrazeni.
            ciselnikZakladni.ZmenaZpusobuZobrazeni += ciselnikZakladni_ZmenaZpusobuZobrazeni;
        }  

        private void ciselnikZakladni_ZmenaZpusobuZobrazeni(CYVETOCiselnik.ZpusobZobrazeniEnum zobrazeni)
        {
            switchZpusobZobrazeni(zobrazeni);
        }

        protected void setDataTreeView()
        {
            this.treeView.RequeryFromDataSet();
            // The preselected node is applied only while prvniZobrazeni is true. Later reloads
            // keep whatever selection RequeryFromDataSet leaves.
            if (prvniZobrazeni && !string.IsNullOrEmpty(this.IdSelectTreeNodeAfterPopUp))
            {
                this.treeView.SelectRow(this.IdSelectTreeNodeAfterPopUp);
            }
            this.TreeViewNacten = true;
        }

        private void setFilter(string filter)
        {
            if (this.border != null)
            {
                // Example: Filter "abc" on a non-výčet list gives a red border and a 22-pixel
                // filter row showing "abc". Null or empty text gives a black border and a
                // zero-height row, which hides the strip. filterPanel is read only in the else
                // branch, where it exists because JeVycet is false.
                if (this.JeVycet || string.IsNullOrEmpty(filter))
                {
                    this.border.BorderBrush = Brushes.Black;
                    this.rowFilterPanel.Height = new GridLength(0);
                }
                else
                {
                    this.filterPanel.FilterText = filter;
                    this.border.BorderBrush = Brushes.Red;
                    this.rowFilterPanel.Height = new GridLength(22);
                }
            }
        }

        private void setVisibilityTreeNode(ItemCollection items, string columnIsSelectedAllowed)
        {
            foreach (CYVETOTreeNode item in items)
            {
                if (item.NodeDataRow.IsNull(ciselnikZakladni.ColumnIsSelectedAllowed) || !(bool)item.NodeDataRow[ciselnikZakladni.ColumnIsSelectedAllowed])
                {
                    item.Visibility = Visibility.Collapsed;
                    break; 
                }
                setVisibilityTreeNode(item.Items, columnIsSelectedAllowed);
            }
        }

        /// <summary>
        /// The handler takes Windows Forms key arguments because it is hooked to the grids'
        /// OnKeyDown. Only Return triggers a selection, and no row is passed.
        /// </summary>
        private void keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                vybranaPolozka(null);
        }

        /// <summary>
        /// Zruší příznak změny velikosti okna
        /// </summary>
        private void posuvnik_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Entering the grip clears any resize state left over from an earlier drag.
            this.IsResized = false;
        }

        /// <summary>
        /// Začne se velikost okna měnit
        /// </summary>
        protected virtual void posuvnik_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.IsResized = true;
        }

        /// <summary>
        /// Ukončí se velikost okna měnit
        /// </summary>
        protected virtual void posuvnik_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.IsResized = false;
            // Ends any mouse capture that an override may have taken on the grip.
            this.Posuvnik.ReleaseMouseCapture();
        }

        /// <summary>
        /// Empty in this class; overrides can read IsResized here to change the popup size.
        /// </summary>
        protected virtual void posuvnik_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// The image defaults to 13 by 13 pixels, and the tree button asks for 11 by 11. The Action
        /// is wrapped in an EventHandler because the button's Click is a plain EventHandler event.
        /// </summary>
        private CYVETOButton createButton(string imageSource, Action<object, EventArgs> clickDelegate, double width = 13, double height = 13)
        {
            CYVETOImage image = new CYVETOImage();
            image.CYVETOImageSource = imageSource;
            image.Width = width;
            image.Height = height;
            CYVETOButton button = new CYVETOButton();
            ThemeUtils.SetStyle(button, "CYVETOCiselnikButtonTemplate");
            button.Content = image;
            button.Click += new EventHandler(clickDelegate);
            return button;
        }
        /// <summary>
        /// Změna zobrazení z gridu na treeView a naopak
        /// </summary>
        protected void SwitchZobrazeni()
        {
            // Trace: the popup opens on the grid, and the first call loads the tree, selects the
            // preset node, clears prvniZobrazeni and shows the tree. Later calls only toggle
            // visibility without reloading either view.
            if (!this.ZobrazenTreeView)
            {
                if (prvniZobrazeni)
                {
                    setDataTreeView();
                    prvniZobrazeni = false;
                }

                showTreeView();
            }
            else
            {
                if (prvniZobrazeni)
                {
                    setDataGrid();
                    prvniZobrazeni = false;
                }

                showGrid();
            }
            // The flag is flipped after the view change, so it describes the view that is now
            // visible when the calling control is notified.
            this.ZobrazenTreeView = !this.ZobrazenTreeView;
            if (!JeVycet)
            {
                ciselnikZakladni.OnZpusobZobrazeniSwitched(ZobrazenTreeView);
            }
        }

        private void switchZpusobZobrazeni(CYVETOCiselnik.ZpusobZobrazeniEnum zobrazeni)
        {
            // Both only reveals the toggle. Grid and TreeView force that view, hide the toggle,
            // and set ZobrazenTreeView to match, loading the view's data first if no switch has
            // happened yet.
            switch (zobrazeni)
            {
                case CYVETOCiselnik.ZpusobZobrazeniEnum.Both:
                    this.buttonTreeView.Visibility = Visibility.Visible;
                    break;
                case CYVETOCiselnik.ZpusobZobrazeniEnum.Grid:
                    if (prvniZobrazeni)
                    {
                        setDataGrid();
                        prvniZobrazeni = false;
                    }
                    showGrid();
                    this.buttonTreeView.Visibility = Visibility.Hidden;
                    ZobrazenTreeView = false;
                    break;
                case CYVETOCiselnik.ZpusobZobrazeniEnum.TreeView:
                    if (prvniZobrazeni)
                    {
                        setDataTreeView();
                        prvniZobrazeni = false;
                    }
                    showTreeView();
                    this.buttonTreeView.Visibility = Visibility.Hidden;
                    ZobrazenTreeView = true;
                    break;
            }
        }

        private void showGrid()
        {
            switchButtons(true);
            this.gridControl.Visibility = Visibility.Visible;
            this.treeView.Visibility = Visibility.Collapsed;
        }
		
        private void showTreeView()
        {
            switchButtons(false);
            this.gridControl.Visibility = Visibility.Collapsed;
            this.treeView.Visibility = Visibility.Visible;
        }

        private void switchButtons(bool grid)
        {
            // In tree mode the filter and hidden-column buttons are Collapsed, so the remaining
            // buttons close up.
            this.buttonSkryteSloupce.Visibility = grid ? Visibility.Visible : Visibility.Collapsed;
            this.buttonZrusitFiltr.Visibility = grid ? Visibility.Visible : Visibility.Collapsed;
            this.buttonNastavitFiltr.Visibility = grid ? Visibility.Visible : Visibility.Collapsed;
            CYVETOImage image = new CYVETOImage();
            // The toggle's icon and tooltip name the view it will switch to, not the one currently
            // shown.
            image.CYVETOImageSource = grid ? @"ImagesX/tree.png" : @"ImagesX/grid.png";
            image.Width = 11;
            image.Height = 11;
            this.buttonTreeView.Content = image;
            this.buttonTreeView.ToolTip = grid ? "Zobrazit strom" : "Zobrazit grid";
        }



        private Control zaobalDoControl(ISeznamSCudlySeVsemaVlastnostma winFormGrid)
        {
            // The cast requires the grid to be a Windows Forms Control. The host is wrapped again
            // in a CYVETOContentControl so it can be handled like the WPF grid.
            var host = new AbsWindowsFormsHost() { Child = (System.Windows.Forms.Control)winFormGrid };
            return new CYVETOContentControl() { Content = host };
        }

        /// <summary>
        /// Vrátí DataTable s vybranými řádky.
        /// </summary>
        public DataTable GetSelectedRows()
        {
            // Forwards to the grid, so it can be called only after Fill has created the grid.
            return this.grid.GetSelectedRows();
        }

        /// <summary>
        /// Zpracuje vybranou položku
        /// </summary>
        protected virtual void vybranaPolozka(System.Data.DataRow dr = null)
        {

        }

        /// <summary>
        /// Empty hook for derived classes.
        /// </summary>
        public virtual void AfterPopoUpBtnOK_Click()
        {

        }


        private void vybranaPolozka(object sender, MouseButtonEventArgs e)
        {
            // Mouse selection passes no row; overrides of vybranaPolozka take the row from
            // elsewhere.
            vybranaPolozka(null);
        }

        private void vybranaTreeNode(string UID, DataRow dr)
        {
            // Tree rows are passed through, but only when the node has a non-empty UID.
            if (!string.IsNullOrEmpty(UID))
            {
                vybranaPolozka(dr);
            }
        }

        /// <summary>
        /// Slouží pro popnutí UI textem a value
        /// </summary>
        public virtual void Fill(string text, object value)
        {
            // Builds the popup on the first call and only rebinds data on later calls; see
            // createGrid.
            createGrid(value,null);
        }

        private bool kontrolaVybranePolozky()
        {
            bool vyber = true;
            if (!string.IsNullOrEmpty(ciselnikZakladni.ColumnIsSelectedAllowed) && ciselnikZakladni.CurrentDataRow.Table.Columns.Contains(ciselnikZakladni.ColumnIsSelectedAllowed))
                vyber = !ciselnikZakladni.CurrentDataRow.IsNull(ciselnikZakladni.ColumnIsSelectedAllowed) && (bool)ciselnikZakladni.CurrentDataRow[ciselnikZakladni.ColumnIsSelectedAllowed];

            return vyber;
        }

        private IDropDownControl dropDownControl = null;
        /// <summary>
        /// Volající číselník s DropDownem
        /// </summary>
        public IDropDownControl DropDownControl
        {
            get { return dropDownControl; }
            set { dropDownControl = value; }
        }

        /// <summary>
        /// Určuj, jestli lze vybirat více položek
        /// </summary>
        virtual public bool IsMultiselect
        {
            // The value is read once, when initGrid sets the grid's IsMultiSelect, so overrides
            // must return the final value before Fill.
            get { return false; }
        }

        /// <summary>
        /// Názvy sloupců 
        /// </summary>
        public virtual string[] DataSetNames
        {
            // Column names in DataSource that setDataGrid passes, together with PublicNames, to
            // ColumnMapping; both are null unless overridden.
            get { return null; }
        }

        /// <summary>
        /// Zobrazovaný text sloupců
        /// </summary>
        public virtual string[] PublicNames
        {
            get { return null; }
        }

        /// <summary>
        /// Zdroj dat.
        /// </summary>
        public virtual DataView DataSource
        {
            // createGrid, setDataGrid and initTreeView read this, so overrides must return a view
            // before Fill.
            get { return null; }
        }

        /// <summary>
        /// Volající číselník.
        /// </summary>
        protected CYVETOCiselnik ciselnikZakladni
        {
            // Casting a DropDownControl of another type throws InvalidCastException.
            get { return (CYVETOCiselnik)DropDownControl; } 
        }

        /// <summary>
        /// Empty; derived classes supply the action for the close button.
        /// </summary>
        protected virtual void buttonClose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty; derived classes supply the action for the refresh button.
        /// </summary>
        protected virtual void buttonRefresh_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty; derived classes supply the action for the set-filter button.
        /// </summary>
        protected virtual void buttonNastavitFiltr_Click(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Empty; derived classes supply the action for the clear-filter button.
        /// </summary>
        protected virtual void buttonZrusitFiltr_Click(object sender, EventArgs e)
        {

        }
		
		/// <summary>
		/// Empty; derived classes supply the action for the hidden-columns button.
		/// </summary>
		protected virtual void buttonSkryteSloupce_Click(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Empty; derived classes decide when to call SwitchZobrazeni.
        /// </summary>
        protected virtual void buttonTreeView_Click(object sender, EventArgs e)
        {

        }
    }

    /// <summary>
    /// A Button subclass that adds no members or behaviour of its own.
    /// </summary>
    public class CiselnikFilterCloseButton : Button
    {
        public CiselnikFilterCloseButton() : base()
        {
        }
    }
}
