/*
 * Wraps a DevExpress grid view, non-editable by default, and a status bar into a WinForms user
 * control that shows the rows of a DataView, tracks the current and selected rows and reports them
 * to subscribers. Focus changes go through focuseRowChanged, which records the row and its
 * identifier and arms a countdown; a 100 ms timer turns that countdown into a delayed RowChange
 * event. Selection changes raise SelectionChange and refresh the status bar and the focused-cell
 * colours. SetDataTable binds the data and builds columns, number formats, summaries and colour
 * rules, and UpravSloupce then shows, captions and rights-filters the mapped columns. Nested
 * BeginUpdate/EndUpdate calls share one counter, and when the outermost call detached the data
 * source they restore its filter, selection and column layout. Column layout can be saved to and
 * read back from per-user configuration, and OdstranSiObjekty tears everything down once, after
 * which most handlers do nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Threading;
using CYVETO.CYVETOFramework.TransparentProxy;
using System.Windows.Threading;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using System.Security;
using System.Xml.Linq;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
namespace CYVETO.WinControls.Custom
{
	/// <summary>
	/// Hosts one GridView inside an inner AvGrid, with a two-panel status bar docked under it. Most
	/// members forward to that view. The state kept here is the current row number and record, a
	/// pending RowChange countdown, a BeginUpdate nesting count with the selection and filter saved
	/// across it, and column settings (mapping, fixed columns, sort, aggregates, colour rules) that
	/// wait until columns exist. Once OdstranSiObjekty sets odstranSiObjektyVolano, the focus,
	/// selection, click, resize, alignment and timer handlers return without doing anything.
	/// </summary>
	[DefaultEvent("RowChange")]
	[MDAName("CYVETOCustom:SSWROGrid")]
	public class AvROGrid : System.Windows.Forms.UserControl, CYVETO.CYVETOFramework.IKontrolaPameti, System.IDisposable, IOdstranSiObjekty
    {
        /// <summary>
        /// Raised by grid_Click with this control as sender, before the click's selection handling.
        /// OdstranSiObjekty removes all of its subscribers.
        /// </summary>
        public event MyDelegate_GS ProGsExpressionEvent;

        /// <summary>
        /// Forwarded from the grid view's own ShowCustomizationForm. After the subscribers run, the
        /// customization window is brought to the front and activated.
        /// </summary>
        public event EventHandler ShowCustomizationForm;

        /// <summary>
        /// Forwarded unchanged from the grid view's HideCustomizationForm, with the view's sender
        /// and arguments.
        /// </summary>
        public event EventHandler HideCustomizationForm;

		/// <summary>
		/// Key under which the constructor registers this instance in the KontrolaPameti table.
		/// Dispose removes the same key, and ReadOptionFromXML passes a new description for it.
		/// </summary>
		private string guid = System.Guid.NewGuid().ToString(); 
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Re-entry guard for gridView_MouseDown. While it is true, a nested mouse event that
        /// arrives during base.OnMouseClick is ignored.
        /// </summary>
        private bool semVgridView_MouseDown = false;

        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private CYVETO.WinControls.Basic.AvGrid grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private CYVETO.WinControls.Basic.AvStatusBar StatusBar1;
        private System.Windows.Forms.StatusBarPanel PozicePocet;
        private System.Windows.Forms.StatusBarPanel SqlCriteria;
        /// <summary>
        /// Set to null by StopniTimerOdeberEvent. SaveOptionToXML checks for null before stopping
        /// it.
        /// </summary>
        private System.Windows.Forms.Timer timerProVyvolaniRowChange;
        /// <summary>
        /// Copied into the grid view's DXMouseEventArgs.Handled after the MouseClick subscribers
        /// run. A subscriber can set EventHandled to true to mark the view's mouse event as
        /// handled.
        /// </summary>
        private bool eventHandled = false;

        /// <summary>
        /// Given UID changes value of current row.
        /// </summary>
        public event
            EventHandlerUID
            RowChange;
		
        /// <summary>
        /// Raised by RefreshPoSelectionChanged with the view's SelectedRowsCount, and only while no
        /// BeginUpdate is open and LockChanges is false.
        /// </summary>
        public event
			EventHandlerA
			SelectionChange;
		
		/// <summary>
		/// Default doubleclick definition
		/// </summary>
        private CYVETO.CYVETOFramework.AvSeznamMenu.Item itemForDoubleClick;
		

		/// <summary>
		/// Default doubleclick definition set and get methods
		/// </summary>
		public CYVETO.CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick
		{
			get {return itemForDoubleClick;}
			set { itemForDoubleClick=value; }
		}

		/// <summary>
		/// Aditional information.
		/// </summary>
		private string[] statusBarText;

		/// <summary>
		/// Archive for gsexpressed classes.
		/// </summary>
		private string text = ""; // text okna seznamu (AvSeznamSCudly.Text): Mono okno s textem null nevytvori

		/// <summary>
		/// Action of the last real SelectionChanged event from the grid view. Direct calls with
		/// null arguments leave it unchanged.
		/// </summary>
		public CollectionChangeAction LastSelectionChangedAction;

		/// <summary>
		/// Builds the designer layout, applies view options and Czech localizers, hooks the view's
		/// focus, sort, selection, alignment, mouse-up and customization events, and starts the
		/// countdown timer. The static ctor_lock makes all of this run one constructor at a time
		/// across threads, including the writes to the shared KontrolaPameti table and to the
		/// process-wide localizer settings.
		/// </summary>
		public AvROGrid()
        {

            lock (ctor_lock) //Thread Safe ctor
            {
                CYVETO.CYVETOFramework.KontrolaPameti.ZapisObjektDoTabulky(guid, "AvROGrid ");
                InitializeComponent();
                // Limits how many rows BestFitColumns measures when it sizes columns, which bounds
                // its cost on large tables.
                gridView.BestFitMaxRowCount = 30;
                grid.LookAndFeel.SetWindowsXPStyle();
                gridView.OptionsView.EnableAppearanceEvenRow = true;
                gridView.OptionsView.EnableAppearanceOddRow = true;
                gridView.OptionsSelection.EnableAppearanceHideSelection = false;

                // GridLocalizer.Active and Localizer.Active are static, so each new instance
                // replaces the active localizers for every grid and editor in the process.
                GridCZLocalizer gridCZLocalizer = new GridCZLocalizer();
                GridLocalizer.Active = gridCZLocalizer;
                EditCZLocalizer editCZLocalizer = new EditCZLocalizer();
                Localizer.Active = editCZLocalizer;

                // OdstranSiObjekty unhooks focuseRowChanged and sortChanged. Any handler added
                // here needs a matching removal there.
                gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(focuseRowChanged);
                gridView.EndSorting += new EventHandler(sortChanged);
                gridView.OptionsView.ColumnAutoWidth = false;

                gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(RefreshPoSelectionChanged);
                gridView.RowCellDefaultAlignment += new DevExpress.XtraGrid.Views.Base.RowCellAlignmentEventHandler(gridView_RowCellDefaultAlignment);

                // The handler named gridView_MouseDown is attached to the view's MouseUp, so this
                // control's MouseClick is raised when a single left click is released.
                gridView.MouseUp += new System.Windows.Forms.MouseEventHandler(gridView_MouseDown);




                gridView.ShowCustomizationForm += new EventHandler(gridView_ShowCustomizationForm);
                gridView.HideCustomizationForm += new EventHandler(gridView_HideCustomizationForm);

                // InitializeComponent does not create the container, so it is created here.
                // Dispose(true) disposes it.
                if (components == null)
                    components = new System.ComponentModel.Container();

                // The timer runs for the whole life of the control and only counts down when a
                // request is pending. StopniTimerOdeberEvent stops it and unhooks the handler so
                // the timer no longer holds this control.
                // casovac WinForms tika ve smycce zprav WinForms, ve ktere seznam bezi
                timerProVyvolaniRowChange = new System.Windows.Forms.Timer();
                timerProVyvolaniRowChange.Interval = 100;
                timerProVyvolaniRowChange.Tick += new EventHandler(vyridPozadavekNaRowChange);
                timerProVyvolaniRowChange.Start();

                grid.Tag = "Design";
            }
		}


        /// <summary>
        /// Passes straight through to the inner grid; this control keeps no copy of the value.
        /// </summary>
        public bool OsetrovatKeyDownVAgende
        {
            get
            {
                return grid.OsetrovatKeyDownVAgende;
            }
            set
            {
                grid.OsetrovatKeyDownVAgende = value;
            }
        }


        /// <summary>
        /// Asks the inner grid to reread its data source. FiltrujSe calls this after each RowFilter
        /// change.
        /// </summary>
        public void RefreshDataSource()
        {
            grid.RefreshDataSource();
        }

        public int ColumnPanelRowHeight
        {
            get
            {
                return this.gridView.ColumnPanelRowHeight;
            }
            set
            {
                gridView.ColumnPanelRowHeight = value;
            }
        }

        /// <summary>
        /// Hidden from the designer and not serialized, so its value comes only from code at run
        /// time.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
        public bool EnableColumnMenu
        {
            get { return this.gridView.OptionsMenu.EnableColumnMenu; }
            set { this.gridView.OptionsMenu.EnableColumnMenu = value; }
        }

        /// <summary>
        /// Turns the release of a single left click on the grid view into this control's MouseClick
        /// event. Double clicks (Clicks of 2) and other buttons pass through untouched. The guard
        /// flag is cleared in finally, so an exception in a MouseClick subscriber does not block
        /// later clicks.
        /// </summary>
        private void gridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!semVgridView_MouseDown)
                if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
                {
                    try
                    {
                        semVgridView_MouseDown = true;
                        // Raises MouseClick for this control's subscribers with the view's
                        // arguments. Afterwards EventHandled decides whether the view treats the
                        // event as handled.
                        base.OnMouseClick(e);
                        ((DevExpress.Utils.DXMouseEventArgs)e).Handled = eventHandled;
                    }
                    finally
                    {
                        semVgridView_MouseDown = false;
                    }
                }
        }

        private void gridView_HideCustomizationForm(object sender, System.EventArgs e)
        {
            if (HideCustomizationForm != null)
                HideCustomizationForm(sender, e);
        }

        private void gridView_ShowCustomizationForm(object sender, System.EventArgs e)
        {
            if (ShowCustomizationForm != null)
                ShowCustomizationForm(sender, e);
            // The window is raised, focused and activated only after the subscribers have run, so
            // it is the last window activated.
            gridView.CustomizationForm.BringToFront();
            gridView.CustomizationForm.Focus();
            gridView.CustomizationForm.Activate();
        }

        /// <summary>
        /// Opens the view's column customization window and makes it TopMost, so it stays above the
        /// form while columns are dragged.
        /// </summary>
        public void ColumnsCustomization()
        {
            this.gridView.ColumnsCustomization();
            this.gridView.CustomizationForm.TopMost = true;
        }



        public bool EventHandled
        {
            get { return eventHandled; }
            set { eventHandled = value; }
        }


		/// <summary>
		/// Initialization of information bar.
		///<param name="texty">string ["panelName":"panelValue"]</param>
		/// </summary>
		public void InitializeInfoBar(string[] texty)
		{
			// Appends one panel per string after the two built-in panels (position/count and SQL
			// text); a null array adds nothing. Example: a two-item array creates panels 2 and 3,
			// which are later addressed as SetInfoBarText(0, ...) and SetInfoBarText(1, ...).
			statusBarText = texty;
			if (statusBarText != null)
			{
				//Add new bars.
				for(int index=0;index<statusBarText.Length;index++)
				{
					StatusBar1.Panels.Add(statusBarText[index]);
					// The offset puvodniPocetStatusPanelu skips PozicePocet and SqlCriteria, which
					// InitializeComponent adds first.
					StatusBar1.Panels[index + puvodniPocetStatusPanelu].AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
				}
			}
		}

        /// <summary>
        /// Number of panels created in InitializeComponent. Info-bar indexes passed by callers are
        /// shifted by this value.
        /// </summary>
        int puvodniPocetStatusPanelu = 2;

		/// <summary>
		/// Changes text in the statusbar.
		/// </summary>
		/// <param name="index">Index of bar.</param>
		/// <param name="newText">New Text</param>
		public void SetInfoBarText(int index, string newText)
		{
			// Example: index 1 becomes panel 3. An out-of-range index does not throw to the
			// caller. The failure is reported through the error reporter as an information message
			// that carries the panel index, the text and the original exception.
			index += puvodniPocetStatusPanelu;
			try
			{
				StatusBar1.Panels[index].Text = newText;
			}
			catch (Exception err)
			{
                // The inner try keeps a failure while building the message from escaping. That
                // second error is reported on its own.
                try
                {
                    string Message = "Nepodařilo se nastavit text v informačním panelu agendy: " + err.Message;
                    Message += ", statusBar = " + (StatusBar1 == null ? "null" : StatusBar1.ToString());
                    Message += ", index = " + index.ToString();
                    Message += ", newText = " + (newText == null ? "null" : "'" + newText + "'");
                    CYVETOErrors.UserErrors(new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException(Message) { HlavniChyba = err });

                }
                catch (Exception err2)
                {
                    CYVETOErrors.UserErrors(err2);
                }
			}
		}

		/// <summary>
		/// gs-expression archivation, not created 
		/// </summary>
		public string Text
		{
			// Reads and writes only the private text field; the base control's own text is not
			// touched.
			get{return text;}
			set{text=value;}
		}

		/// <summary>
		/// Returns focused column name.
		/// </summary>
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string FocusedColumnName
		{
			get
			{
				// Returns null when no column is focused, or when the view has already been
				// released by teardown.
				if ((gridView != null) && (gridView.FocusedColumn != null))
					return gridView.FocusedColumn.FieldName;
				return null;
			}
			set
			{
				// Unknown or null names are ignored, and the focused column stays as it was.
				if (value != null)	
					if (gridView != null)
						if (gridView.Columns[value] != null)
							gridView.FocusedColumn = gridView.Columns[value];
			}
		}
    
		/// <summary>
		/// Value of the focused cell as the view reports it, or null once the view has been
		/// released.
		/// </summary>
		public object FocusedValue
		{
			get
			{
               if (gridView != null)
                    return gridView.FocusedValue;
				return null;
			}
		} 

		/// <summary>
		/// Shrinks this control and the given parent to the summed width of the visible columns
		/// plus a horizontal scroll bar's default width. This happens only when the sum is over 20
		/// and below Width + 20. Example: visible widths 100 and 150 sum to 250; with Width 400,
		/// 250 &lt; 420, so both widths become 250 plus the scroll bar width. Hidden columns
		/// (VisibleIndex -1) are not counted, and content wider than that leaves the sizes alone.
		/// </summary>
		public void ZmensiVelikostNaVnitrniSirku(Control parent)
		{
			//musi se zjistit celkova sirka sloupecku, protoze jinak se nevejdou vsechny na stranku
			int TotalWidthOfColumns = 0;
			if (gridView != null)
			{
				foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridView.Columns)
					if (gc.VisibleIndex > -1)
						TotalWidthOfColumns += gc.Width;
			} 

			if (TotalWidthOfColumns > 20 && TotalWidthOfColumns < this.Width + 20)
			{
				//under this if, the grid has minor width. 20 is default and to check,  width of scroll bar
				int ScrollBarWidth = new System.Windows.Forms.HScrollBar().Width;
				this.Width = TotalWidthOfColumns + ScrollBarWidth;
				parent.Width = TotalWidthOfColumns + ScrollBarWidth;
			}
		}

        /// <summary>
        /// Works like ZmensiVelikostNaVnitrniSirku but resizes in both directions. It acts whenever
        /// the visible column total is over 20 and differs from Width + 20. It uses a vertical
        /// scroll bar's default width and gives the parent 20 pixels more than this control.
        /// Example: a total of 500 with Width 300 sets this control to 500 plus the scroll bar
        /// width, and the parent to that plus 20.
        /// </summary>
        public void ZmenVelikostNaVnitrniSirku(Control parent)
        {
            //musi se zjistit celkova sirka sloupecku, protoze jinak se nevejdou vsechny na stranku
            int TotalWidthOfColumns = 0;
            if (gridView != null)
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridView.Columns)
                    if (gc.VisibleIndex > -1)
                        TotalWidthOfColumns += gc.Width;
            }

            if (TotalWidthOfColumns > 20 && TotalWidthOfColumns != this.Width + 20)
            {
                //under this if, the grid has minor width. 20 is default and to check,  width of scroll bar
                int ScrollBarWidth = new System.Windows.Forms.VScrollBar().Width;
                this.Width = TotalWidthOfColumns + ScrollBarWidth;
                parent.Width = TotalWidthOfColumns + ScrollBarWidth+20;
            }
        }

        #region Dispose, Odstran Si Objekty

        /// <summary>
        /// Releases events, handlers, editors, the grid and the source table once. The flag is set
        /// first, so any second call, including the one from Dispose, does nothing. Each stage has
        /// its own try, so a failure in one is reported to developers and the later stages still
        /// run.
        /// </summary>
        public virtual void OdstranSiObjekty()
        {
            if (!odstranSiObjektyVolano)
            {
                odstranSiObjektyVolano = true;

                Delegate d;
                Exception ex;
                try
                {
                    // GetInvocationList returns a snapshot array, so removing each delegate inside
                    // the loop does not disturb the iteration. Afterwards the event has no
                    // subscribers; the same pattern repeats for each event below.
                    if (RowChange != null)
                        foreach (Delegate dleg in RowChange.GetInvocationList())
                        {
                            d = dleg;
                            RowChange -= (EventHandlerUID)d;
                        }

                    if (SelectionChange != null)
                        foreach (Delegate dleg in SelectionChange.GetInvocationList())
                        {
                            d = dleg;
                            SelectionChange -= (EventHandlerA)d;
                        }

                    if (DoubleClick != null)
                        foreach (Delegate dleg in DoubleClick.GetInvocationList())
                        {
                            d = dleg;
                            DoubleClick -= (EventHandler)d;
                        }



                    if (ProGsExpressionEvent != null)
                        foreach (Delegate dleg in ProGsExpressionEvent.GetInvocationList())
                        {
                            d = dleg;
                            ProGsExpressionEvent -= (MyDelegate_GS)d;
                        }

                    if (ShowCustomizationForm != null)
                        foreach (Delegate dleg in ShowCustomizationForm.GetInvocationList())
                        {
                            d = dleg;
                            ShowCustomizationForm -= (EventHandler)d;
                        }

                    if (HideCustomizationForm != null)
                        foreach (Delegate dleg in HideCustomizationForm.GetInvocationList())
                        {
                            d = dleg;
                            HideCustomizationForm -= (EventHandler)d;
                        }


                    if (BylVyvolanRefreshDat != null)
                        foreach (Delegate dleg in BylVyvolanRefreshDat.GetInvocationList())
                        {
                            d = dleg;
                            BylVyvolanRefreshDat -= (EventHandler)d;
                        }


                    // The timer is stopped and unhooked before the grid is dropped, so no later
                    // tick reaches vyridPozadavekNaRowChange.
                    StopniTimerOdeberEvent();
                    // Unhooks menu_Popup from the menu assigned at this moment; the ContextMenu
                    // setter hooked it when that menu was set.
                    if (this.ContextMenu != null)
                        this.ContextMenu.Popup -= new EventHandler(menu_Popup);

                    gridView.EndSorting -= new EventHandler(sortChanged);
                    gridView.FocusedRowChanged -= new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(focuseRowChanged);
                    gridView.HideCustomizationForm -= new EventHandler(gridView_HideCustomizationForm);

                    // clickDelegates holds the exact handler instances that OnKeyDown added, which
                    // is what allows them to be removed from the view's KeyDown here.
                    foreach (KeyEventHandler keh in clickDelegates)
                        gridView.KeyDown -= keh;

                    gridView.MouseDown -= new System.Windows.Forms.MouseEventHandler(gridView_MouseDown);
                    gridView.MouseUp -= new System.Windows.Forms.MouseEventHandler(gridView_MouseDown);
                    gridView.RowCellDefaultAlignment -= new DevExpress.XtraGrid.Views.Base.RowCellAlignmentEventHandler(gridView_RowCellDefaultAlignment);
                    gridView.SelectionChanged -= new DevExpress.Data.SelectionChangedEventHandler(RefreshPoSelectionChanged);
                    gridView.ShowCustomizationForm -= new EventHandler(gridView_ShowCustomizationForm);
                    this.grid.Click -= new EventHandler(this.grid_Click);
                    this.grid.DoubleClick -= new EventHandler(grid_DoubleClick);

                    // The inner grid runs its own teardown before its editors and views are
                    // disposed below.
                    grid.OdstranSiObjekty();
                }
                catch (Exception eeee)
                {
                    ex = eeee;
                    CYVETOErrors.UserErrorsDeveloperOnly(ex);
                }


                // The editor repository items are disposed and their fields cleared before the
                // view and grid that use them are detached and disposed.
                try
                {
                    persistentRepository1.Dispose();
                    persistentRepository1 = null;
                    repositoryItemTextEdit1.Dispose();
                    repositoryItemTextEdit1 = null;
                    repositoryItemCheckEdit1.Dispose();
                    repositoryItemCheckEdit1 = null;
                }
                catch (Exception eeee)
                {
                    ex = eeee;
                    CYVETOErrors.UserErrorsDeveloperOnly(ex);
                }

                try
                {
                    // The data source and main view are detached first, so the view's Dispose
                    // below does not run while a source is bound.
                    grid.DataSource = null;
                    grid.MainView = null;
                }
                catch (Exception eeee)
                {
                    ex = eeee;
                    CYVETOErrors.UserErrorsDeveloperOnly(ex);
                }
                try
                {
                    gridView.Dispose();
                    gridView = null;
                }
                catch (Exception eeee)
                {
                    ex = eeee;
                    CYVETOErrors.UserErrorsDeveloperOnly(ex);
                }
                try
                {
                    grid.Dispose();
                    grid = null;
                }
                catch (Exception eeee)
                {
                    ex = eeee;
                    CYVETOErrors.UserErrorsDeveloperOnly(ex);
                }
                try
                {
                    // Clears currentDataRow and disposes the bound table, so CurrentDataRow
                    // returns null after teardown. Any failure while setting Table to null is
                    // ignored on its own.
                    currentDataRow = null;
                    if (sourceView != null)
                    {
                        sourceView.Table.Dispose();
                        try
                        {
                            sourceView.Table = null;
                        }
                        catch
                        { }
                        sourceView = null;
                    }
                }
                catch (Exception eeee)
                {
                    ex = eeee;
                    CYVETOErrors.UserErrorsDeveloperOnly(ex);
                }
            }
        }

        /// <summary>
        /// Set once at the start of OdstranSiObjekty and never reset. Handlers read it to skip
        /// their work after teardown.
        /// </summary>
        bool odstranSiObjektyVolano = false;

        public bool OdstranSiObjektyVolano
        {
            get
            {
                return odstranSiObjektyVolano;
            }
        }

        /// <summary>
        /// A second call finds the field null and does nothing. After this call no countdown ticks
        /// run, so a request armed by vyvolejRowChange is delivered only if menu_Popup fires it
        /// directly.
        /// </summary>
        public void StopniTimerOdeberEvent()
        {
            if (timerProVyvolaniRowChange != null)
            {
                timerProVyvolaniRowChange.Stop();
                timerProVyvolaniRowChange.Tick -= new EventHandler(vyridPozadavekNaRowChange);
                timerProVyvolaniRowChange = null;
            }
        }



        /// <summary>
        /// Text of the second status panel, which is spring-sized and fills the width left over
        /// after the position panel.
        /// </summary>
        public string SqlPanelText
        {
            get
            {
                return this.SqlCriteria.Text;
            }
            set
            {
                this.SqlCriteria.Text = value;
            }
        }



        /// <summary>
		/// Clean Up
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
            // Teardown runs first, so by the time of the grid check the field is normally null and
            // the block is skipped. It acts only when an earlier stage left grid set.
            OdstranSiObjekty();
            try
            {
                if (grid != null)
                {
                    grid.Hide();
                    grid.Dispose();
                }
            }
            catch (Exception vyjimka)
            {
                CYVETOErrors.UserErrorsDeveloperOnly(vyjimka);
            }


			// Removes the entry the constructor wrote under guid. This runs on every Dispose call,
			// whatever the value of disposing.
			CYVETO.CYVETOFramework.KontrolaPameti.OdmazniObjektZTabulky(guid);
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

        #region Format properties

        /// <summary>
        /// Delegates to the inner grid and passes this control's view, so the format is applied to
        /// its column.
        /// </summary>
        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        {
            this.grid.SetColumnNumericFormat(nazevSloupce, pocetDesetin, this.gridView);
        }

        /// <summary>
        /// Applies the same number of decimals to each named column in turn.
        /// </summary>
        public void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin)
        {
            foreach (string nazev in nazvySloupcu)
                grid.SetColumnNumericFormat(nazev, pocetDesetin, this.gridView);
        }

        #endregion

        /// <summary>
        /// Returns a new table with the source schema, holding copies of the rows the view
        /// currently shows after filtering, in the view's row order. DataRowCount excludes group
        /// rows, so grouping adds no entries. ImportRow copies the values, so edits to the result
        /// do not reach the grid.
        /// </summary>
        public DataTable GetFilteredRows()
        {
            DataTable dt2 = this.source.Clone();
            int radku = this.gridView.DataRowCount;

            for (int i = 0; i < radku; i++)
                dt2.ImportRow(this.gridView.GetDataRow(i));

            return dt2;
        }

        #region vCore

        /// <summary>
        /// Zazna selection change v gridu a zavola aktualizace status baru
        /// </summary>
        /// <param name="sender">odesílatel</param>
        /// <param name="e">ocekavane argumenty</param>
        private void RefreshPoSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Skipped while any BeginUpdate is open or LockChanges is true. Batch callers release
            // LockChanges afterwards, and that setter calls this method once with null arguments.
            // Direct calls pass null, so LastSelectionChangedAction keeps the last real action.
            if (!odstranSiObjektyVolano && pocetBeginUpdate == 0)
                if (!LockChanges)
                {
                    if (e != null)
                        LastSelectionChangedAction = e.Action;
                    // Then the position text, a repaint and the focused-cell colours follow the
                    // new selection.
                    if (SelectionChange != null)
                        SelectionChange(gridView.SelectedRowsCount);
                    updateStatusBar();
                    this.grid.Invalidate();
                    nastavFocusedCellStyle();
                }
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.StyleOptions vsechnyVolby = DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor
                | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect
                | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor
                | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage
                | DevExpress.Utils.StyleOptions.UseVertAlignment | DevExpress.Utils.StyleOptions.UseWordWrap;
            DevExpress.Utils.StyleOptions volbyVyberu = DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor
                | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont
                | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseImage;
            DevExpress.Utils.StyleOptions volbyBarev = DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor
                | DevExpress.Utils.StyleOptions.UseForeColor;

            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grid = new CYVETO.WinControls.Basic.AvGrid(this.gridView);
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.StatusBar1 = new CYVETO.WinControls.Basic.AvStatusBar();
            this.PozicePocet = new System.Windows.Forms.StatusBarPanel();
            this.SqlCriteria = new System.Windows.Forms.StatusBarPanel();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PozicePocet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SqlCriteria)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.ExternalRepository = this.persistentRepository1;
            this.grid.ForeColor = System.Drawing.Color.Blue;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MainView = this.gridView;
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(336, 276);
            this.grid.Styles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.FromArgb(255, 255, 255), System.Drawing.Color.FromArgb(0, 0, 128)));
            this.grid.Styles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(192, 192, 192), System.Drawing.Color.FromArgb(0, 0, 0)));
            this.grid.Styles.AddReplace("GroupButton", new DevExpress.Utils.ViewStyle("GroupButton", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(192, 192, 192), System.Drawing.Color.FromArgb(0, 0, 0)));
            this.grid.Styles.AddReplace("EvenRow", new DevExpress.Utils.ViewStyle("EvenRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(223, 223, 223), System.Drawing.Color.FromArgb(0, 0, 0)));
            this.grid.Styles.AddReplace("HideSelectionRow", new DevExpress.Utils.ViewStyle("HideSelectionRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(128, 128, 128), System.Drawing.Color.FromArgb(212, 208, 200)));
            this.grid.Styles.AddReplace("PressedColumn", new DevExpress.Utils.ViewStyle("PressedColumn", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold), "HeaderPanel", volbyBarev, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(0, 0, 128), System.Drawing.Color.FromArgb(255, 255, 255)));
            this.grid.Styles.AddReplace("GroupPanel", new DevExpress.Utils.ViewStyle("GroupPanel", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(58, 110, 165), System.Drawing.Color.FromArgb(255, 255, 255)));
            this.grid.Styles.AddReplace("Empty", new DevExpress.Utils.ViewStyle("Empty", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(243, 243, 243), System.Drawing.Color.FromArgb(255, 255, 255)));
            this.grid.Styles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(192, 192, 192), System.Drawing.Color.FromArgb(0, 0, 0)));
            this.grid.Styles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(128, 128, 128), System.Drawing.Color.FromArgb(192, 192, 192)));
            this.grid.Styles.AddReplace("HorzLine", new DevExpress.Utils.ViewStyle("HorzLine", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(192, 192, 192), System.Drawing.Color.FromArgb(128, 128, 128)));
            this.grid.Styles.AddReplace("FocusedRow", new DevExpress.Utils.ViewStyle("FocusedRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", volbyVyberu, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(0, 0, 128), System.Drawing.Color.FromArgb(255, 255, 255)));
            this.grid.Styles.AddReplace("VertLine", new DevExpress.Utils.ViewStyle("VertLine", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(192, 192, 192), System.Drawing.Color.FromArgb(128, 128, 128)));
            this.grid.Styles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(202, 202, 202), System.Drawing.Color.FromArgb(0, 0, 0)));
            this.grid.Styles.AddReplace("FocusedCell", new DevExpress.Utils.ViewStyle("FocusedCell", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", volbyVyberu, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(10, 10, 138), System.Drawing.Color.FromArgb(255, 255, 255)));
            this.grid.Styles.AddReplace("OddRow", new DevExpress.Utils.ViewStyle("OddRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(255, 255, 255), System.Drawing.Color.FromArgb(0, 0, 0)));
            this.grid.Styles.AddReplace("SelectedRow", new DevExpress.Utils.ViewStyle("SelectedRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", volbyVyberu, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(10, 10, 138), System.Drawing.Color.FromArgb(255, 255, 255)));
            this.grid.Styles.AddReplace("FocusedGroup", new DevExpress.Utils.ViewStyle("FocusedGroup", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "FocusedRow", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(0, 0, 128), System.Drawing.Color.FromArgb(255, 255, 255)));
            this.grid.Styles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(255, 255, 255), System.Drawing.Color.FromArgb(0, 0, 0)));
            this.grid.Styles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(128, 128, 128), System.Drawing.Color.FromArgb(255, 255, 255)));
            this.grid.Styles.AddReplace("DetailTip", new DevExpress.Utils.ViewStyle("DetailTip", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(255, 255, 225), System.Drawing.Color.FromArgb(0, 0, 0)));
            this.grid.TabIndex = 0;
            this.grid.Click += new System.EventHandler(this.grid_Click);
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            // 
            // gridView
            // 
            this.gridView.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)(393574));
            this.gridView.OptionsDetail.AllowZoomDetail = true;
            this.gridView.OptionsCustomization.AllowFilter = true;
            this.gridView.OptionsCustomization.AllowGroup = true;
            this.gridView.OptionsCustomization.AllowSort = true;
            this.gridView.OptionsDetail.EnableMasterViewMode = true;
            this.gridView.OptionsBehavior.SmartVertScrollBar = true;
            this.gridView.OptionsNavigation.AutoMoveRowFocus = true;
            this.gridView.OptionsView.ShowFilterPanel = true;
            this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.gridView.DefaultEdit = this.repositoryItemTextEdit1;
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView.GroupPanelText = "K seskupení podle sloupce přetáhni myší hlavičku sloupce sem";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.VertScrollTipFieldName = null;
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemCheckEdit1});
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.AllowFocused = false;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemTextEdit1.Style = new DevExpress.Utils.ViewStyle("ControlStyle", "BaseEdit", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", vsechnyVolby, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.WindowText);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.AllowFocused = false;
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // StatusBar1
            // 
            this.StatusBar1.Location = new System.Drawing.Point(0, 276);
            this.StatusBar1.Name = "StatusBar1";
            this.StatusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.PozicePocet,
            this.SqlCriteria});
            this.StatusBar1.ShowPanels = true;
            this.StatusBar1.Size = new System.Drawing.Size(336, 20);
            this.StatusBar1.SizingGrip = false;
            this.StatusBar1.TabIndex = 1;
            this.StatusBar1.Text = "Info:";
            // 
            // PozicePocet
            // 
            this.PozicePocet.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.PozicePocet.Text = "0/0";
            this.PozicePocet.Width = 150;
            // 
            // SqlCriteria
            // 
            this.SqlCriteria.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.SqlCriteria.MinWidth = 0;
            this.SqlCriteria.Width = 10;
            // 
            // AvROGrid
            // 
            this.Controls.Add(this.grid);
            this.Controls.Add(this.StatusBar1);
            this.Name = "AvROGrid";
            this.Size = new System.Drawing.Size(336, 296);
            this.Resize += new System.EventHandler(this.AvROGrid_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PozicePocet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SqlCriteria)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Sets zebra alignment off for columns.
        /// </summary>
        public void ZrusZebru()
        {
            // Registers the OddRow style under the EvenRow name, so both row kinds render the
            // same. nastavFocusedCellStyle still finds an EvenRow entry afterwards.
            grid.Styles.AddReplace("EvenRow", grid.Styles["OddRow"]);
        }

        /// <summary>
        /// Mirrors the view's AllowFilter setting. EndUpdate reapplies a saved filter only while
        /// this is true.
        /// </summary>
        private bool filterEnabled = true;

        private bool sortEnabled = true;

        /// <summary>
        /// Kept in step with OptionsSelection.MultiSelect by IsMultiSelect. Much of the selection
        /// logic branches on this field rather than on the view option.
        /// </summary>
        private bool isMultiSelect = false;

        /// <summary>
        /// One-shot flag. srovnejOznaceni sets it when it adopts a selected row while no row is
        /// focused, and the next CurrentRowNumber assignment clears it instead of calling
        /// focuseRowChanged.
        /// </summary>
        private bool blah = false;

        private Hashtable otevreneGrupy = new Hashtable();

		[DefaultValue(true)]
		public bool FilterEnabled
		{
			get{return filterEnabled;}
			set
			{
				filterEnabled=value;
				if (value)
					gridView.OptionsCustomization.AllowFilter=true;
				else
					gridView.OptionsCustomization.AllowFilter=false;
			}
		}

		[DefaultValue(true)]
		public bool SortEnabled
		{
			get{return sortEnabled;}
			set{sortEnabled=value;gridView.OptionsCustomization.AllowSort=value;}
		}

		/// <summary>
		/// The setter ignores a value equal to the current one, so the view option is touched only
		/// on a real change.
		/// </summary>
		[DefaultValue(false)]
		public bool IsMultiSelect
		{
			get{return isMultiSelect;}
			set
			{
				if (value != isMultiSelect)
				{
					isMultiSelect=value;
					if (value)
						this.gridView.OptionsSelection.MultiSelect=true;
					else
						this.gridView.OptionsSelection.MultiSelect=false;
				}
			}
		}

		/// <summary>
		/// Returns a array of numbers of selected rows in multiselect mode.
		/// </summary>
		/// <returns>Array of numbers of rows.</returns>
		public int[] GetSelectedRowsNumbers()
		{
			// Row handles exactly as the grid view returns them. In grouped views they can include
			// negative group-row handles, which the callers below skip.
			return this.gridView.GetSelectedRows();
		}


		/// <summary>
		/// Nastavi uzivatelove posledni aktivni radky v gridu
		/// </summary>
		private void srovnejOznaceni()
		{
                // When no current row is recorded but the view has a selection whose first handle
                // is a data row, this adopts that handle as the current row. In multi-select with
                // data, a selection and no focused row, blah is set first, so the adoption does
                // not raise focuseRowChanged.
                bool tempLock = lockChanges;
				if (this.CurrentRowNumber == -1 && this.gridView.SelectedRowsCount > 0)
				if (this.gridView.GetSelectedRows()[0] > -1)
				{
					this.blah = this.isMultiSelect && this.gridView.DataRowCount > 0 && this.gridView.SelectedRowsCount > 0 && this.gridView.FocusedRowHandle < 0;
					this.CurrentRowNumber = this.gridView.GetSelectedRows()[0];
				}

		}
		
		/// <summary>
		/// Get all selected rows.
		/// </summary>
		/// <returns>All selected rows(DataRow)</returns>
		public DataRow[] GetSelectedRowsSpojeneSGridem()
		{
			// Returns the live DataRow objects of the selection, last-selected first, or null when
			// there is no current row or no selection. Example: selection handles [2, 5, 7] give
			// rows 7, 5, 2. The array is sized by SelectedRowsCount, so negative handles skipped
			// in the loop leave null entries at the end; GetSelectedIDs and GetSelectedColumns
			// drop them.
			DataRow[] result=null;
            this.srovnejOznaceni();
			
			if (this.CurrentRowNumber > -1 && this.gridView.SelectedRowsCount > 0)
			{
				result = new DataRow[this.gridView.SelectedRowsCount];
				int [] pole_radku = this.gridView.GetSelectedRows();
				if (pole_radku == null)
					pole_radku = new int[]{CurrentRowNumber};

				int ix = pole_radku.GetLength(0)-1;
				int indexVysledku=0;
				for (int i=ix; i >= 0; i--)
					if (pole_radku[i] > -1)
					{
						result[indexVysledku]=this.gridView.GetDataRow(pole_radku[i]);
						indexVysledku++;
					}
			}
			return result;
		}


		/// <summary>
		/// Returns number of selected rows.
		/// </summary>
		/// <returns>Count of selected rows.</returns>
		public int GetSelectedRowsCount()
		{
			return this.gridView.SelectedRowsCount;
		}

		/// <summary>
		/// Returns a datatable in agend own format with all selected rows from grid
		/// </summary>
		/// <returns>DataTable from grid with selected rows</returns>
		public DataTable GetSelectedRows()
		{
			// Unlike GetSelectedRowsSpojeneSGridem, this copies the rows in selection order into a
			// clone of the source schema. It checks only the selection count, not the current row,
			// and returns null when nothing is selected.
			DataTable result=null;
            this.srovnejOznaceni();
			
			if (this.gridView.SelectedRowsCount>0)
			{
				result = this.source.Clone();
				int [] pole_radku = this.gridView.GetSelectedRows();
				if (pole_radku == null)
					pole_radku = new int[]{CurrentRowNumber};					

				int ix = pole_radku.GetLength(0);
				for (int i=0; i < ix; i++)
					if (pole_radku[i] > -1)
						result.ImportRow(this.gridView.GetDataRow(pole_radku[i]));
			}
			return result;
		}

		/// <summary>
		/// Returns selected rows IDs.
		/// </summary>
		/// <returns>Array of selected IDs</returns>
		public string[] GetSelectedIDs()
		{
			// Reads the column named "id" whatever IDIdentifier is set to. Example: rows for
			// handles 7 and 5 plus one null entry give ["7", "5"] after the resize.
			DataRow[] dra = this.GetSelectedRowsSpojeneSGridem();
			if (dra == null || dra.Length == 0)
				return null;
			else
			{
				string[] result = new string[dra.Length];
				int i = 0;
				foreach(DataRow dr in dra)
				{
					if (dr == null)
						continue;
					result[i] = dr["id"].ToString();
					i = i+1;
				}
				// Trims the slots left empty by skipped null rows, so the length equals the number
				// of rows actually read.
				Array.Resize(ref result, i);
				return result;
			}
		}

		/// <summary>
		/// Returns selected rows columns.
		/// </summary>
		/// <param name="column">columns name</param>
		/// <returns>Array of selected column</returns>
		public string[] GetSelectedColumns(string column)
		{
			// Same walk as GetSelectedIDs, but for any column name; ToString turns DBNull into an
			// empty string.
			DataRow[] dra = this.GetSelectedRowsSpojeneSGridem();
			if (dra == null || dra.Length == 0)			
				return null;
			else
			{
				string[] result = new string[dra.Length];
				int i = 0;
				foreach(DataRow dr in dra)
				{
					if (dr == null)
						continue;
					result[i] = dr[column].ToString(); 
					i = i+1;
				}
				Array.Resize(ref result, i);
				return result;
			}
		}
		#endregion


		/// <summary>
		/// Position of row in format "rowNumber/countOfItems
		/// </summary>
		private void updateStatusBar()
		{
			// Writes a one-based position and the filtered data-row count. Example:
			// CurrentRowNumber 4 with 10 rows gives "5/ 10", and no current row (-1) gives "0/
			// 10". In multi-select the selected count is appended; if reading it fails, the count
			// shown is 0.
			this.PozicePocet.Text= CurrentRowNumber+1+ "/ " + this.gridView.DataRowCount;
			int count=0;
			try
			{
				count=this.GetSelectedRowsCount();
			}
			catch{}
			if(this.IsMultiSelect)
                this.PozicePocet.Text += ", označených " + count;
		}




        /// <summary>
        /// Default value PamatovatVyberPoSort
        /// </summary>
        private bool pamatovatVyberPoSort = false;




        /// <summary>
        /// PamatovatVyberPoSort set and get methods.
        /// </summary>
        public bool PamatovatVyberPoSort
        {
            get { return pamatovatVyberPoSort; }
            set { pamatovatVyberPoSort = value; }
        }




		/// <summary>
		/// EventHandler for sort change.
		/// Calls when there's a change in datagrid sorting.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sortChanged(object sender, System.EventArgs e)
		{
            // Runs after the view finishes sorting and either reapplies the selection or
            // re-reports the focused record. Keeping the selection needs both PamatovatVyberPoSort
            // on this control and the user setting read from configuration equal to "true". The
            // setting is read on every sort, and a missing value counts as "false".
            bool ulozVyberPoSort = false;
            if (pamatovatVyberPoSort)
            {
                ulozVyberPoSort = AvClientUserConfigSingl.GetProperty("AvSestavySettings\\ParametryEM\\PamatovatVyberPoSort", "false") == "true";
            }

            if (ulozVyberPoSort)
            {
                if (isMultiSelect)
                {
                    // The selected handles read after sorting are cleared and selected again one
                    // by one.
                    int[] vybraneRadkyPredSortem = this.gridView.GetSelectedRows();
                    if (vybraneRadkyPredSortem != null)
                    {
                        this.gridView.ClearSelection();
                        foreach (int cislo in vybraneRadkyPredSortem)
                            this.gridView.SelectRow(cislo);
                    }
                }
            }
            else
            {
                // Otherwise, multi-select jumps to row 0 and re-reports it. Single-select
                // re-reports only when row 0 is current, because after sorting that handle can
                // hold a different record while focus stays where it is.
                if (!odstranSiObjektyVolano)
                    if (isMultiSelect)
                    {
                        this.CurrentRowNumber = 0;
                        this.focuseRowChanged(null, null);
                    }
                    else
                    {
                        if (this.CurrentRowNumber == 0)
                            this.focuseRowChanged(null, null);
                    }
            }
		}

        /// <summary>
        /// While true, focuseRowChanged and RefreshPoSelectionChanged do nothing, so batches of
        /// selection and focus changes raise no events.
        /// </summary>
        private bool lockChanges = false;
	
		/// <summary>
		/// Temporary lock (zamek) by i can't trigger some things.
		/// </summary>
		public bool LockChanges
		{
            get
            {
                return lockChanges;
            }
            set
            {
                // Setting false always replays one focus notification and one selection
                // notification, even if the value was already false. A caller that restores a
                // saved false therefore causes a single catch-up RowChange request and one
                // SelectionChange.
                lockChanges = value;
                if (!lockChanges)
                {
                    focuseRowChanged(null, null);
                    RefreshPoSelectionChanged(null, null);
                }
            }
		}


        /// <summary>
        /// Zprasuje pri zmene focused row v gridu a sesype event.
        /// </summary>
        /// <param name="o">odesílatel</param>
        /// <param name="e">ocekavane argumenty</param>
        private void focuseRowChanged(object o, FocusedRowChangedEventArgs e)
        {
            // Records the focused data row as the current row and record, and arms the delayed
            // RowChange with its identifier. Example: in single-select, focused handle 3 whose
            // "id" value is 42 gives currentRowNumber 3, UID "42" and a countdown of 5. With no
            // data or a negative handle, currentDataRow and UID stay null but currentRowNumber
            // keeps its old value, and RowChange is still armed, with nulls.
            if (!odstranSiObjektyVolano)
                if (!LockChanges)
                {
                    string UID = null;
                    DataTable dtable = this.source;

                    currentDataRow = null;
                    if (this.gridView.FocusedRowHandle >= 0 && gridView.DataRowCount > 0)
                    {
                        // In multi-select with nothing selected and row 0 focused,
                        // currentRowNumber becomes -1; a focused handle above 0 still counts as
                        // current.
                        if (!IsMultiSelect || this.gridView.SelectedRowsCount > 0
                    || IsMultiSelect && this.gridView.FocusedRowHandle > 0)
                        {
                            this.currentRowNumber = this.gridView.FocusedRowHandle;
                            DataRow dr;
                            dr = this.gridView.GetDataRow(CurrentRowNumber);
                            try
                            {
                                // A missing identifier column leaves UID null. The exception is
                                // swallowed, so the row itself is still reported.
                                string idi = (this.IDIdentifier == null) ? "id" : this.IDIdentifier;
                                UID = dr[idi].ToString();
                            }
                            catch (Exception)
                            { }
                            this.currentDataRow = dr;
                        }
                        else this.currentRowNumber = -1;
                    }
                    vyvolejRowChange(UID, this.currentDataRow);

                    updateStatusBar();
                    // In single-select the selection refresh also runs from here; in multi-select
                    // it is left to the view's SelectionChanged handler.
                    if (!this.isMultiSelect)
                        this.RefreshPoSelectionChanged(null, null);
                }
        }

        /// <summary>
        /// Nastavi focused style podle toho zda je radek oznacen
        /// </summary>
        private void nastavFocusedCellStyle()
        {
            // Colours the focused cell like a selected cell when the current row is in the
            // selection, and otherwise like its row's zebra band. Example: row 4 gives 4/2 = 2,
            // which equals its rounding, so white OddRow colours apply; row 3 gives 1.5 against 2,
            // so grey EvenRow colours (223) apply. If the matching band style is absent,
            // FocusedCell is removed. Errors are reported with session details.
            try
            {
                int[] radky = gridView.GetSelectedRows();
                bool oznacneJeToAktualni = false;
                if (radky != null)
                {
                    foreach (int cislo in radky)
                    {
                        if (cislo == currentRowNumber)
                        {
                            oznacneJeToAktualni = true;
                            break;
                        }
                    }
                }

                ViewStyle vs = null;
                if (grid.Styles.Contains("FocusedCell"))
                    vs = grid.Styles["FocusedCell"];

                if (oznacneJeToAktualni)
                {
                    if (vs == null)
                    {
                        grid.Styles.AddReplace("FocusedCell", new ViewStyle("FocusedCell", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseDrawFocusRect | StyleOptions.UseFont | StyleOptions.UseForeColor | StyleOptions.UseImage, true, false, false, HorzAlignment.Default, VertAlignment.Center, null, System.Drawing.Color.FromArgb(10, 10, 138), System.Drawing.Color.FromArgb(255, 255, 255)));
                    }
                    else
                    {
                        vs.BackColor = System.Drawing.Color.FromArgb(10, 10, 138);
                        vs.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    }
                }
                else
                {
                    double modulo = currentRowNumber;
                    Boolean jeNeparny = false;
                    if (modulo / 2 == Math.Round(modulo / 2))
                        jeNeparny = true;
                    if (jeNeparny)
                    {
                        if (grid.Styles.Contains("OddRow"))
                        {
                            if (vs != null)
                            {
                                vs.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                vs.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                            }
                        }
                        else
                            grid.Styles.Remove("FocusedCell");
                    }
                    else
                    {
                        if (grid.Styles.Contains("EvenRow"))
                        {
                            if (vs != null)
                            {
                                vs.BackColor = System.Drawing.Color.FromArgb(223, 223, 223);
                                vs.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                            }
                        }
                        else
                            grid.Styles.Remove("FocusedCell");
                    }
                }
            }
            catch (Exception Err)
            {
                CYVETOErrors.UserErrors(Err, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }


        /// <summary>
        /// Each assignment hooks menu_Popup to the new menu, so opening the menu can deliver a
        /// pending RowChange first.
        /// </summary>
        public override System.Windows.Forms.ContextMenu ContextMenu
        {
            get
            {
                return base.ContextMenu;
            }
            set
            {
                base.ContextMenu = value;
                if (value != null)
                    value.Popup += new EventHandler(menu_Popup);
            }
        }

		private void menu_Popup(object sender, EventArgs e)

        {
            // Delivers a pending RowChange at once when the menu opens, so menu commands see the
            // focused row. Trace: a countdown of 3 is set to 0; vyridPozadavekNaRowChange skips
            // its decrement, sees 0, resets the countdown to -1 and raises RowChange with lastUID
            // and lastDataRow.
            if (!odstranSiObjektyVolano)
                if (odpocetRowChange > 0)
                {
                    odpocetRowChange = 0;
                    vyridPozadavekNaRowChange(null, null);
                }
		}

        public bool ShowFilterPanel
        {
            get { return gridView.OptionsView.ShowFilterPanel; }
            set { gridView.OptionsView.ShowFilterPanel = value; }
        }

        /// <summary>
        /// Drops a pending RowChange. The timer keeps ticking but finds -1 and does nothing.
        /// </summary>
        internal void zrusPozadavekNaRowChange()
        {
            odpocetRowChange = -1;
        }

        private int odpocetRowChange = -1;

        private void vyridPozadavekNaRowChange(object sender, System.EventArgs e)
        {
            if (!odstranSiObjektyVolano)
            {
                // odpocetRowChange is -1 when nothing is pending, a positive number while counting down,
                // and 0 on the tick that fires. It is reset to -1 before the handler runs, so an
                // exception in RowChange cannot make it fire again.
                if (odpocetRowChange > 0)
                    odpocetRowChange = odpocetRowChange - 1;
                if (odpocetRowChange == 0)
                {
                    odpocetRowChange = -1;
                    try
                    {
                        if (RowChange != null)
                            RowChange(lastUID, lastDataRow);
                    }
                    catch (Exception err)
                    {
                        CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(err, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, null);
                    }
                }
            }
        }

        /// <summary>
        /// Re-arms the countdown with the identifier and row of the last request, so the same row
        /// is reported again after the delay.
        /// </summary>
        internal void vyvolejRowChange()
        {

            vyvolejRowChange(lastUID, lastDataRow);
        }

        private void vyvolejRowChange(string UID, DataRow dr)
        {

            if (!odstranSiObjektyVolano)
            {

                lastUID = UID;
                lastDataRow = dr;
                // Arms a countdown instead of raising RowChange at once: the 100 ms
                // timer decrements odpocetRowChange each tick and fires RowChange when it
                // reaches 0, so the event comes about 500 ms after the last focus change. Rapid
                // focus moves keep resetting it to 5, so only the final row is reported.
                odpocetRowChange = 5;
            }
        }

        /// <summary>
        /// Overwritten on every vyvolejRowChange call, so when a countdown is reset the event
        /// carries the newest row.
        /// </summary>
        private string lastUID = null;

        private DataRow lastDataRow = null;

        /// <summary>
        /// Column that holds the row identifier for focuseRowChanged, refreshRow, GetOznacenaID and
        /// SetCurrentDataRow. It starts as "id" and the setter ignores null, so it never becomes
        /// null.
        /// </summary>
        private string idIdentifier = "id";

        [DefaultValue("id")]
        public string IDIdentifier
        {
            get { return idIdentifier; }
            set { if (value != null) idIdentifier = value; }
        }

        /// <summary>
        /// Signature of RowChange: the identifier string (null when unknown) and the current
        /// DataRow (null when no data row is current).
        /// </summary>
        public delegate void EventHandlerUID(string UID, DataRow dr);

        /// <summary>
        /// Signature of SelectionChange; it receives the view's selected row count.
        /// </summary>
        public delegate void EventHandlerA(int iPocet);

        /// <summary>
        /// CurrentRowNumber = 0 first focuses row 0 and raises focuseRowChanged, and in
        /// multi-select it reduces the selection to that row. SelectAll then extends the selection
        /// to every row.
        /// </summary>
        public void SelectAll()
        {
            this.CurrentRowNumber = 0;
            this.gridView.SelectAll();
        }

        /// <summary>
        /// LockChanges suppresses the events raised by clearing. If the old value was false,
        /// restoring it replays one focus notification and one selection notification.
        /// currentRowNumber is set to -1 directly, bypassing the property's focus logic.
        /// </summary>
        public void ClearSelection()
        {
            bool old = LockChanges;
            this.LockChanges = true;
            this.gridView.ClearSelection();
            this.currentRowNumber = -1;
            this.LockChanges = old;
        }


        /// <summary>
        /// Case-insensitive prefix search over the data rows in view order, returning
        /// ReturnedFields of the first match, or null. The cell is cut to the shorter length, but
        /// sWhere is compared whole: sWhere "ab" matches "ABC", while a cell "a" is compared as "a"
        /// against "ab" and fails. An empty sWhere matches the first row. The current row is not
        /// changed.
        /// </summary>
        public string FindRecord(string sSearchField, string ReturnedFields, string sWhere)
        {
            DataRow dr;
            int delkaPorovnani = 0;
            for (int r = 0; r < this.gridView.DataRowCount; r++)
            {
                dr = this.gridView.GetDataRow(r);
                delkaPorovnani = dr[sSearchField].ToString().Length < sWhere.Length ? dr[sSearchField].ToString().Length : sWhere.Length;
                if (dr[sSearchField].ToString().Substring(0, delkaPorovnani).ToLower() == sWhere.ToLower())
                {
                    return dr[ReturnedFields].ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Walks rows in display order through GetVisibleRowHandle, skips group rows, and focuses
        /// the first row whose sColumn value starts with sValue, ignoring case. It returns that
        /// row's handle, or -1 when nothing matches or the column is unknown. The match is applied
        /// by assigning CurrentRowNumber, which raises focuseRowChanged. Only the no-match path
        /// records the selection for EndUpdate.
        /// </summary>
        public int SelectRows(string sColumn, string sValue)
        {
            if (gridView.Columns[sColumn] != null)
            {
                //Separational rows will be avoided.
                int vracenaHodnota, j;
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    j = gridView.GetVisibleRowHandle(i);
                    if (!this.gridView.IsGroupRow(j))
                    {
                        vracenaHodnota = NalezeniRadku(j, sColumn, sValue);
                        if (vracenaHodnota > -1) return vracenaHodnota;
                    }
                }
            }

            if (odebranZdrojVBeginUpd)
                oznaceneRadkyProBegUpd = GetSelectedRowsNumbers();
            return -1;
        }

        /// <summary>
        /// Inner funcion for searching.
        /// </summary>
        /// <param name="rowHandlerRadku">handler of row to search</param>
        /// <param name="sColumn">column in which search</param>
        /// <param name="sValue">what search</param>
        /// <returns>Index of Row</returns>
        private int NalezeniRadku(int rowHandlerRadku, string sColumn, string sValue)
        {


            // Compares the whole sValue with the same-length start of the cell. "ab" matches
            // "abc"; for a cell "a", "ab" is compared with "a" and fails; an empty sValue matches
            // any row. A null DataRow returns -1.
            int iVraceny = -1;
            DataRow dr;
            int dd = 0;
            dr = gridView.GetDataRow(rowHandlerRadku);
            if (dr != null)
            {
                dd = sValue.Length <= dr[sColumn].ToString().Length ? sValue.Length : dr[sColumn].ToString().Length;
                if (sValue.ToLower() == dr[sColumn].ToString().Substring(0, dd).ToLower())
                {
                    CurrentRowNumber = rowHandlerRadku;
                    iVraceny = rowHandlerRadku;
                }
            }

            return iVraceny;
        }

        /// <summary>
        /// Matches each data row's sColumn text against sValues exactly, case-sensitively. With the
        /// view's MultiSelect on, every matching row is added to the selection and the last match
        /// is focused. Otherwise focus moves to each match in turn, so the last one stays focused.
        /// LockChanges is held during the loop, so at most one focus and one selection notification
        /// follow at the end, and only if it was unlocked before.
        /// </summary>
        public void SelectRows(string sColumn, string[] sValues)
        {
            DataRow dr;
            int posledniOznaceny = -1;
            int i = 0;
            bool tempLocked = LockChanges;
            LockChanges = true;
            for (int r = 0; r < gridView.DataRowCount; r++)
            {
                dr = gridView.GetDataRow(r);

                // LastIndexOf only tests membership here; the index it finds is used only for the
                // -1 check.
                i = Array.LastIndexOf(sValues, dr[sColumn].ToString());

                if (!(i == -1))
                {
                    if (gridView.OptionsSelection.MultiSelect)
                    {
                        gridView.SelectRow(r);
                        posledniOznaceny = r;
                    }
                    else
                    {
                        gridView.FocusedRowHandle = r;
                    }
                }
            }

            // The matches are recorded so EndUpdate can reselect them after a detached
            // BeginUpdate.
            if (odebranZdrojVBeginUpd)
                oznaceneRadkyProBegUpd = GetSelectedRowsNumbers();
 
            if (posledniOznaceny != -1)
            {
                gridView.FocusedRowHandle = posledniOznaceny;
            }
            // Scrolls the result into view before LockChanges is restored.
            ShowSelectedRow();
            LockChanges = tempLocked;
        }


		/// <summary>
		/// Selects data rows whose numeric sColumn value falls in a range given by digit prefixes.
		/// sWhereStart is padded with nines up to iMaxLenght digits to form an upper bound.
		/// Example: start "12" with iMaxLenght 5 gives 12999, so "12345" is selected (prefix 12
		/// &gt;= 12 and 12345 &lt;= 12999). Nothing is selected when sWhereStart is shorter than
		/// iPocatek, and an empty start becomes "0". LockChanges is held throughout and restored in
		/// finally, even when a non-numeric value throws.
		/// </summary>
		public void SelectRows(string sColumn,string sWhereStart,string sWhereEnd,int iPocatek ,int iMaxLenght)
		{
			string ret="";
			bool locked = LockChanges;
			LockChanges=true;
			try
			{
            this.gridView.ClearSelection();
			if (sWhereStart.Length == 0)
			{
				sWhereStart="0";
			}
			if (sWhereStart.Length >= iPocatek)
			{
			if (sWhereStart.Length>0)
			{
				// Example: iMaxLenght 5 with a two-digit start adds three nines; a start already
				// as long as iMaxLenght adds none.
				for (int iMax = 0;iMax < iMaxLenght-sWhereStart.Length;iMax++)
				{
					ret=ret+"9";
				}
                int pocetVybranychRadku = 0;
                for (int iRow=0;iRow < this.gridView.DataRowCount;iRow++)
				{
					DataRow dr=this.gridView.GetDataRow(iRow);
                    if (dr != null)
                    {
                        if (dr[sColumn].ToString().Length >= sWhereStart.Length)//Kvuli castym refreshum pri zmene zakazky se to vyvolalo a porovnavani bylo nicotne, protoze dr[sColumn].ToString() bylo "" a v textboxu bylo "cislo"
                        {
                            if (sWhereEnd.Length == 0)
                            {
                                try
                                {
                                    // With no end value, a non-numeric cell stops the whole
                                    // operation with an exception that names the value; rows
                                    // selected up to that point stay selected.
                                    Convert.ToInt64(dr[sColumn].ToString());
                                }
                                catch
                                {
                                    throw new Exception("Při označování řádků bylo očekáváno číslo, ale hodnota neni číselná: '" + dr[sColumn].ToString() + "'");
                                }
                                if (Convert.ToInt64(dr[sColumn].ToString().Substring(0, sWhereStart.Length)) >= Convert.ToInt64(sWhereStart) && Convert.ToInt64(dr[sColumn].ToString()) <= Convert.ToInt64(sWhereStart + ret))
                                {
                                    pocetVybranychRadku++;
                                    this.gridView.SelectRow(iRow);
                                    if (pocetVybranychRadku == 1)
                                    {
                                        ShowSelectedRow();
                                    }
                                }
                            }
                            else
                            {
                                // With an end value, the cell must also be at least as long as
                                // sWhereEnd, and its prefix of that length must not exceed
                                // sWhereEnd.
                                if (dr[sColumn].ToString().Length >= sWhereEnd.Length && Convert.ToInt64(dr[sColumn].ToString().Substring(0, sWhereStart.Length)) >= Convert.ToInt64(sWhereStart) && Convert.ToInt64(dr[sColumn].ToString()) <= Convert.ToInt64(sWhereStart + ret) && Convert.ToInt64(dr[sColumn].ToString().Substring(0, sWhereEnd.Length)) <= Convert.ToInt64(sWhereEnd))
                                {
                                    pocetVybranychRadku++;
                                    this.gridView.SelectRow(iRow);
                                    if (pocetVybranychRadku == 1)
                                    {
                                        ShowSelectedRow();
                                    }
                                }
                            }
                            // Separately from the checks above, when sWhereEnd has at least
                            // iPocatek digits, a row is selected if its prefixes lie between start
                            // and end. Example: start "12", end "14", iMaxLenght 5: "13050" fails
                            // 13050 <= 12999 above, but its prefix 13 lies between 12 and 14, so
                            // it is selected here.
                            if (sWhereEnd.Length >= iPocatek && dr[sColumn].ToString().Length >= sWhereEnd.Length)
                                if (Convert.ToInt64(dr[sColumn].ToString().Substring(0, sWhereEnd.Length)) <= Convert.ToInt64(sWhereEnd) && Convert.ToInt64(dr[sColumn].ToString().Substring(0, sWhereStart.Length)) >= Convert.ToInt64(sWhereStart))
                                {
                                    this.gridView.SelectRow(iRow);
                                }
                        }
                    }
				}
			}
			}

            // Records the resulting selection for EndUpdate when the source is detached.
            if (odebranZdrojVBeginUpd)
                oznaceneRadkyProBegUpd = GetSelectedRowsNumbers();
			}
			finally
			{
			LockChanges=locked;
			}

		}

		/// <summary>
		/// Replaces the selection with the given handles; the first handle is scrolled into view
		/// and focused. A null or empty array only clears the selection. During a detached
		/// BeginUpdate the list is also copied so EndUpdate can reselect it, and EndUpdate itself
		/// calls this method to do so.
		/// </summary>
		public void SelectRows(int [] radky)
		{
            if (odebranZdrojVBeginUpd)
                oznaceneRadkyProBegUpd = null;

            this.gridView.ClearSelection();
			if (radky != null && radky.Length > 0)
			{
                if (odebranZdrojVBeginUpd)
                    oznaceneRadkyProBegUpd = new int[radky.Length];
                int index = 0;
                foreach (int rada in radky)
                {
                    if (odebranZdrojVBeginUpd)
                        oznaceneRadkyProBegUpd[index] = rada;
                    this.gridView.SelectRow(rada);
                    if (index == 0)
                    {
                        ShowSelectedRow();
                        this.gridView.FocusedRowHandle = rada;
                    }

                    index++;
                }
			}
        
		}


		/// <summary>
		/// Row handle of the current row, or -1 when there is none. It is updated by
		/// focuseRowChanged and the CurrentRowNumber setter, and read by the status bar and the
		/// selection helpers.
		/// </summary>
		private int currentRowNumber;
      
		public int CurrentRowNumber
		{
			get{	
				return currentRowNumber;}
			set
			{
               if (this.gridView != null)
               {
				try
				{
					// Clamps a new value and applies it. Example: with 10 data rows, 15 becomes 9;
					// with no rows, any value that is too large gives -1 and nothing else happens.
					// A valid value moves focus, replaces the selection with that single row in
					// multi-select, and then raises focuseRowChanged unless blah is set. Errors
					// are reported, not thrown.
					if (value >= gridView.DataRowCount)
					{
						if (gridView.DataRowCount == 0)
						{
							currentRowNumber=-1;
						}
						else
						{
							currentRowNumber=gridView.DataRowCount-1;
						}
					}
					else
					{
						currentRowNumber=value;
					}
					if (currentRowNumber!=-1)
					{

						// Moving focus runs focuseRowChanged synchronously. In multi-select with
						// nothing selected and row 0 focused, that sets currentRowNumber to -1, so
						// cr puts the requested row back before it is selected.
						int cr = currentRowNumber;
						this.gridView.FocusedRowHandle=currentRowNumber;
						if (IsMultiSelect)
						{
							currentRowNumber=cr;
							this.gridView.ClearSelection();
							this.gridView.SelectRow(currentRowNumber);
						}
						if (blah)
							blah = false;
						else
							focuseRowChanged(null,null);
					}
				}
				catch(Exception err)
				{
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(err, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
				}
               }
			}
		}


        /// <summary>
        /// Record of the current row. It is null when no data row is current and after teardown.
        /// </summary>
        private DataRow currentDataRow;

        public DataRow CurrentDataRow
        {
            get
            {
                return currentDataRow;
            }
        }


        /// <summary>
        /// Multi-select only: returns the IDIdentifier values of the copied selected rows. Returns
        /// null in single-select, when nothing is selected, or when the column is absent.
        /// </summary>
        public string[] GetOznacenaID()
        {
            string[] ret = null;
            if (this.IsMultiSelect)
            {
                DataTable ozn = this.GetSelectedRows();
                if (ozn != null)
                    if (ozn.Rows.Count > 0)
                        if (ozn.Columns.Contains(this.IDIdentifier))
                        {
                            ret = new string[ozn.Rows.Count];
                            for (int i = 0; i < ret.Length; i++)
                                ret[i] = ozn.Rows[i][this.IDIdentifier].ToString();
                        }
            }
            return ret;
        }


        /// <summary>
        /// Finds the row whose IDIdentifier text equals uid, ignoring case. It removes that row
        /// when newRow is null; otherwise it overwrites it column by column by position, so newRow
        /// must have the table's column order. When no row matches, newRow is imported as a new
        /// row. The local find stays true until a match is seen.
        /// </summary>
        private void refreshRow(string uid, DataRow newRow)
        {
            bool find = true;
            string IDIdent = (this.IDIdentifier == null) ? "id" : this.IDIdentifier;
            DataTable dt = GetDataTable();
            foreach (DataRow dr in dt.Rows)
                if (dr[IDIdent].ToString().ToLower() == uid.ToLower())
                {
                    find = false;
                    if (newRow == null)
                    {
                        dt.Rows.Remove(dr);
                        break;
                    }

                    for (int i = 0; i < dt.Columns.Count; i++)
                        dr[i] = newRow[i];
                    break;

                }
            if (find)
                dt.ImportRow(newRow);
        }


        
		/// <summary>
		/// Enable to refresh de grid new rows
		/// </summary>
		/// <param name="uid">key value. If it is null it searchs uid "id"</param>
		/// <param name="newRow">the row to update the grid</param>
		public void RefreshRow(string uid , DataRow newRow)
        {
            // A null or empty uid does nothing, apart from showing a message when JsemNaProseku is
            // true.
            if (uid == null || uid == "")
            {
                if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
                    CYVETO.WinControls.Basic.AvMessageBox.Show("Do metody AvROGrid.RefreshRow nelze poslat null.");
            }
            else
            {
                CYVETO.Sys.AvTrace.WriteToTrace("Begin refreshRow", this, vratSessionId());
                try
                {
                    // The selected identifiers, the row filter and the current row are captured
                    // before the table changes, because the update can move rows and clear the
                    // selection.
                    string[] selId = this.GetOznacenaID();

                    String Filtr = this.GetFilter();
                    int cur = this.CurrentRowNumber;
                    refreshRow(uid, newRow);
                    this.CurrentRowNumber = cur;
                    if (this.gridView.RowCount > 0)
                    {
                        this.grid.Refresh();
                        string nazevId = (this.IDIdentifier == null) ? "id" : this.IDIdentifier;

                        try
                        {
                            // RowChange is re-armed when the refreshed row is the current one. A
                            // current record that was removed from its table raises
                            // RowNotInTableException and a null one raises NullReferenceException;
                            // both cases re-arm it as well.
                            if (uid == this.CurrentDataRow[nazevId].ToString())
                            {
                                this.focuseRowChanged(null, null);
                            }
                        }
                        catch (RowNotInTableException)
                        {
                            this.focuseRowChanged(null, null);
                        }
                        catch (NullReferenceException)
                        {
                            this.focuseRowChanged(null, null);
                        }
                    }
                    // Clearing the filter and then applying the saved one again makes the view
                    // re-evaluate it against the changed row.
                    FiltrujSe(null);

                    if (Filtr != null)
                        if (Filtr.Length > 0)
                            FiltrujSe(Filtr);
                    try
                    {
                        this.CurrentRowNumber = cur;
                    }
                    catch { }
                    // The multi-select selection is rebuilt by identifier, because row handles can
                    // differ after the change. If that leaves no current row, the saved index is
                    // tried again.
                    if (this.IsMultiSelect && selId != null)
                    {
                        this.ClearSelection();
                        this.SelectRows(IDIdentifier, selId);
                        if (CurrentRowNumber == -1)
                        {
                            try
                            {
                                this.CurrentRowNumber = cur;
                            }
                            catch { }
                        }
                    }
                    refreshSumy();
                }
                finally
                { }

                CYVETO.Sys.AvTrace.WriteToTrace("End refreshRow", this, vratSessionId());
            }
        }

        /// <summary>
        /// The DataView bound to the grid. SetDataTable replaces it only with a non-null view, and
        /// EndUpdate rebinds it after a detached update.
        /// </summary>
        private DataView sourceView;

		/// <summary>
		/// Table behind sourceView, or null before the first SetDataTable and after teardown.
		/// </summary>
		private DataTable source
		{
            get
            {
                if (sourceView != null)
                    return sourceView.Table;
                return null;
            }
		}

		public DataTable GetDataTable()
		{
			return source;
		}

        /// <summary>
        /// Event me vyvolava pro kazdou bunku grid.
        /// zarovna text na stejnou stranu jako je oznacena v resource editoru
        /// </summary>
        /// <param name="sender">odesílatel</param>
        /// <param name="e">ocekavane argumenty</param>
        private void gridView_RowCellDefaultAlignment(object sender, DevExpress.XtraGrid.Views.Base.RowCellAlignmentEventArgs e)
        {
            // Aligns each cell by its column's type name, using the static settings on AvGrid.
            // Strings follow ZarovnaniTextu, and any value other than Right or Center gives near.
            // The listed integer and decimal types follow ZarovnaniCisel and DateTime follows
            // ZarovnaniDatumu; both default to far. Types not listed, such as Single or Boolean,
            // keep the view's own alignment.
            if (!odstranSiObjektyVolano)
            {
                if (e.Column.ColumnType.ToString() == "System.String")
                {
                    switch (AvGrid.ZarovnaniTextu)
                    {
                        case HorizontalAlignment.Right:
                            e.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
                            break;
                        case HorizontalAlignment.Center:
                            e.HorzAlignment = DevExpress.Utils.HorzAlignment.Center;
                            break;
                        default:
                            e.HorzAlignment = DevExpress.Utils.HorzAlignment.Near;
                            break;
                    }
                }

                if (e.Column.ColumnType.ToString() == "System.Byte" ||
                    e.Column.ColumnType.ToString() == "System.Decimal" ||
                    e.Column.ColumnType.ToString() == "System.Double" ||
                    e.Column.ColumnType.ToString() == "System.Int16" ||
                    e.Column.ColumnType.ToString() == "System.Int32" ||
                    e.Column.ColumnType.ToString() == "System.Int64")
                {
                    switch (AvGrid.ZarovnaniCisel)
                    {
                        case HorizontalAlignment.Left:
                            e.HorzAlignment = DevExpress.Utils.HorzAlignment.Near;
                            break;
                        case HorizontalAlignment.Center:
                            e.HorzAlignment = DevExpress.Utils.HorzAlignment.Center;
                            break;
                        case HorizontalAlignment.Right:
                        default:
                            e.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
                            break;
                    }
                }

                if (e.Column.ColumnType.ToString() == "System.DateTime")
                {
                    switch (AvGrid.ZarovnaniDatumu)
                    {
                        case HorizontalAlignment.Left:
                            e.HorzAlignment = DevExpress.Utils.HorzAlignment.Near;
                            break;
                        case HorizontalAlignment.Center:
                            e.HorzAlignment = DevExpress.Utils.HorzAlignment.Center;
                            break;
                        case HorizontalAlignment.Right:
                        default:
                            e.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
                            break;
                    }
                }
            }
        }

		/// <summary>
		/// Same as SetDataTable(sourceTable, true): binds the table and builds its columns.
		/// </summary>
		public void SetDataTable(DataTable sourceTable)
		{
            SetDataTable(sourceTable, true);
        }

        /// <summary>
        /// Wraps the table in a new DataView before binding it.
        /// </summary>
        public void SetDataTable(DataTable sourceTable, bool createColumns)
		{
            SetDataTable(new DataView(sourceTable), createColumns);
        }




        /// <summary>
        /// Binds the view inside the inner grid's BeginUpdate and, when asked, rebuilds columns
        /// with number and date formats, grouping settings, aggregate summaries and colour rules.
        /// It then applies a pending sort, raises BylVyvolanRefreshDat and refreshes summaries. A
        /// null view keeps the current one. Binding errors are reported and the remaining steps
        /// still run.
        /// </summary>
        public void SetDataTable(DataView sourceView, bool createColumns)
        {
            this.grid.BeginUpdate();
            try
            {
            CYVETO.Sys.AvTrace.WriteToTrace("Begin SetDataTable", this, vratSessionId());
            if (sourceView != null)
                this.sourceView = sourceView;
            string filtr = "";
            Exception Err;
            string chyba;
            try
            {
                // The view's RowFilter is read before binding; if it differs at the end, the saved
                // text is written back.
                filtr = this.sourceView.RowFilter;
                CYVETO.Sys.AvTrace.WriteToTrace("SetDataTable - pred prirazenim DataSource", this, vratSessionId());
                grid.DataSource = this.sourceView;
                CYVETO.Sys.AvTrace.WriteToTrace("SetDataTable - po prirazeni DataSource", this, vratSessionId());
            }
            catch (Exception err)
            {
                Err = err;
                chyba = "DS" + Err.Message;
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(Err, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
            CYVETO.Sys.AvTrace.WriteToTrace("SetDataTable - po prirazeni CS", this, vratSessionId());

            int i = 0;


            if (createColumns)
            {
                // PopulateColumns recreates the columns from the data source, so formats,
                // summaries and colour rules are applied again on each call.
                grid.MainView.PopulateColumns();
                CYVETO.Sys.AvTrace.WriteToTrace("SetDataTable - po populate columns", this, vratSessionId());

                i = 0;
                while (i < this.gridView.Columns.Count)
                {
                    try
                    {
                        GridColumn myCol = this.gridView.Columns[i];
                        myCol.OptionsColumn.FixedWidth = false;
                        if (myCol.ColumnType.ToString() == "System.Decimal")
                        {
                            myCol.DisplayFormat.FormatType = FormatType.Numeric;
                            myCol.DisplayFormat.FormatString = "# ### ### ### ### ##0.00";
                            // Decimal columns get a grouped format with two decimals. The inner
                            // grid's SeznamJinychNumericFormat, keyed by field name, overrides the
                            // number of decimals.
                            if (grid.SeznamJinychNumericFormat != null)
                                if (grid.SeznamJinychNumericFormat.Contains(myCol.FieldName))
                                    grid.SetColumnNumericFormat(myCol.FieldName, Convert.ToInt32(grid.SeznamJinychNumericFormat[myCol.FieldName].ToString()), gridView);
                        }
                        // DateTime columns show the time only when they are listed in
                        // LongDateTimeColumns (exact name match).
                        if (myCol.ColumnType.ToString() == "System.DateTime" && existInArray(LongDateTimeColumns, myCol.FieldName))
                        {
                            myCol.DisplayFormat.FormatType = FormatType.DateTime;
                            myCol.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                        }
                        // With GroupingEnabled false, each column is also denied grouping
                        // individually.
                        if (!GroupingEnabled)
                            myCol.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                    }
                    catch (Exception err)
                    {
                        Err = err;
                        CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(Err, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                    }
                    i++;
                }
                CYVETO.Sys.AvTrace.WriteToTrace("SetDataTable - po vytvoreni sloupcu", this, vratSessionId());



                // Each aggregate shows its footer summary in its own column or, when one is given,
                // in aggregateColumnsShowInColumn[i]. The optional text from AggregateColumnsPopis
                // is prefixed to the format, and a matching group summary is added too. An error
                // for one aggregate is shown in a message box, and the next aggregate is still
                // tried.
                if (aggregateColumnsNames != null)
                {
                    this.NastavViditelnostSumBaru(true);
                    i = 0;
                    while (i < aggregateColumnsNames.Length)
                    {
                        try
                        {
                            string sname = aggregateColumnsNames[i];
                            if (aggregateColumnsShowInColumn != null)
                                if (aggregateColumnsShowInColumn[i] != null)
                                    sname = aggregateColumnsShowInColumn[i];
                            GridColumn agc = gridView.Columns[aggregateColumnsNames[i]];
                            GridColumn sagc = gridView.Columns[sname];
                            sagc.SummaryItem.SummaryType = aggregateColumnsFunctions[i].NaSummaryItemType();
                            if (aggregateColumnsPopis != null && aggregateColumnsPopis[i] != null)
                                sagc.SummaryItem.DisplayFormat = aggregateColumnsPopis[i] + AvGrid.GetColumnFormatString(gridView.Columns[aggregateColumnsNames[i]]);
                            else
                                sagc.SummaryItem.DisplayFormat = AvGrid.GetColumnFormatString(gridView.Columns[aggregateColumnsNames[i]], aggregateColumnsFunctions[i].NaSummaryItemType());



                            GridGroupSummaryItem ggsi = new GridGroupSummaryItem(sagc.SummaryItem.SummaryType, sagc.FieldName, agc,sagc.DisplayFormat.FormatString);
                            // The group summary just added is the last entry, so its DisplayFormat
                            // is set through GroupSummary.Count - 1.
                            gridView.GroupSummary.Add(aggregateColumnsFunctions[i].NaSummaryItemType(), aggregateColumnsNames[i], (gridView.Columns[sname]));
                            
                            if (aggregateColumnsPopis != null && aggregateColumnsPopis[i] != null)
                                gridView.GroupSummary[gridView.GroupSummary.Count - 1].DisplayFormat = aggregateColumnsPopis[i] + AvGrid.GetColumnFormatString(gridView.Columns[aggregateColumnsNames[i]]);
                            else
                                gridView.GroupSummary[gridView.GroupSummary.Count - 1].DisplayFormat = AvGrid.GetColumnFormatString(gridView.Columns[aggregateColumnsNames[i]], aggregateColumnsFunctions[i].NaSummaryItemType());

                        }
                        catch (Exception err)
                        {
                            Err = err;
                            chyba = "" + Err.Message + "(SC " + aggregateColumnsNames[i] + ")";
                            CYVETO.WinControls.Basic.AvMessageBox.Show(chyba, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        i++;
                    }
                }
                CYVETO.Sys.AvTrace.WriteToTrace("SetDataTable - po sumacnich sloupcich", this, vratSessionId());
                // Colour rules need the columns, so they are built only in the createColumns
                // branch.
                this.rozeberBarvicky();
                CYVETO.Sys.AvTrace.WriteToTrace("SetDataTable - po vyladeni barev", this, vratSessionId());
            }
            // A sort requested before any columns existed is applied now and then cleared.
            if (sortColumns != null)
            {
                setSortOrder(sortColumns, sortOrder);
                sortColumns = null;
                sortOrder = null;
                CYVETO.Sys.AvTrace.WriteToTrace("SetDataTable - po sort order", this, vratSessionId());
            }


            // Raised with null EventArgs after columns and sort are in place. OdstranSiObjekty
            // removes its subscribers.
            if (BylVyvolanRefreshDat != null)
            {
                BylVyvolanRefreshDat(this, null);
                CYVETO.Sys.AvTrace.WriteToTrace("SetDataTable - po BylVyvolanRefreshDat", this, vratSessionId());
            }
            CYVETO.Sys.AvTrace.WriteToTrace("SetDataTable - .EndUpdate()", this, vratSessionId());
            this.refreshSumy();
            CYVETO.Sys.AvTrace.WriteToTrace("SetDataTable - po refreshSumy", this, vratSessionId());

            if (this.sourceView != null && this.sourceView.RowFilter != filtr)
                this.sourceView.RowFilter = filtr;

            CYVETO.Sys.AvTrace.WriteToTrace("End SetDataTable", this, vratSessionId());
            }
            finally
            {
            grid.EndUpdate();
            }
        }

        /// <summary>
        /// Turns each ColorStyles entry into a named style with its background colour, plus a
        /// format condition on its column. ColorConditionsEnum is mapped to FormatConditionEnum,
        /// with Equal for any value not matched. Inside BeginUpdate ColorStyles is parked as null,
        /// so nothing is added then. A column absent from the table is reported in a message box,
        /// but the rule is still created.
        /// </summary>
        private void rozeberBarvicky()
        {
            if (ColorStyles != null)
            {
                for (int i = 0; i < ColorStyles.Length; i++)
                {
                    if (gridView.Columns[ColorStyles[i].ColumnName] == null)
                    {
                        CYVETO.WinControls.Basic.AvMessageBox.Show("Sloupeček " + ColorStyles[i].ColumnName + " není součástí tabulky, proto nebude fungovat barevné rozlišování řádků.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
                        {
                            CYVETO.WinControls.Basic.AvMessageBox.Show("Ladící soubor bude uložen na C:\\ladim.xml.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            source.WriteXml("c:\\ladim.xml");
                        }
                    }
                    FormatConditionEnum fce = FormatConditionEnum.Equal;
                    switch (ColorStyles[i].Podminka)
                    {
                        case ColorConditionsEnum.between:
                            fce = FormatConditionEnum.Between;
                            break;
                        case ColorConditionsEnum.equal:
                            fce = FormatConditionEnum.Equal;
                            break;
                        case ColorConditionsEnum.greater:
                            fce = FormatConditionEnum.Greater;
                            break;
                        case ColorConditionsEnum.greaterOrEqual:
                            fce = FormatConditionEnum.GreaterOrEqual;
                            break;
                        case ColorConditionsEnum.less:
                            fce = FormatConditionEnum.Less;
                            break;
                        case ColorConditionsEnum.lessOrEqual:
                            fce = FormatConditionEnum.LessOrEqual;
                            break;
                        case ColorConditionsEnum.notBetween:
                            fce = FormatConditionEnum.NotBetween;
                            break;
                        case ColorConditionsEnum.notEqual:
                            fce = FormatConditionEnum.NotEqual;
                            break;
                    }

                    ViewStyle s;
                    // When adding the style raises ArgumentException, the entry is skipped and no
                    // condition is added.
                    try
                    {
                        s = grid.Styles.Add(ColorStyles[i].StyleName, String.Empty);
                    }
                    catch (ArgumentException)
                    {
                        continue;
                    }
                    s.BackColor = ColorStyles[i].Barva;
                    StyleFormatCondition sfc = new StyleFormatCondition(fce, null, ColorStyles[i].StyleName, ColorStyles[i].Hodnota1, ColorStyles[i].Hodnota2, gridView.Columns[ColorStyles[i].ColumnName], true);
                    gridView.FormatConditions.Add(sfc);
                }
            }
        }

		/// <summary>
		/// Groups by the columns in the given order, with the first name as the outermost level,
		/// then expands every group. Each name must match a column.
		/// </summary>
		public void Grupovani(string[] columns)
		{
			for (int i=0; i<columns.Length; i++)
			{
				this.gridView.Columns[columns[i]].GroupIndex = i;
			}
			this.gridView.ExpandAllGroups();
		}

		/// <summary>
		/// True when any selected handle is a group row.
		/// </summary>
		public bool IsSelectedGroupRow()
		{
			if (this.gridView.GetSelectedRows() != null)
			{
				int i;
				foreach (int rowHandle in this.gridView.GetSelectedRows())
				{
					i = rowHandle;
					if (this.gridView.IsGroupRow(i))
						return true;
				}
			}
			
			return false;
		}
    
		#region column controlls

        /// <summary>
        /// Nastavi sirku sloupce
        /// </summary>
        /// <param name="columnName">nazev sloupce v db</param>
        /// <param name="width">sirka sloupce</param>
		public void SetColumnWidth(string columnName, int width)
		{
            this.gridView.Columns[columnName].Width = width;
		}

		public void SetHeaderText(string columnName, string newText)
        {
            this.gridView.Columns[columnName].Caption = newText;
        }


        /// <summary>
        /// Fixed-column requests made before their columns exist, keyed by field name.
        /// setFixColumnsAfterCreateColumns applies and clears it, and GetFixedColumns starts from
        /// it.
        /// </summary>
        Hashtable htFixedColumns=null;

        /// <summary>
        /// Tooltips by field name, kept so UpravSloupce can put them back on columns after the
        /// columns are recreated.
        /// </summary>
        private Dictionary<string, string> toolTipColumns = new Dictionary<string, string>();

        /// <summary>
        /// ToolTip url for given column.
        /// </summary>
        /// <param name="columnName">column Name</param>
        /// <param name="newText">tooltip text for column</param>
        public void SetHeaderTooltip(string columnName, string newText)
        {
            // A repeated name overwrites the earlier text. The live column gets the tooltip only
            // if it already exists.
            if (!toolTipColumns.ContainsKey(columnName))
                this.toolTipColumns.Add(columnName, newText);
            toolTipColumns[columnName] = newText;
            if (this.gridView != null)
                if (this.gridView.Columns[columnName] != null)
                {
                    this.gridView.Columns[columnName].ToolTip = newText;
                }
        }
        /// <summary>
        /// Returns if column is Visible.
        /// </summary>
        /// <param name="columnName">column Name</param>
        /// <returns>is column visible</returns>
        public bool IsColumnVisible(string columnName)
        {
            return gridView.Columns[columnName].VisibleIndex > -1;

        }

        /// <summary>
        /// Makes column invisible
        /// </summary>
        /// <param name="columnNumber">integer oder number of column</param>

        private void HideColumn(int columnNumber)
        {
            // Index-based variant kept private; the public overload works by field name.
            this.gridView.Columns[columnNumber].VisibleIndex = -1;
        }

        /// <summary>
        /// Makes grid column invisible.
        /// </summary>
        ///<param name="columnName">Column object to hide from grid</param>

        public void HideColumn(string columnName)
        {
            this.gridView.Columns[columnName].VisibleIndex = -1;
        }

        /// <summary>
        /// Hide all columns.
        /// </summary>
        public void HideAll()
        {
            foreach (GridColumn col in this.gridView.Columns)
                col.VisibleIndex = -1;
        }

        /// <summary>
        /// Show specified column.
        /// </summary>
        /// <param name="columnName">column to show</param>
        public void ShowColumn(string columnName)
        {
            // VisibleIndex 0 puts the column first and pushes the visible ones to the right;
            // UpravSloupce relies on this to build the column order.
            this.gridView.Columns[columnName].VisibleIndex = 0;
        }

        /// <summary>
        /// Rows of [data-set field, caption, rights key], filled by ColumnMapping, read by
        /// UpravSloupce and returned unchanged by GetColumnMapping.
        /// </summary>
        private string[,] visibleColumnDefinition;

        public string[,] GetColumnMapping()
        {

            return visibleColumnDefinition;
        }

        private string guidProText;

        /// <summary>
        /// Archived strignr for gs-Expression.
        /// </summary>
        public string GuidProText
        {
            get
            {
                return guidProText;
            }
            set
            {
                guidProText = value;
            }
        }

        /// <summary>
        /// Array of column in dataset shwon in grid,
        /// </summary>
        /// <param name="dataSetNames">Defines the column that will be shown in grid</param>
        /// <param name="publicNames">colmn names that will be shown in grid</param>
		public void ColumnMapping(string[] dataSetNames,string[] publicNames)
		{
			ColumnMapping(dataSetNames,publicNames,dataSetNames);
		}

        /// <summary>
        /// All three arrays must have equal length, or an information exception is thrown. The
        /// mapping is only stored here; UpravSloupce applies it. The two-argument overload uses the
        /// field names as rights keys.
        /// </summary>
        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            if (dataSetNames.Length != publicNames.Length || dataSetNames.Length != guidsProPravo.Length)
                throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Pole předaná do metody ColumnMapping musí mít shodnou délku.");
            DevExpress.XtraGrid.Columns.GridColumnCollection gridColumns = gridView.Columns;
            visibleColumnDefinition = new string[dataSetNames.Length, 3];
            for (int i = 0; i < dataSetNames.Length; i++)
            {
                visibleColumnDefinition[i, 0] = dataSetNames[i];
                visibleColumnDefinition[i, 1] = publicNames[i];
                visibleColumnDefinition[i, 2] = guidsProPravo[i];
            }
        }

        /// <summary>
        /// Session identifier for trace lines, or an empty string when reading it throws
        /// SpatnePouzitiSessionException.
        /// </summary>
        string vratSessionId()
        {
            string ret = "";
            try
            {
                ret = CYVETO.CYVETOFramework.Session.Current.ID.ToString();
            }
            catch (CYVETO.CYVETOFramework.Exceptions.SpatnePouzitiSessionException) { }
            return ret;
        }

        #endregion

		#region work with data grid
		/// <summary>
		/// Fill grid with values.
		/// </summary>
        public void UpravSloupce()
        {
            // Applies the column mapping with rights checks.
            UpravSloupce(false);
        }

        /// <summary>
        /// Fill grid with values.
        /// </summary>
        public void UpravSloupce(bool bezKontrolyPrav)
        {
            // First applies pending fixed columns. When a mapping exists, it hides every column,
            // removes CanMoved from all of them, and shows, captions and sets tooltips on only the
            // mapped columns the user may read (or on all of them when bezKontrolyPrav is true).
            // Without a mapping, only InvisibleColumns are hidden. Columns are then best-fitted.
            // The whole run sits inside this control's BeginUpdate.
            this.BeginUpdate();
            try
            {
                try
                {



                    // Marks the call, so an outer BeginUpdate(true) reruns this method in
                    // EndUpdate after the source is bound again.
                    volanoUpravSloupcePoBeginUpd = true;
                    setFixColumnsAfterCreateColumns();
                    CYVETO.CYVETOFramework.Security.ConditionList pp = CYVETO.CYVETOFramework.Security.ConditionList.Read;//Kontrola prav
                    if (visibleColumnDefinition != null)
                    {
                        CYVETO.Sys.AvTrace.WriteToTrace("Begin - AvROGrid.UpravSloupce()", this, vratSessionId());
                        GridColumnCollection gcc = this.gridView.Columns;
                        this.HideAll();
                        foreach (GridColumn gc in gcc)
                        {
                            // CanMoved is cleared here and restored only on the mapped columns
                            // that are shown. GetGridColumns and SaveOptionToXML use it to tell
                            // those columns from the rest.
                            gc.Options &= ~ColumnOptions.CanMoved;
                        }

                        // Walks the mapping backwards and shows each column at position 0, so the
                        // final order equals the mapping order. Example: [a, b, c] shows c, then b
                        // before it, then a, giving a, b, c.
                        for (int j = visibleColumnDefinition.GetLength(0) - 1; j >= 0; j--)
                        {
                            try
                            {
                                // The rights key is GuidProPravo, an underscore and the third
                                // mapping entry; a denied column stays hidden.
                                if (bezKontrolyPrav || !CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessDeny(GuidProPravo + "_" + visibleColumnDefinition[j, 2], pp))
                                {
                                    string nazev = visibleColumnDefinition[j, 0];
                                    gcc[visibleColumnDefinition[j, 0]].Options |= ColumnOptions.CanMoved;
                                    gcc[visibleColumnDefinition[j, 0]].Caption = this.visibleColumnDefinition[j, 1];
                                    if (this.toolTipColumns.ContainsKey(nazev))
                                        gcc[visibleColumnDefinition[j, 0]].ToolTip = this.toolTipColumns[nazev];
                                    this.ShowColumn(this.visibleColumnDefinition[j, 0]);
                                    if (this.existInArray(this.CheckBoxColumns, this.visibleColumnDefinition[j, 0]))
                                        gridView.Columns[this.visibleColumnDefinition[j, 0]].ColumnEdit = repositoryItemCheckEdit1;
                                    // InvisibleColumns takes precedence over the mapping: a column
                                    // listed in both is hidden again right after it is shown.
                                    if (this.existInArray(this.InvisibleColumns, this.visibleColumnDefinition[j, 0]))
                                        gridView.Columns[this.visibleColumnDefinition[j, 0]].VisibleIndex = -1;
                                }
                            }
                            catch (Exception err)
                            {
                                // An unknown field name shows a message box that names it, and the
                                // remaining columns are still processed.
                                string chyba = err.Message + "(" + this.visibleColumnDefinition[j, 0] + ")";
                                CYVETO.WinControls.Basic.AvMessageBox.Show(chyba, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    else
                    {
                        if (this.InvisibleColumns != null && this.InvisibleColumns.Length > 0)
                        {
                            foreach (string nazevSR in this.InvisibleColumns)
                                if (gridView.Columns.ColumnByFieldName(nazevSR) != null)
                                    this.gridView.Columns[nazevSR].VisibleIndex = -1;
                        }
                    }
                    CYVETO.Sys.AvTrace.WriteToTrace("Best fit columns - AvROGrid.UpravSloupce()", this, vratSessionId());
                    this.gridView.BestFitColumns();
                    CYVETO.Sys.AvTrace.WriteToTrace("End - AvROGrid.UpravSloupce()", this, vratSessionId());
                }
                catch(Exception)
                {
                    throw;
                }

            }
            finally
            {
                this.EndUpdate();
            }

        }

        public void BestFitColumns()
        {
            this.gridView.BestFitColumns();
        }

        /// <summary>
        /// Filter property on grid.
        /// </summary>
        /// <param name="filter">Filter</param>
        public void FiltrujSe(string filter)
        {
            // Applies a DataView row filter to the bound view; null or empty clears it. "!=" is
            // rewritten as "<>", the operator DataView expressions use, and the table locale is
            // set to cs-CZ, which governs how the filter compares strings. Does nothing without a
            // data source, and errors are reported.
            if (this.gridView.DataSource != null)
            {
                try
                {
                    int n = 0;
                    if (IsMultiSelect)
                        n = this.gridView.SelectedRowsCount;
                    if (!string.IsNullOrEmpty(filter) && filter.Contains("!="))
                        filter = filter.Replace("!=", "<>");
                    if (((DataView)this.gridView.DataSource).Table != null)
                    {
                        if (((DataView)this.gridView.DataSource).Table.Locale == null || ((DataView)this.gridView.DataSource).Table.Locale.Name != "cs-CZ")
                        {
                            ((DataView)this.gridView.DataSource).Table.Locale = System.Globalization.CultureInfo.GetCultureInfo("cs-CZ");
                        }
                    }

                    ((DataView)this.gridView.DataSource).RowFilter = filter;
                    // In multi-select, when the new filter drops the whole selection, the current
                    // row handle is selected again.
                    if (n > 0)// a taky kvuli obnoveni zmacknutych radku po FocusedRowChange
                        if (this.gridView.SelectedRowsCount == 0)
                            this.gridView.SelectRow(this.currentRowNumber);
                    RefreshDataSource();
                }
                catch (Exception err)
                {
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(err, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// If sort does not exist in grid.
        /// </summary>
        /// <returns>Sort</returns>
        public string GetSort()
        {
            // Builds a sort expression from the sorted columns in sort order, for example "name
            // Asc,date Desc", and returns null when nothing is sorted. The first field is appended
            // to null, which C# treats as an empty string.
            string sort = null;
            for (int i = 0; i < gridView.Columns.View.SortedColumns.Count; i++)
            {
                if (sort == null)
                    sort += gridView.Columns.View.SortedColumns[i].FieldName;
                else
                    sort += "," + gridView.Columns.View.SortedColumns[i].FieldName;
                switch (gridView.Columns.View.SortedColumns[i].SortOrder)
                {
                    case DevExpress.Data.ColumnSortOrder.Ascending:
                        sort += " Asc";
                        break;
                    case DevExpress.Data.ColumnSortOrder.Descending:
                        sort += " Desc";
                        break;
                }
            }
            return sort;
        }


        /// <summary>
        /// Returns Summary item from grid.
        /// </summary>
        /// <returns>Array of Summary items from grid</returns>
        public string[] GetSummaryItem()
        {
            // Lists the field names of columns with a Sum footer, in column order. Other summary
            // types are ignored, and null is returned when there are none.
            int summaryItemCount = 0;
            for (int i = 0; i < this.gridView.Columns.Count; i++)
            {
                if (this.gridView.Columns[i].SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum)
                    summaryItemCount++;
            }
            string[] summaryItems = null;
            if (summaryItemCount > 0)
            {
                summaryItems = new string[summaryItemCount];
                int indexSouctu = 0;
                for (int i = 0; i < this.gridView.Columns.Count; i++)
                {
                    if (this.gridView.Columns[i].SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum)
                    {
                        summaryItems[indexSouctu] = this.gridView.Columns[i].FieldName;
                        indexSouctu++;
                    }
                }
            }
            return summaryItems;
        }

        /// <summary>
        /// Returns filters from grid.
        /// </summary>
        /// <returns>Filters from the grid</returns>
        public string GetFilter()
        {
            // Requires the view to be bound to a DataView.
            return ((DataView)this.gridView.DataSource).RowFilter;
        }

        /// <summary>
        /// Gets Columns from grid.
        /// </summary>
        /// <returns>7 row array</returns>
        public string[,] GetGridColumns()
        {
            // Returns one column of the 7-row array per grid column: field name, caption, visible
            // index, sort order, group index, check-box flag and visible width. Row 2 holds -1 for
            // a grouped column and -2 for a column without CanMoved. Row 5 is "1" when the field
            // is in CheckBoxColumns, compared ignoring case.
            string[,] pole = new string[7, this.gridView.Columns.Count];
            for (int i = 0; i < this.gridView.Columns.Count; i++)
            {
                pole[0, i] = this.gridView.Columns[i].FieldName;
                pole[1, i] = this.gridView.Columns[i].Caption;
                if ((this.gridView.Columns[i].Options & DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) > 0)
                {
                    if (this.gridView.GroupedColumns.Count > 0)
                    {
                        bool groupByColumn = false;
                        for (int j = 0; j < this.gridView.GroupedColumns.Count; j++)
                        {
                            if (this.gridView.GroupedColumns[j].FieldName == this.gridView.Columns[i].FieldName)
                            {
                                groupByColumn = true;
                                break;
                            }
                        }
                        if (groupByColumn)
                            pole[2, i] = (-1).ToString();
                        else
                            pole[2, i] = this.gridView.Columns[i].VisibleIndex.ToString();
                    }
                    else
                        pole[2, i] = this.gridView.Columns[i].VisibleIndex.ToString();
                }
                else
                {
                    pole[2, i] = "-2";//Column is turned off
                }
                pole[3, i] = this.gridView.Columns[i].SortOrder.ToString();
                pole[4, i] = this.gridView.Columns[i].GroupIndex.ToString();
                pole[5, i] = "0";
                if (this.CheckBoxColumns != null)
                    for (int j = 0; j < this.CheckBoxColumns.Length; j++)
                        if (pole[0, i].ToUpper() == this.CheckBoxColumns[j].ToUpper())
                        {
                            pole[5, i] = "1";
                            break;
                        }

                pole[6, i] = this.gridView.Columns[i].VisibleWidth.ToString();
            }
            return pole;

        }


        /// <summary>
        /// Field names that UpravSloupce draws with the check-box editor (exact match) and that
        /// GetGridColumns flags.
        /// </summary>
        string[] checkBoxColumns;

		
		/// <summary>
		/// CheckBoxColumns Properties set and get methods.
		/// </summary>
		public string[] CheckBoxColumns
		{
			get{return checkBoxColumns;}
			set{checkBoxColumns=value;}
		}

		/// <summary>
		/// Field names that UpravSloupce hides even when they are mapped, or hides directly when
		/// there is no mapping.
		/// </summary>
		string[] invisibleColumns;

		public string[] InvisibleColumns
		{
			get{return invisibleColumns;}
			set{invisibleColumns=value;}
		}

		/// <summary>
		/// DateTime fields that SetDataTable formats with both date and time.
		/// </summary>
		string[] longDateTimeColumns;

		public string[] LongDateTimeColumns
		{
			get{return longDateTimeColumns;}
			set{longDateTimeColumns=value;}
		}

		/// <summary>
		/// exists In Array.
		/// </summary>
		/// <param name="pole">Array</param>
		/// <param name="co">String to find</param>
		/// <returns>true if found</returns>
		private bool existInArray(string[] pole,string co)
		{
			// Exact, case-sensitive comparison; a null array returns false.
			bool nalezeno=false;
			if (pole != null)
			{
				foreach (string s in pole)
				{
					if (s== co)
					{
						nalezeno=true;
						break;
					}
				}
			}
			return nalezeno;
		}
		#endregion

        /// <summary>
        /// resize on AvROGrid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AvROGrid_Resize(object sender, System.EventArgs e)
        {
            // Keeps the status bar across the full width at the bottom after each resize.
            if (!odstranSiObjektyVolano)
            {
                StatusBar1.Width = this.Width;
                StatusBar1.Top = this.Height - StatusBar1.Height;
            }
        }

        /// <summary>
        /// Delegate pro metodu volanou po kliknuti kurzoru na objekt
        /// </summary>
        /// <param name="sender">Objekt, po kterem se kliklo</param>
        public delegate void MyDelegate_GS(object sender);

        /// <summary>
        /// Only event when clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_Click(object sender, System.EventArgs e)
        {
            // After ProGsExpressionEvent, a plain click (without Ctrl) in multi-select that left
            // nothing selected selects a row again: the current row when it is in range, else row
            // 0. Example: current row 3 of 10 is selected again; current row -1 selects row 0. The
            // status bar and focused-cell colours are refreshed on every click.
            if (!odstranSiObjektyVolano)
            {
                if (ProGsExpressionEvent != null)
                {
                    ProGsExpressionEvent(this);
                }
                if (!((ModifierKeys & Keys.Control) == Keys.Control))
                    if (this.IsMultiSelect && this.gridView.SelectedRowsCount == 0 && this.gridView.RowCount > 0)
                {
                    if (this.gridView.RowCount > this.currentRowNumber && this.currentRowNumber > -1)
                    {
                        this.CurrentRowNumber = this.currentRowNumber;
                    }
                    else
                    {
                        this.CurrentRowNumber = 0;
                    }
                }
                this.updateStatusBar();
                nastavFocusedCellStyle();
            }
        }

        /// <summary>
        /// Hit-tests a point in the grid's client coordinates and returns whether it lies in a row,
        /// together with the field name of the column there (null outside columns).
        /// </summary>
        internal CYVETOGridHitInfo LocateObject(System.Drawing.Point pt)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo i = gridView.CalcHitInfo(pt);
            string colName = null;
            if (i.Column != null)
                colName = i.Column.FieldName;
            return new CYVETOGridHitInfo(i.InRow, colName);
        }

        /// <summary>
        /// Saves options to xml.
        /// </summary>
        /// <param name="uid">UID from the SetWorkerDS method.</param>
        public void SaveOptionToXML(string uid)
        {
            if (uid == null || uid.Length == 0)
                return;

            // Stops the countdown timer and does not restart it, so after this method ticks no
            // longer deliver pending RowChange requests.
            if (timerProVyvolaniRowChange != null)
                timerProVyvolaniRowChange.Stop();

            string kategorie = "AvSeznamColumnsSettings\\" + uid;

            string ColumnsVisibleIndex = "";
            string ColumnsGroupIndex = "";
            string ColumnsSortIndex = "";
            string ColumnsWidth = "";
            string GroupOpened = "";
            string SummaryItems = "";

            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                if ((gridView.Columns[i].Options & DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) > 0)
                {

                    string oddelovac = ColumnsVisibleIndex.Length > 0 ? "|" : "";
                    ColumnsVisibleIndex += oddelovac + gridView.Columns[i].FieldName;
                    ColumnsVisibleIndex += "=" + gridView.Columns[i].VisibleIndex;

                    if (gridView.Columns[i].GroupIndex != -1)
                    {
                        if (ColumnsGroupIndex == "")
                            ColumnsGroupIndex += gridView.Columns[i].FieldName;
                        else
                            ColumnsGroupIndex += oddelovac + gridView.Columns[i].FieldName;
                        ColumnsGroupIndex += "=" + gridView.Columns[i].GroupIndex;
                    }

                    if (gridView.Columns[i].SortOrder != DevExpress.Data.ColumnSortOrder.None)
                    {
                        if (ColumnsSortIndex == "")
                            ColumnsSortIndex += gridView.Columns[i].FieldName;
                        else
                            ColumnsSortIndex += oddelovac + gridView.Columns[i].FieldName;

                        switch (gridView.Columns[i].SortOrder)
                        {
                            case DevExpress.Data.ColumnSortOrder.Ascending:
                                ColumnsSortIndex += "=0," + gridView.Columns[i].SortIndex;
                                break;
                            case DevExpress.Data.ColumnSortOrder.Descending:
                                ColumnsSortIndex += "=1," + gridView.Columns[i].SortIndex;
                                break;
                            default:
                                ColumnsSortIndex += "=-1," + gridView.Columns[i].SortIndex;
                                break;
                        }
                    }

                    ColumnsWidth += oddelovac + gridView.Columns[i].FieldName;
                    ColumnsWidth += "=" + gridView.Columns[i].Width;
                }

				// Summary items are saved for every column, including those without CanMoved, as
				// field=SummaryType name.
				string ceez= SummaryItems.Length > 0 ? "|" : "";
                if(gridView.Columns[i].SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None)
                {
                    if (SummaryItems == "")
                        SummaryItems += gridView.Columns[i].FieldName;
                    else
                        SummaryItems += ceez + gridView.Columns[i].FieldName;

                    SummaryItems += "=" + gridView.Columns[i].SummaryItem.SummaryType.ToString();
                }
            }
            //Column fixing
            string fixedColumns = "";
            // Fixed columns combine pending requests with the columns currently fixed, written as
            // field=style name.
            System.Collections.Hashtable htFix = GetFixedColumns();
            if (htFix != null && htFix.Count > 0)
            {
                foreach (System.Collections.DictionaryEntry de in htFix)
                {
                    if (!String.IsNullOrEmpty(fixedColumns))
                        fixedColumns += "|";
                    fixedColumns += de.Key.ToString() + "=" + de.Value.ToString();
                }
            }


            // Keys and values are collected in PoleProSetProperty and returned as two parallel
            // arrays for a single SetProperty call.
            PoleProSetProperty poleProSetProperty = new PoleProSetProperty();
            poleProSetProperty.PridejDoPoleProSetProperty(kategorie + "\\ColumnsVisibleIndex", ColumnsVisibleIndex);
            poleProSetProperty.PridejDoPoleProSetProperty(kategorie + "\\ColumnsGroupIndex", ColumnsGroupIndex);
            poleProSetProperty.PridejDoPoleProSetProperty(kategorie + "\\ColumnsSortIndex", ColumnsSortIndex);
            poleProSetProperty.PridejDoPoleProSetProperty(kategorie + "\\ColumnsWidth", ColumnsWidth);
            poleProSetProperty.PridejDoPoleProSetProperty(kategorie + "\\GroupOpen", GroupOpened);
            poleProSetProperty.PridejDoPoleProSetProperty(kategorie + "\\FixedColumns", fixedColumns);
            poleProSetProperty.PridejDoPoleProSetProperty(kategorie + "\\SummaryItems", SummaryItems);
            object[] pole = poleProSetProperty.VratPoleProSetProperty();
            poleProSetProperty = null;
            CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty((string[])pole[0], (string[])pole[1]);
        }

        /// <summary>
        /// Finds rows whose IDIdentifier text equals that of dr and makes each one the current row.
        /// With duplicates the last one wins, and each match raises focuseRowChanged.
        /// </summary>
        public void SetCurrentDataRow(DataRow dr)
        {
            if (idIdentifier != null)
            {

                for (int i = 0; i < this.gridView.RowCount; i++)
                {
                    DataRow dr1 = this.gridView.GetDataRow(i);
                    if (dr1[idIdentifier].ToString() == dr[idIdentifier].ToString())
                        this.CurrentRowNumber = i;
                }
            }
        }

        /// <summary>
        /// Deletes setings in XML.
        /// </summary>
        /// <param name="uid">UID from the SetWorkerDS method.</param>
		public void SmazNastaveniZXml(string uid)
		{
			// Deletes all settings under the uid's category for the session's user.
			string kategorieD = "AvSeznamColumnsSettings\\" + uid;
            CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SmazKonkrNastavUzivatele(kategorieD, CYVETO.CYVETOFramework.Session.Current.CUzivatel_id);
		}


        /// <summary>
        /// Checks if the options are already in XML.
        /// </summary>
        /// <param name="uid">UID from the SetWorkerDS method</param>
        /// <returns>whether exists</returns>
		public bool OptionInXMLExists(string uid)
		{
			string kategorieD = "AvSeznamColumnsSettings\\" + uid;
			// The long default value serves as a marker: a returned value other than the marker
			// means a visibility setting is stored.
			return CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(kategorieD + "\\ColumnsVisibleIndex", "%_n_a_s_t_a_v_e_n_i__n_e_e_x_i_s_t_u_j_e_%")!="%_n_a_s_t_a_v_e_n_i__n_e_e_x_i_s_t_u_j_e_%";
		}

		/// <summary>
		/// Restores what SaveOptionToXML wrote for the uid: visible order, grouping, sort, widths,
		/// expanded groups, fixed columns and summaries. A parse error stops the rest and is
		/// reported. Whatever happens, the finally block focuses row 0 and sets LockChanges to
		/// false, which replays one focus notification and one selection notification.
		/// </summary>
		public void ReadOptionFromXML(string uid)
		{
			if (uid == null || uid.Length == 0)
				return;

			try
			{
				try
				{
					// Builds a dotted name from the outermost parent down to this control for the
					// memory-tracking description. Failures here are reported only when
					// JsemNaProseku is true.
					System.Windows.Forms.Control rodic=this.Parent;
					String celeJmeno="" + this.Name;
					while (rodic != null)
					{
						celeJmeno=rodic.Name+"."+celeJmeno;
						rodic=rodic.Parent;
					}
				
					CYVETO.CYVETOFramework.KontrolaPameti.ObnovPopisVTabulce(guid,"AvROGrid | " + uid + " | " + celeJmeno);
					grid.NastavNazevProKontroluPameti(uid);
				}
				catch (Exception err)
				{
					if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
						CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(err);
				}

				string kategorie = "AvSeznamColumnsSettings\\" + uid;

				string VisibleIndex = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(kategorie + "\\ColumnsVisibleIndex", null);
				string ColumnsGroupIndex = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(kategorie + "\\ColumnsGroupIndex", null);
				string ColumnsSortIndex = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(kategorie + "\\ColumnsSortIndex", null);
				string ColumnsWidth = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(kategorie + "\\ColumnsWidth", null);
				string GroupOpened = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(kategorie + "\\GroupOpen", null);
				string FixedColumns = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(kategorie + "\\FixedColumns", null);
				string SummaryItems = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(kategorie + "\\SummaryItems", null);

				#region VisibleIndex + treba sort
                if (VisibleIndex != null)
                {
                    if (VisibleIndex.IndexOf("=") > 0)
                    {
                        DataTable dtVis = new DataTable();
                        dtVis.Columns.Add("nazev", System.Type.GetType("System.String"));
                        dtVis.Columns.Add("poradi", System.Type.GetType("System.Int32"));
                        string[] src = VisibleIndex.Split('|');
                        foreach (string polozk in src)
                        {
                            DataRow radakDatDoTre = dtVis.NewRow();
                            string[] arr = polozk.Split('=');
                            radakDatDoTre["nazev"] = arr[0];
                            radakDatDoTre["poradi"] = Convert.ToInt32(arr[1]);
                            dtVis.Rows.Add(radakDatDoTre);
                        }
                        // Entries are applied in ascending saved position, and only to columns
                        // that are currently visible, so a column hidden by UpravSloupce stays
                        // hidden. Example: "b=1|a=0" sets a to 0 first, then b to 1.
                        DataRow[] drDtVis = dtVis.Select(" 1=1 ", "poradi ASC");
                        foreach (DataRow radakDatDoTre in drDtVis)
                        {
                            if (this.gridView.Columns[radakDatDoTre["nazev"].ToString()] != null && this.gridView.Columns[radakDatDoTre["nazev"].ToString()].VisibleIndex > -1)
                                this.gridView.Columns[radakDatDoTre["nazev"].ToString()].VisibleIndex = Convert.ToInt32(radakDatDoTre["poradi"].ToString());
                        }
                    }
                }
				#endregion

                if (ColumnsGroupIndex != null)
                {
                    if (ColumnsGroupIndex.IndexOf("=") > 0)
                    {
                        string[] src = ColumnsGroupIndex.Split('|');
                        string nazSl;
                        int poradi;
                        // For each level i the whole list is scanned, so groups are assigned from
                        // level 0 upward whatever order they were saved in. Example: "x=1|y=0"
                        // sets y to 0 first, then x to 1.
                        for (int i = 0; i < src.Length; i++)
                        {
							foreach (string polozka in src)
							{
								nazSl=polozka.Substring(0,polozka.IndexOf("="));
								poradi = Convert.ToInt32(polozka.Substring(polozka.IndexOf("=")+ 1));
								if (poradi == i)
									if (gridView.Columns[nazSl]!=null)	
										gridView.Columns[nazSl].GroupIndex = poradi;
							}
                        }
                    }
                }

                if (ColumnsSortIndex != null)
                {
                    if (ColumnsSortIndex.IndexOf("=") > 0)
                    {
                        string[] src = ColumnsSortIndex.Split('|');
                        string nazSl;
                        string test = "";
                        this.gridView.ClearSorting();
                        // Sorting is cleared first; then, for each sort position i, the matching
                        // entry is applied, so columns receive their sort in the saved order.
                        for (int i = 0; i < src.Length; i++)
                        {
                            int sortIndex = 0;
                            for (int j = 0; j < src.Length; j++)
                            {
                                nazSl = src[j].Substring(0, src[j].IndexOf("="));
                                // Trace for "name=1,0": sortIndex is 0, taken from after the
                                // comma. Removing the comma and the "0" leaves "name=1", so poradi
                                // is 1, which gives Descending. Codes other than 0 and 1 leave the
                                // column unsorted.
                                sortIndex = Convert.ToInt32(src[j].Substring(src[j].IndexOf(",") + 1));
                                test = src[j].Remove(src[j].IndexOf(","), sortIndex.ToString().Length + 1);
                                int poradi = Convert.ToInt32(test.Substring(test.IndexOf("=") + 1));
                                if (sortIndex == i)
                                {
                                    if (gridView.Columns[nazSl] != null)
                                    {
                                        switch (poradi)
                                        {
                                            case 0:
                                                gridView.Columns[nazSl].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                                break;
                                            case 1:
                                                gridView.Columns[nazSl].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Widths are applied to any named column that exists, visible or not; unknown
                // names are skipped.
                if (ColumnsWidth != null)
                {
                    if (ColumnsWidth.IndexOf("=") > 0)
                    {
                        string[] src = ColumnsWidth.Split('|');
                        string nazSl;

                        for (int i = 0; i < src.Length; i++)
                        {
                            nazSl = src[i].Substring(0, src[i].IndexOf("="));
                            int poradi = Convert.ToInt32(src[i].Substring(src[i].IndexOf("=") + 1));
                            if (gridView.Columns[nazSl] != null)
                                gridView.Columns[nazSl].Width = poradi;
                        }
                    }
                }

                // The Length - 1 bound skips the last item, so an empty value, which splits into
                // one empty item, expands nothing.
                if (GroupOpened != null)
                {
                    string[] src = GroupOpened.Split('|');
                    for (int i = 0; i < src.Length - 1; i++)
                    {
                        if (this.gridView.IsGroupRow(Convert.ToInt16(src[i].ToString())))
                        {
                            this.gridView.SetRowExpanded(Convert.ToInt16(src[i].ToString()), true);
                        }
                    }
                }
                // Each "field=style" item goes through FixColumn, which stores the request for
                // later when the column does not exist yet.
                if (!string.IsNullOrEmpty(FixedColumns))
                {
                    string[] Fix = FixedColumns.Split('|');
                    foreach (string sfix in Fix)
                    {
                        string[] fixitem = sfix.Split('=');

                        this.FixColumn(fixitem[0], (FixedStyle)Enum.Parse(typeof(FixedStyle), fixitem[1]));
                    }
                }

                // Only the six listed type names are restored; an unknown name leaves the column's
                // summary unchanged. Each restored type also gets its format string from
                // AvGrid.GetColumnFormatString.
                if (SummaryItems != null)
				{
					string itemsS="None";

					if (SummaryItems.IndexOf("=") > 0)
				    {
						string[] src = SummaryItems.Split('|');
						string nazSl;
						
						for(int i=0; i < src.Length; i++)
						{
							nazSl=src[i].Substring(0,src[i].IndexOf("="));
							itemsS=src[i].Substring(src[i].IndexOf("=")+1);
							itemsS=itemsS.Trim();
							if (gridView.Columns[nazSl]!=null)	
							{
								switch(itemsS)
								{
									case "Sum": gridView.Columns[nazSl].SummaryItem.SummaryType=DevExpress.Data.SummaryItemType.Sum;
										gridView.Columns[nazSl].SummaryItem.DisplayFormat = CYVETO.WinControls.Basic.AvGrid.GetColumnFormatString(gridView.Columns[nazSl], DevExpress.Data.SummaryItemType.Sum);
										break;
									case "Max": gridView.Columns[nazSl].SummaryItem.SummaryType=DevExpress.Data.SummaryItemType.Max;
										gridView.Columns[nazSl].SummaryItem.DisplayFormat = CYVETO.WinControls.Basic.AvGrid.GetColumnFormatString(gridView.Columns[nazSl], DevExpress.Data.SummaryItemType.Max);
										break;
									case "Min": gridView.Columns[nazSl].SummaryItem.SummaryType=DevExpress.Data.SummaryItemType.Min;
										gridView.Columns[nazSl].SummaryItem.DisplayFormat = CYVETO.WinControls.Basic.AvGrid.GetColumnFormatString(gridView.Columns[nazSl], DevExpress.Data.SummaryItemType.Min);
										break;
									case "Average": gridView.Columns[nazSl].SummaryItem.SummaryType=DevExpress.Data.SummaryItemType.Average;
										gridView.Columns[nazSl].SummaryItem.DisplayFormat = CYVETO.WinControls.Basic.AvGrid.GetColumnFormatString(gridView.Columns[nazSl], DevExpress.Data.SummaryItemType.Average);
										break;
									case "Custom": gridView.Columns[nazSl].SummaryItem.SummaryType=DevExpress.Data.SummaryItemType.Custom;
										gridView.Columns[nazSl].SummaryItem.DisplayFormat = CYVETO.WinControls.Basic.AvGrid.GetColumnFormatString(gridView.Columns[nazSl], DevExpress.Data.SummaryItemType.Custom);
										break;
									case "Count": gridView.Columns[nazSl].SummaryItem.SummaryType=DevExpress.Data.SummaryItemType.Count;
										gridView.Columns[nazSl].SummaryItem.DisplayFormat = CYVETO.WinControls.Basic.AvGrid.GetColumnFormatString(gridView.Columns[nazSl], DevExpress.Data.SummaryItemType.Count);
										break;
								}
							}
						}
					}
				}
			}
			catch (Exception err)
			{
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(err, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
			}
			finally
			{
                // Runs after success or failure alike, so the control always ends focused on row 0
                // and unlocked.
                this.CurrentRowNumber = 0;
                this.LockChanges = false;
			}

		}
		#region OnKeyDown

        /// <summary>
        /// Handlers added by OnKeyDown, kept so OdstranSiObjekty can remove the same instances.
        /// </summary>
        private List<KeyEventHandler> clickDelegates = new List<KeyEventHandler>();

		/// <summary>
		/// Wraps the action as a KeyEventHandler on the grid view's KeyDown; adding the same action
		/// twice subscribes it twice.
		/// </summary>
		public void OnKeyDown(Action<object, KeyEventArgs> clickDelegate)
        {
            KeyEventHandler keh = new KeyEventHandler(clickDelegate);
            this.clickDelegates.Add(keh);
            this.gridView.KeyDown += keh;
        }
		#endregion

        /// <summary>
        /// Event definition about doubleclick.
        /// </summary>
        public event EventHandler DoubleClick;

        /// <summary>
        /// Clicked and ShowSelectedRow().
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_DoubleClick(object sender, System.EventArgs e)
        {
            // First runs the default menu item when one is set and enabled, notifying its parent
            // before the item's own click. Then raises this control's DoubleClick. Errors from
            // either step are reported, not thrown.
            if (!odstranSiObjektyVolano)
            {
                try
                {
                    if (ItemForDoubleClick != null && ItemForDoubleClick.Enabled)
                    {
                        if (ItemForDoubleClick.Parent != null)
                            ItemForDoubleClick.Parent.Click(ItemForDoubleClick.ID);
                        ItemForDoubleClick.ItemClick(ItemForDoubleClick.ID.ToString());
                    }
                    if (DoubleClick != null)
                        DoubleClick(this, e);
                }
                catch (Exception err)
                {
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(err, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, null);
                }
            }
        }


        /// <summary>
        /// Sort requested before columns existed. SetDataTable applies it after PopulateColumns and
        /// then clears both fields.
        /// </summary>
        private string[] sortColumns;

        private DevExpress.Data.ColumnSortOrder[] sortOrder;

		/// <summary>
		/// Both arrays must have the same length. With no columns yet, the request is stored.
		/// Otherwise existing sorting is cleared and each column is sorted in array order; an
		/// unknown name is reported and skipped.
		/// </summary>
		private void setSortOrder(string[] columns ,DevExpress.Data.ColumnSortOrder[] order)
		{
			if (columns.Length != order.Length)
				throw new System.Exception("Delka parametru musi byt stejna!");
			if (gridView.Columns.Count < 1)
			{
				sortColumns = columns;
				sortOrder = order;
			}
			else
			{
				gridView.ClearSorting();					
				for(int i=0;i<columns.Length;i++)
				{
					try
					{
						gridView.Columns[columns[i]].SortOrder = order[i];
					}
					catch(Exception err)
					{
						CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(err, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, null);
					}
				}
			}
		}

		


        /// <summary>
        /// Copies the orders into a new array element by element before handing them over.
        /// </summary>
        public void SetSortOrder(string[] columns, ColumnSortOrder[] order)
        {
            DevExpress.Data.ColumnSortOrder[] nejakePole = new DevExpress.Data.ColumnSortOrder[order.Length];
            for (int i = 0; i < order.Length;i++ )
            {
                nejakePole[i] = (DevExpress.Data.ColumnSortOrder)order[i];
            }
            setSortOrder(columns, nejakePole);
        }

        /// <summary>
        /// Všechny sloupce týmž směrem.
        /// </summary>
        public void SetSortOrder(string[] columns, ColumnSortOrder order)
        {
            // Applies one direction to every column: Array.ConvertAll maps each name to the same
            // order, so [a, b] with Descending gives [Descending, Descending].
            SetSortOrder(columns, Array.ConvertAll(columns, c => order));
        }

        /// <summary>
        /// Returns the pending requests merged with the columns currently fixed, with live values
        /// replacing pending ones for the same field. When pending requests exist, that same
        /// Hashtable instance is returned and updated, not a copy. Otherwise a new table is
        /// returned, or null when nothing is fixed.
        /// </summary>
        public Hashtable GetFixedColumns()
        {
            Hashtable ht = this.htFixedColumns;
            try
            {
                if (this.gridView.Columns.Count > 0)
                {
                    foreach (DevExpress.XtraGrid.Columns.GridColumn gc in this.gridView.Columns)
                        if (gc.Fixed != DevExpress.XtraGrid.Columns.FixedStyle.None)
                        {
                            if (ht == null)
                                ht = new Hashtable();
                            if (ht.Contains(gc.FieldName))
                                ht[gc.FieldName] = gc.Fixed;
                            else
                                ht.Add(gc.FieldName, gc.Fixed);
                        }
                }
            }
            catch (Exception err)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(err);
            }
            return ht;
        }

        /// <summary>
        /// Applies the stored fixed-column requests through FixColumn and then drops them.
        /// UpravSloupce calls it once the columns exist.
        /// </summary>
        private void setFixColumnsAfterCreateColumns()
        {
            try
            {
                if (this.htFixedColumns != null && this.htFixedColumns.Count > 0)
                {
                    foreach (DictionaryEntry de in this.htFixedColumns)
                        FixColumn(de.Key.ToString(), (FixedStyle)de.Value);
                }
                this.htFixedColumns = null;
            }
            catch (Exception err)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(err);
            }
        }

        /// <summary>
        /// When the grid has no columns or lacks this one, records the request for later; a None
        /// request for a stored column removes that entry. Otherwise sets the column's DevExpress
        /// fixed style, treating unknown values as None.
        /// </summary>
        public void FixColumn(string column, FixedStyle fstyle)
        {
            if (gridView.Columns.Count < 1 || gridView.Columns[column] == null)
            {
                if (htFixedColumns == null)
                    htFixedColumns = new Hashtable();
                if (htFixedColumns.Contains(column))
                {
                    if (fstyle == FixedStyle.None)
                        htFixedColumns.Remove(column);
                    else
                        htFixedColumns[column] = fstyle;
                }
                else
                    htFixedColumns.Add(column, fstyle);
            }
            else
            {
                switch (fstyle)
                {
                    case FixedStyle.Left: gridView.Columns[column].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                        break;
                    case FixedStyle.None: gridView.Columns[column].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
                        break;
                    case FixedStyle.Right: gridView.Columns[column].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
                        break;
                    default: gridView.Columns[column].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
                        break;
                }
            }

        }

        /// <summary>
        /// Lengths must match. Each column is fixed on its own, and a failure is reported while the
        /// rest continue.
        /// </summary>
        public void FixColumns(string[] columns, FixedStyle[] fstyles)
        {
            if (columns.Length != fstyles.Length)
                throw new System.Exception("Delka parametru musi byt stejna!");
            for (int i = 0; i < columns.Length; i++)
            {
                try
                {
                    FixColumn(columns[i], fstyles[i]);
                }
                catch (Exception err)
                {
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(err, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, null);
                }
            }
        }

        /// <summary>
        /// Any error from the view is swallowed.
        /// </summary>
        public void UnselectRow(int rowHandle)
        {
            try
            {
                gridView.UnselectRow(rowHandle);
            }
            catch { }
        }

        [DefaultValue(true)]
        public bool StatusBarVisible
        {
            get
            {
                return StatusBar1.Visible;
            }
            set
            {
                StatusBar1.Visible = value;
            }
        }



        /// <summary>
        /// Scrolls the relevant row into view: the last selected handle in multi-select, otherwise
        /// the focused row. The focused row is forced to the top when it is still not reported as
        /// fully visible after MakeRowVisible. Errors are swallowed.
        /// </summary>
        public void ShowSelectedRow()
        {
            try
            {
                if (isMultiSelect)
                {
                    int[] selRows = this.GetSelectedRowsNumbers();
                    if (selRows != null && selRows.Length > 0)
                        gridView.MakeRowVisible(selRows[selRows.Length - 1], false);
                }
                else
                {
                    gridView.MakeRowVisible(gridView.FocusedRowHandle, false);
                    
                    if (this.gridView.IsValidRowHandle(this.gridView.FocusedRowHandle))
                    {
                        if (gridView.IsRowVisible(gridView.FocusedRowHandle) != RowVisibleState.Visible)
                        {
                            gridView.TopRowIndex = gridView.FocusedRowHandle;
                        }
                    }
                }
            }
            catch { }
        }





        /// <summary>
        /// Creates property for Aggregate columns EventHandle.
        /// </summary>
        public string[] AggregateColumnsNames
        {
            get
            {
                return aggregateColumnsNames;
            }
        }

        public SummaryType[] AggregateColumnsFunctions
        {
            get
            {
                return aggregateColumnsFunctions;
            }
        }
        /// <summary>
        /// Aggregate columns property.
        /// </summary>
        public string[] AggregateColumnsShowInColumn
        {
            get
            {
                return aggregateColumnsShowInColumn;
            }
        }

        public string[] AggregateColumnsPopis
        {
            get
            {
                return aggregateColumnsPopis;
            }
        }


        /// <summary>
        /// Parallel arrays of equal length filled by SetAggregateColumns (source field, function,
        /// optional display column, optional text) and read by SetDataTable.
        /// </summary>
        private string[] aggregateColumnsNames;

        private SummaryType[] aggregateColumnsFunctions;

        private string[] aggregateColumnsShowInColumn;

        private string[] aggregateColumnsPopis;



		/// <summary>
		/// Copies the arrays, so later changes by the caller do not affect them. Only names and
		/// functions are checked for equal length. inColumns and texts may be null; otherwise they
		/// are read at every index of names.
		/// </summary>
		public void SetAggregateColumns(string[] names,SummaryType[] functions,string[] inColumns, string[] texts)
		{
			if (names.Length != functions.Length)
				throw new Exception("Parametry museji mit stejnou delku");
		
			this.aggregateColumnsNames=new string[names.Length];
			this.aggregateColumnsFunctions=new SummaryType[names.Length];
            this.aggregateColumnsShowInColumn = new string[names.Length];
			this.aggregateColumnsPopis=new string[names.Length];
			for (int i=0;i<names.Length;i++)
			{
				this.aggregateColumnsNames[i]=names[i];
				this.aggregateColumnsFunctions[i]=functions[i];
                if (inColumns == null)
                    this.aggregateColumnsShowInColumn[i] = null;
                else this.aggregateColumnsShowInColumn[i] = inColumns[i];
                if (texts == null)
                    this.aggregateColumnsPopis[i]=null;
                else this.aggregateColumnsPopis[i] = texts[i];
            }
		}
		

		/// <summary>
		/// Counts the matches first to size the result, then fills it. Returns an empty array when
		/// no aggregate uses the function, and null when no aggregates are set.
		/// </summary>
		public string[] GetAggregateColumns(SummaryType function)
		{
			if (AggregateColumnsNames == null)
				return null;
			else
			{
				int count=0;
				for (int i=0;i<AggregateColumnsNames.Length;i++)
				{
					if (AggregateColumnsFunctions[i]==function)
						count=count+1;
				}
				string[] names=new string[count];
				int index=0;
				for (int i=0;i<AggregateColumnsNames.Length;i++)
				{
					if (AggregateColumnsFunctions[i]==function)
					{
						names[index]=AggregateColumnsNames[i];
						index++;
					}
				}
				return names;
			}
		}


        /// <summary>
        /// Controls only the panel's visibility; GroupingEnabled changes it as well.
        /// </summary>
        [DefaultValue(true)]
        public bool GroupPanelShow
        {
            get
            {
                return gridView.OptionsView.ShowGroupPanel;
            }
            set
            {
                gridView.OptionsView.ShowGroupPanel = value;
            }
        }

        /// <summary>
        /// groupingEnabled property with get and set methodes and default value true.
        /// </summary>
        private bool groupingEnabled = true;

        /// <summary>
        /// Enable grouping in grid.
        /// </summary>
        [DefaultValue(true)]
        public bool GroupingEnabled
        {
            // Turns grouping and the group panel on or off together. SetDataTable also denies
            // grouping on each column when this is false.
            get
            {
                return groupingEnabled;
            }
            set
            {
                groupingEnabled = value;
                gridView.OptionsCustomization.AllowGroup = value;
                gridView.OptionsView.ShowGroupPanel = value;
            }
        }

        /// <summary>
        /// Inverse of the view's Editable option.
        /// </summary>
        [DefaultValue(true)]
        public bool ReadOnly
        {
            get { return !gridView.OptionsBehavior.Editable; }
            set { gridView.OptionsBehavior.Editable = !value; }
        }


        public event EventHandler BylVyvolanRefreshDat;


        /// <summary>
        /// Prefix of the rights keys that UpravSloupce checks.
        /// </summary>
        private string guidProPravo;

        /// <summary>
        /// String for GsExpression collection.
        /// </summary>
        public string GuidProPravo
        {
            get
            {
                return guidProPravo;
            }
            set
            {
                guidProPravo = value;
            }
        }

        private AvisGridStyle[] colorStyles;

        /// <summary>
        /// Colour rules and row filter parked by the outermost BeginUpdate and put back by
        /// EndUpdate.
        /// </summary>
        private AvisGridStyle[] tempGridSlyles;

        private string tmpRowFilter;

        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] 
        public AvisGridStyle[] ColorStyles
        {
            get
            {
                return colorStyles;
            }
            set
            {
                colorStyles = value;
            }
        }


        /// <summary>
        /// Keeps the Footer view flag and ShowFooter in step: the flag is removed only when present
        /// and added only when absent.
        /// </summary>
        public void NastavViditelnostSumBaru(bool takJak)
        {
            if (((gridView.ViewOptions) & DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.Footer) != 0x00000000 && !takJak)
                gridView.ViewOptions &= ~DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.Footer;

            if (((gridView.ViewOptions) & DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.Footer) == 0x00000000 && takJak)
                gridView.ViewOptions |= DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.Footer;

            gridView.OptionsView.ShowFooter = takJak;
        }


        private void refreshSumy()
        {
            this.gridView.UpdateGroupSummary();
            this.gridView.UpdateSummary();
        }

        /// <summary>
        /// Performs the same summary recalculation as refreshSumy, for callers outside this class.
        /// </summary>
        internal void druhyRefreshKvuliSumamPodruhe()
        {
            this.gridView.UpdateGroupSummary();
            this.gridView.UpdateSummary();
        }

        /// <summary>
        /// Static, so all instances share it, and constructors on different threads run one at a
        /// time.
        /// </summary>
        static object ctor_lock = new object(); //Thread Safe ctor



        /// <summary>
        /// True while any BeginUpdate is open.
        /// </summary>
        internal bool Zamceno
        {
            get
            {
                return pocetBeginUpdate > 0;
            }
        }

        public void BeginUpdate()
        {
            BeginUpdate(false);
        }

        /// <summary>
        /// Nested calls only increment the count. The outermost call records whether the source is
        /// detached, parks the colour rules and starts the inner grid's update. With odeberZdroj it
        /// also saves the selected handles and the row filter, and unbinds the data source until
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate(bool odeberZdroj)
        {
            // A count driven below zero by extra EndUpdate calls is reset here, so this call is
            // treated as the outermost one.
            if (pocetBeginUpdate < 0)
                pocetBeginUpdate = 0;
            pocetBeginUpdate++;
            if (pocetBeginUpdate == 1)
            {
                odebranZdrojVBeginUpd = odeberZdroj;
                oznaceneRadkyProBegUpd = null;
                tmpRowFilter = null;
                volanoUpravSloupcePoBeginUpd = false;

                
                // Colour rules are parked so a SetDataTable inside the update adds no format
                // conditions; EndUpdate restores the array.
                tempGridSlyles = this.colorStyles;
                this.colorStyles = null;
                grid.BeginUpdate();
                if (odeberZdroj)
                {
                    oznaceneRadkyProBegUpd = GetSelectedRowsNumbers();
                    tmpRowFilter = this.GetFilter();
                    grid.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Only the call that brings the count to 0 does anything. It rebinds a detached source,
        /// reapplies the saved filter while filtering is enabled, ends the inner grid's update and
        /// restores the colour rules. It then reselects the saved rows, recolours the focused cell,
        /// and reruns UpravSloupce if that was called during the update. Example:
        /// BeginUpdate(true), SelectRows(new[] {2, 5}), EndUpdate() ends with rows 2 and 5 selected
        /// again after rebinding.
        /// </summary>
        public void EndUpdate()
        {
            pocetBeginUpdate--;
            if (pocetBeginUpdate == 0)
            {
                if (odebranZdrojVBeginUpd)
                {
                    this.grid.DataSource = this.sourceView;
                    if (this.filterEnabled && this.tmpRowFilter != null && this.tmpRowFilter.Length > 0)
                        this.FiltrujSe(this.tmpRowFilter);
                }
                grid.EndUpdate();
                // The colour rules are restored only as data here; they are turned into format
                // conditions again by the next SetDataTable that creates columns.
                this.colorStyles = this.tempGridSlyles;
                this.tempGridSlyles = null;

                if (odebranZdrojVBeginUpd)
                {
                    if (oznaceneRadkyProBegUpd != null)
                    {
                        this.SelectRows(oznaceneRadkyProBegUpd);
                        ShowSelectedRow();
                    }
                    oznaceneRadkyProBegUpd = null;
                    nastavFocusedCellStyle();
                    if (volanoUpravSloupcePoBeginUpd)
                        UpravSloupce();
                }
            }
        }

        /// <summary>
        /// Handles to reselect after a detached update; the selection methods refresh it while the
        /// source is detached.
        /// </summary>
        private int[] oznaceneRadkyProBegUpd = null;
        /// <summary>
        /// Whether the outermost BeginUpdate unbound the data source.
        /// </summary>
        private bool odebranZdrojVBeginUpd = false;
        private bool volanoUpravSloupcePoBeginUpd = false;
        /// <summary>
        /// Nesting depth of BeginUpdate. RefreshPoSelectionChanged stays silent while it is above
        /// 0.
        /// </summary>
        private int pocetBeginUpdate = 0;

    }


}
