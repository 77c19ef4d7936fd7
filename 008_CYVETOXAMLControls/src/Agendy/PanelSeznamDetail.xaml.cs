/*
 * Hosts an agenda's list control and an optional detail control in one WPF layout, and wraps
 * Windows Forms controls in WindowsFormsHost. The agenda given to the constructor supplies the
 * heading text, loading-state events, the default detail size and position, and the key for user
 * settings. Assigning MenuAgendy rebuilds the list's context menu and the side button bar. Loading
 * notifications from the agenda or from the list's data grid pass through probihaNacitaniDatEvent,
 * which sets a wait cursor and a red heading that shows the status text. Detail placement lives in
 * lastDetailPosition and detailVisible and is applied by SetDetailPosition. SaveOptionToXML writes
 * visibility, split percentages, position and button-bar width under a per-agenda key, and
 * ReadOptionFromXML reads them back and re-applies the layout.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using CYVETO.XAMLControls.Basic;
using System.Windows.Forms.Integration;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Interaction logic for PanelSeznamDetail.xaml
    /// </summary>
    public partial class PanelSeznamDetail : CYVETOUserControl, CYVETO.CYVETOFramework.IOptionToXML
    {
        private CYVETO.CYVETOFramework.PraAgenda agenda;

        /// <summary>
        /// Set only by the constructor and cleared by CYVETODispose. It may be null; the layout and
        /// heading code then falls back to built-in defaults and an empty label.
        /// </summary>
        public CYVETO.CYVETOFramework.PraAgenda Agenda
        {
            get { return agenda; }
            private set { agenda = value; }
        }

        /// <summary>
        /// Holds status text while loading is reported and null otherwise. refreshNadpisNadAgendou
        /// uses it to choose the red heading style and to append the text in brackets.
        /// </summary>
        private string probihaNacitaniDatText = "";
        /// <summary>
        /// Holds the button-bar column width in pixels. It stays 0 until panelButtonBar_SizeChanged
        /// or ReadOptionFromXML sets it, and wherever it is applied it is raised to at least 80.
        /// </summary>
        private double nastaveniButtonGroudWidth = 0;
        /// <summary>
        /// A new host is created each time a Windows Forms control is added to the list or to the
        /// detail.
        /// </summary>
        private WindowsFormsHost hostSeznam;
        private WindowsFormsHost hostDetail;
        private CYVETO.CYVETOFramework.AvSeznamMenu menuAgendy;
        /// <summary>
        /// Holds the list control when it implements IDataGridProAgendu. The reference is kept so
        /// that CYVETODispose can detach the loading handler from it.
        /// </summary>
        private CYVETO.Prizpusobeni.IDataGridProAgendu dataGrid = null;
        /// <summary>
        /// Once SetNoDetail sets this, SetDetailPosition and ShowHideDetail return without doing
        /// anything. No shown code resets it.
        /// </summary>
        private bool hasNoDetail = false;

        #region RELEASE GC

        /// <summary>
        /// Detaches the handlers added by the constructor and by setProbihaNacitaniDat, disposes
        /// the agenda menu and drops references before the base disposal runs.
        /// </summary>
        public override void CYVETODispose()
        {
            if (dpSeznam != null)
            {
                // Removing a freshly created delegate works because delegate equality compares
                // target and method, so it matches the handler that was added.
                dpSeznam.SizeChanged -= new SizeChangedEventHandler(dpSeznam_SizeChanged);
                dpSeznam = null;
            }
            if (btnClose != null)
            {
                btnClose.Click -= new EventHandler(btnClose_Click);
            }
            if (panelButtonBar != null)
            {
                panelButtonBar.SizeChanged -= new SizeChangedEventHandler(panelButtonBar_SizeChanged);
                panelButtonBar = null;
            }
            if (dataGrid != null)
            {
                dataGrid.ProbihaNacitaniDatEvent -= new WinControls.Agendy.ProbihaNacitaniDatDelegate(probihaNacitaniDatEvent);
                dataGrid = null;
            }
            if (menuAgendy != null)
            {
                menuAgendy.Dispose();
                menuAgendy = null;
            }
            Agenda = null;
            this.KeyDown -= new KeyEventHandler(PanelSeznamDetail_KeyDown);

            base.CYVETODispose();
        }

        #endregion RELEASE GC

        #region CONSTUCTOR

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_agenda">Agenda vlastnící panel seznam. Není li <b>null</b> je možné díky ní zjistit
        /// jestli je aktivní nějaký filtr a řídit se tím v agend ě</param>
        public PanelSeznamDetail(CYVETO.CYVETOFramework.PraAgenda _agenda)
            : base()
        {
            // InitializeComponent must run first, because the named elements used below are
            // created there.
            InitializeComponent();
            Agenda = _agenda;
            dpSeznam.SizeChanged += new SizeChangedEventHandler(dpSeznam_SizeChanged);
            btnClose.Click += new System.EventHandler(btnClose_Click);

            // This must come after Agenda is assigned, since it reads the agenda's default detail
            // location.
            preberDefaultUmisteniDetailuZAgendy();

            // default styly
            Utils.ThemeUtils.SetStyle(pnlNadpisAgenda, "NadpisAgendaTemplate");
            Utils.ThemeUtils.SetStyle(btnClose, "CloseButton");

            Utils.ThemeUtils.SetStyle(splitter, "SeznamAgendSplitter");
            Utils.ThemeUtils.SetStyle(panelButtonBarContentControl, "BorderBasic");

            if (_agenda != null)
            {
                // The two trailing event arguments are ignored. The agenda's processing state goes
                // to the same handler the data grid uses, with null passed for the grid's first
                // argument.
                _agenda.ZmenaProbihaZpracovaniDatEvent += new CYVETO.CYVETOFramework.PraAgenda.ZmenaProbihaZpracovaniDatDelegate((agenda_id, probiha, text, lzeUkoncitAgendu, zvyraznit) => { probihaNacitaniDatEvent(agenda_id, probiha, text); });
                _agenda.ZmenaNadpisNadAgendouEvent += new CYVETO.CYVETOFramework.StringDelegate((nadpisNadAgendou) => { SetAgendaNadpis(nadpisNadAgendou); });
                // Agendas that the user may not close get no close button.
                if (!_agenda.UzivatelMuzeZavritAgendu)
                    btnClose.Visibility = Visibility.Collapsed;
            }

            panelButtonBar.SizeChanged += new SizeChangedEventHandler(panelButtonBar_SizeChanged);
            this.KeyDown += new KeyEventHandler(PanelSeznamDetail_KeyDown);
        }

        #endregion CONSTRUCTOR

        #region PUBLIC METHODS

        /// <summary>
        /// Saves this panel's layout first, then lets the detail control save its own settings
        /// under the caller's identifier.
        /// </summary>
        public void SaveOptionToXML(string agenda_id)
        {
            SaveOptionToXML();
                        
            //uložit nastavení detail agendy
            //volá se tato metoda protože, v mnohých agendách je potřeba uložit nastavení jiným identifikátorem
            //(neafektovaným editací nebo přidáním záznamu)

            if (dpDetail.Children.Count > 0)
            {
                // Only the first child is checked; addCtrlToDetail clears the panel before adding,
                // so it holds at most one. A Windows Forms detail sits inside hostDetail, so this
                // check sees the host and not the control.
                object obj = dpDetail.Children[0];
                if (obj is CYVETO.CYVETOFramework.IOptionToXMLParam)
                {
                    ((CYVETO.CYVETOFramework.IOptionToXMLParam)obj).SaveOptionToXML(agenda_id);
                }
            }

            // The setter calls addContextMenuToSeznam, which does nothing when the menu is null.
            // The context menu and the buttons already built therefore stay on screen.
            MenuAgendy = null;
        }

        /// <summary>
        /// Returns the agenda's default detail size, else 50. It serves as the percentage fallback
        /// when no DetailHeight or DetailWidth setting is stored.
        /// </summary>
        private double vratDefaultVelikostDetailuZAgendy()
        {
            if (Agenda != null && Agenda.DetailSizeDefault != null)
                return (double)Agenda.DetailSizeDefault;
            else
                return 50;
        }

        /// <summary>
        /// Converts by name: the text of DetailLocationDefault must exactly match a DetailLocation
        /// member, for example "Right". Any other text leaves lastDetailPosition unchanged, which
        /// is Bottom at first.
        /// </summary>
        private void preberDefaultUmisteniDetailuZAgendy()
        {
            if (Agenda != null && Enum.IsDefined(typeof(DetailLocation), Agenda.DetailLocationDefault.ToString()))
                lastDetailPosition = (DetailLocation)(Enum.Parse(typeof(DetailLocation), Agenda.DetailLocationDefault.ToString()));
        }

        #region EVENTY

        private void PanelSeznamDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press that reaches this panel is handed to the optimisation log utility.
            Utils.CYVETOOptimalizationLogUtils.ShowLog(e);
        }

        private void panelButtonBar_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A change from a previous width of 0, such as the first layout, is ignored, and so is
            // a change of height only. A width the user drags down to 60 is stored as 80.
            if (e.PreviousSize.Width != 0 && e.PreviousSize.Width != e.NewSize.Width)
                nastaveniButtonGroudWidth = (e.NewSize.Width < 80 ? 80 : e.NewSize.Width);
        }

        #endregion EVENTY

        public CYVETO.CYVETOFramework.AvSeznamMenu MenuAgendy
        {
            get { return menuAgendy; }
            // Each assignment rebuilds the context menu and the button bar from the new menu.
            set { menuAgendy = value; addContextMenuToSeznam(); }
        }

        #endregion PUBLIC METHODS

        #region EVENTS

        private void dpSeznam_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            updateLayout();
        }

        private void updateLayout()
        {
        }

        public void SetAgendaNadpis(string nadpisNadAgendou)
        {
            // This can be called from any thread. Off the UI thread it blocks on Dispatcher.Invoke
            // until the text has been set.
            if (txtNadpis.Dispatcher.CheckAccess())
                txtNadpis.Text = nadpisNadAgendou;
            else
                txtNadpis.Dispatcher.Invoke(new Action(() => txtNadpis.Text = nadpisNadAgendou));
        }

        /// <summary>
        /// Clears the list area, hooks the control's loading state, places the control in cell 0,0
        /// of grid and puts grid back into dpSeznam. addContextMenuToSeznam and SetEnableOnMenuItem
        /// look for a hosted list at grid.Children[2].
        /// </summary>
        public void AddCtrlToSeznam(System.Windows.Controls.Control _ctrl)
        {
            // Clearing first detaches grid, so adding it again below does not fail on an element
            // that already has this parent.
            dpSeznam.Children.Clear();

            setProbihaNacitaniDat(_ctrl);
            if (_ctrl is BasicForms.CYVETOBaseEditForm)
            {
                BasicForms.CYVETOBaseEditForm form = (BasicForms.CYVETOBaseEditForm)_ctrl;
                form.AdjustForSeznam();
            }
            Grid.SetRow(_ctrl, 0);
            Grid.SetColumn(_ctrl, 0);
            grid.Children.Add(_ctrl);
            dpSeznam.Children.Add(grid);
            
        }

        /// <summary>
        /// The Windows Forms variant wraps the control in a new stretched host with a 100×100
        /// minimum before placing it like the WPF variant.
        /// </summary>
        public void AddCtrlToSeznam(System.Windows.Forms.Control _ctrl)
        {
            setProbihaNacitaniDat(_ctrl);

            hostSeznam = new WindowsFormsHost();
            hostSeznam.HorizontalAlignment = HorizontalAlignment.Stretch;
            hostSeznam.VerticalAlignment = VerticalAlignment.Stretch;
            hostSeznam.MinWidth = 100;
            hostSeznam.MinHeight = 100;
            hostSeznam.Child = _ctrl;
            dpSeznam.Children.Clear();
            Grid.SetRow(hostSeznam, 0);
            Grid.SetColumn(hostSeznam, 0);
            grid.Children.Add(hostSeznam);
            dpSeznam.Children.Add(grid);
        }

        /// <summary>
        /// Subscribes to the grid's loading event and at once pushes its current state, so a load
        /// that is already running shows in the heading and cursor. Objects that do not implement
        /// IDataGridProAgendu are ignored.
        /// </summary>
        private void setProbihaNacitaniDat(object grid)
        {
            if (grid is CYVETO.Prizpusobeni.IDataGridProAgendu)
            {
                dataGrid = grid as CYVETO.Prizpusobeni.IDataGridProAgendu;
                dataGrid.ProbihaNacitaniDatEvent += new WinControls.Agendy.ProbihaNacitaniDatDelegate(probihaNacitaniDatEvent);
                probihaNacitaniDatEvent(null, dataGrid.ProbihaNacitaniDat, null);
            }
        }

        /// <summary>
        /// The uid argument is not used. For example, loading with no text yields a red heading
        /// "&lt;Label&gt; [probíhá načítání dat agendy...]" and a wait cursor; a false state clears
        /// the text and restores the normal style and cursor.
        /// </summary>
        private void probihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
        {
            if (probihaNacitaniDat)
            {
                if (String.IsNullOrEmpty(text))
                    probihaNacitaniDatText = "probíhá načítání dat agendy...";
                else
                    probihaNacitaniDatText = text;
                setCursor(true);
            }
            else
            {
                probihaNacitaniDatText = null;
                setCursor(false);
            }
            refreshNadpisNadAgendou();
            // DoEvents on the main application form object is called after every state change,
            // including the one pushed right after subscribing.
            CYVETO.Prizpusobeni.CYVETOAplication.Instance.GetMainAppFormObject().DoEvents();
        }

        private void setCursor(bool wait)
        {
            if (this.Dispatcher.CheckAccess())
                this.Cursor = (wait == true ? Cursors.Wait : null);
            else
                this.Dispatcher.Invoke(new Action(() => { this.Cursor = (wait == true ? Cursors.Wait : null); }));
        }

        private void refreshNadpisNadAgendou()
        {
            // The heading is always rebuilt from the agenda label, so any text set earlier through
            // ZmenaNadpisNadAgendouEvent is replaced here.
            String nadpis = (Agenda != null ? Agenda.Label : "");
            if (!String.IsNullOrEmpty(probihaNacitaniDatText))
            {
                Utils.ThemeUtils.SetStyle(pnlNadpisAgenda, "NadpisAgendaTemplateRed");

                nadpis += String.Format(" [{0}]", probihaNacitaniDatText);
            }
            else
                Utils.ThemeUtils.SetStyle(pnlNadpisAgenda, "NadpisAgendaTemplate");

            SetAgendaNadpis(nadpis);
        }

        /// <summary>
        /// Builds a new context menu and button bar from MenuAgendy and does nothing while it is
        /// null. Each item can appear in the menu, in the bar or in both, depending on its item
        /// locations.
        /// </summary>
        private void addContextMenuToSeznam()
        {
            if (MenuAgendy != null)
            {
                CYVETO.XAMLControls.Basic.CYVETOContextMenu cm = new CYVETO.XAMLControls.Basic.CYVETOContextMenu();

                // A hosted Windows Forms list at grid.Children[2] that implements
                // IOldContextMenuForXaml also receives the agenda menu.
                if (grid.Children.Count > 2 && grid.Children[2] is WindowsFormsHost)
                {
                    WindowsFormsHost host = (WindowsFormsHost)grid.Children[2];
                    System.Windows.Forms.Control _control = host.Child;
                    if (_control is CYVETO.Sys.XamlPrizpusobeni.IOldContextMenuForXaml)
                        ((CYVETO.Sys.XamlPrizpusobeni.IOldContextMenuForXaml)_control).ZapojStareMENUZXaml(MenuAgendy);
                }

                panelButtonBar.Children.Clear();

                for (int i = 0; i < MenuAgendy.Items.Length; i++)
                {
                    if (MenuAgendy.Items[i].ObsahujeItemLocation(CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.contextMenu))
                    {
                        CYVETO.XAMLControls.Basic.CYVETOMenuItem itemMenu = new CYVETO.XAMLControls.Basic.CYVETOMenuItem(MenuAgendy.Items[i]);
                        itemMenu.Click += new EventHandler(item_Click);
                        cm.Items.Add(itemMenu);

                        // A separator is added only after an item that is itself in the context
                        // menu.
                        if (MenuAgendy.Items[i].ObsahujeItemLocation(CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.addSeparator))
                        {
                            CYVETO.XAMLControls.Basic.CYVETOSeparator separator = new CYVETO.XAMLControls.Basic.CYVETOSeparator();
                            cm.Items.Add(separator);
                        }
                    }

                    if (MenuAgendy.Items[i].ObsahujeItemLocation(CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.buttonBar))
                    {
                        CYVETO.XAMLControls.Basic.CYVETOButton itemButton = new CYVETO.XAMLControls.Basic.CYVETOButton(MenuAgendy.Items[i]);
                        // Only the menu's first item can become the default button. If that item
                        // is not a bar button, no button is the default.
                        itemButton.IsDefault = (i == 0);
                        Utils.ThemeUtils.SetStyle(itemButton, "CYVETOButtonBarTemplate");
                        itemButton.Height = 23;
                        itemButton.Margin = new Thickness(10, 7, 6, 0);
                        // Removes the "&" access-key markers, so "&Nový" shows as "Nový".
                        itemButton.Content = MenuAgendy.Items[i].Label.Replace("&", "");
                        itemButton.Click += new EventHandler(itemButtonBar_Click);
                        panelButtonBar.Children.Add(itemButton);
                    }
                }
                nastavViditelnostButtonBaru();
                dpSeznam.ContextMenu = cm;
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            // Both click handlers pass the clicked element and the current menu to the top
            // navigation panel, which carries out the action.
            HorniNavigacniPanel.PerformAgendaMenuClick(this.MenuAgendy, (System.Windows.Controls.MenuItem)sender);
        }

        private void itemButtonBar_Click(object sender, EventArgs e)
        {
            HorniNavigacniPanel.PerformAgendaMenuClick(this.MenuAgendy, (CYVETO.XAMLControls.Basic.CYVETOButton)sender);
        }

        /// <summary>
        /// Pokud jsou buttony(tlačítka vytvořený na paskách) v pásce(GUID:e68dbffe-ea93-4ccf-a8d8-bf088df74af4) zobrazí se sloupec
        /// a splitter s tlačítky, jinak se nechá sloupec a splitter schován.
        /// ButtonBar buttony vznikly na základě menu agendy
        /// </summary>
        private void nastavViditelnostButtonBaru()
        {
            // Column 2 of grid holds the button bar. With buttons present it gets the stored width
            // with an 80 px minimum, so a stored 0 gives 80; with none, the column and splitter
            // collapse to zero width.
            if (panelButtonBar.Children.Count > 0)
            {
                splitter.Visibility = Visibility.Visible;
                panelButtonBarContentControl.Visibility = Visibility.Visible;
                grid.ColumnDefinitions[2].Width = new GridLength(nastaveniButtonGroudWidth < 80 ? 80 : nastaveniButtonGroudWidth, GridUnitType.Pixel);
            }
            else
            {
                splitter.Visibility = Visibility.Collapsed;
                panelButtonBarContentControl.Visibility = Visibility.Collapsed;
                grid.ColumnDefinitions[2].Width = new GridLength(0, GridUnitType.Pixel);
            }
        }

        /// <summary>
        /// A null argument collapses the detail and its splitter and gives the top row the whole
        /// height. Any other object shows both and resets the split to 60/40. An object that is
        /// neither a UIElement nor a Windows Forms control is not added, but the panels are still
        /// shown.
        /// </summary>
        public void AddCtrlToDetail(System.Object _ctrl)
        {
            if (_ctrl != null)
            {
                splitterSeznamDetail.Visibility = Visibility.Visible;
                dpDetail.Visibility = Visibility.Visible;

                if (_ctrl is System.Windows.UIElement)
                    addCtrlToDetail((System.Windows.UIElement)_ctrl);
                if (_ctrl is System.Windows.Forms.Control)
                    addCtrlToDetail((System.Windows.Forms.Control)_ctrl);

                // These star heights replace any split restored by ReadOptionFromXML. The
                // placement is not reapplied here; that happens only through SetDetailPosition or
                // ShowHideDetail.
                horniGridRow.Height = new GridLength(60, GridUnitType.Star);
                spodniGridRow.Height = new GridLength(40, GridUnitType.Star);
            }
            else
            {
                splitterSeznamDetail.Visibility = Visibility.Collapsed;
                dpDetail.Visibility = Visibility.Collapsed;

                horniGridRow.Height = new GridLength(100, GridUnitType.Star);
                spodniGridRow.Height = new GridLength(0);
            }
        }

        private void addCtrlToDetail(System.Windows.UIElement _ctrl)
        {
            if (_ctrl != null)
            {
                BasicForms.CYVETOBaseEditForm.OdstranPovinnePolozky(_ctrl);
                dpDetail.Children.Clear();
                dpDetail.Children.Add(_ctrl);

                // Only the flag changes here; the detail takes its remembered position the next
                // time SetDetailPosition runs.
                detailVisible = true;
            }
        }

        private void addCtrlToDetail(System.Windows.Forms.Control _ctrl)
        {
            if (_ctrl != null)
            {
                hostDetail = new WindowsFormsHost();
                hostDetail.Child = _ctrl;
                hostDetail.HorizontalAlignment = HorizontalAlignment.Stretch;
                hostDetail.VerticalAlignment = VerticalAlignment.Stretch;
                hostDetail.MinWidth = 100;
                hostDetail.MinHeight = 100;

                dpDetail.Children.Clear();
                dpDetail.Children.Add(hostDetail);

                if (_ctrl is WinControls.Interfaces.AvISynchronize)
                    ((WinControls.Interfaces.AvISynchronize)_ctrl).IsHidden = false;

                detailVisible = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The agenda is closed through MainFrame only when it has a non-empty ID.
            if (Agenda != null && !String.IsNullOrEmpty(Agenda.ID))
                MainFrame.RefToME.ZavriAgenduSeVsimVsudy(Agenda.ID);
        }

        #endregion EVENTS

        #region M84530 - umožnit propojit detail a seznam
        public void SetNoDetail()
        {
            // The detail is hidden before the flag is set, because ShowHideDetail returns
            // immediately once hasNoDetail is true.
            ShowHideDetail(false);
            hasNoDetail = true;
        }
        #endregion M84530 - umožnit propojit detail a seznam

        public void SetNadpisNadAgendouVisible(bool visible)
        {
            if (visible)
            {
                pnlNadpisAgenda.Visibility = Visibility.Visible;
                // The heading row is given 40 px when shown and 0 px when hidden.
                rowNadpisAgendy.Height = new GridLength(40);
            }
            else
            {
                pnlNadpisAgenda.Visibility = Visibility.Collapsed;
                rowNadpisAgendy.Height = new GridLength(0);
            }
        }
        
        /// <summary>
        /// Member names are stored as text in the DetailPosition setting and read back with
        /// Enum.Parse, so renaming a member makes stored values fail to parse.
        /// </summary>
        public enum DetailLocation { Top, Bottom, Right, Left }

        /// <summary>
        /// Keeps the requested position even while the detail is hidden, so showing the detail
        /// again restores it.
        /// </summary>
        private DetailLocation lastDetailPosition = DetailLocation.Bottom;
        private bool detailVisible = false;

        /// <summary>
        /// Lays out the list, the splitter and the detail in rows 1–3 or columns 0–2 of their
        /// parent grid. For example, Right with a visible detail puts the list in column 0, the
        /// splitter in 1 and the detail in 2, all in row 1 spanning 3 rows.
        /// </summary>
        public void SetDetailPosition(DetailLocation _kam)
        {
            if (!hasNoDetail)//M84530 - umožnit propojit detail a seznam
            {
                lastDetailPosition = _kam;

                int rowSpan = 1;
                int colSpan = 1;
                bool delitPodleVysky = true;

                // A hidden detail is always laid out as Bottom, while lastDetailPosition keeps the
                // requested value.
                if (!detailVisible)
                    _kam = DetailLocation.Bottom;

                switch (_kam)
                {
                    case DetailLocation.Bottom:
                        dpSeznam.SetValue(Grid.RowProperty, 1);
                        splitterSeznamDetail.SetValue(Grid.RowProperty, 2);
                        splitterSeznamDetail.ResizeDirection = GridResizeDirection.Rows;
                        dpDetail.SetValue(Grid.RowProperty, 3);
                        break;
                    case DetailLocation.Top:
                        dpSeznam.SetValue(Grid.RowProperty, 3);
                        splitterSeznamDetail.SetValue(Grid.RowProperty, 2);
                        splitterSeznamDetail.ResizeDirection = GridResizeDirection.Rows;
                        dpDetail.SetValue(Grid.RowProperty, 1);
                        break;
                    case DetailLocation.Left:
                        delitPodleVysky = false;
                        dpSeznam.SetValue(Grid.ColumnProperty, 2);
                        splitterSeznamDetail.SetValue(Grid.ColumnProperty, 1);
                        splitterSeznamDetail.ResizeDirection = GridResizeDirection.Columns;
                        dpDetail.SetValue(Grid.ColumnProperty, 0);
                        break;
                    case DetailLocation.Right:
                        delitPodleVysky = false;
                        dpSeznam.SetValue(Grid.ColumnProperty, 0);
                        splitterSeznamDetail.SetValue(Grid.ColumnProperty, 1);
                        splitterSeznamDetail.ResizeDirection = GridResizeDirection.Columns;
                        dpDetail.SetValue(Grid.ColumnProperty, 2);
                        break;
                }

                // A vertical split puts all three in column 0 spanning 3 columns with a 10 px high
                // splitter. A horizontal split puts them in row 1 spanning 3 rows with a 10 px
                // wide splitter.
                if (delitPodleVysky)
                {
                    dpSeznam.SetValue(Grid.ColumnProperty, 0);
                    splitterSeznamDetail.SetValue(Grid.ColumnProperty, 0);
                    dpDetail.SetValue(Grid.ColumnProperty, 0);

                    splitterSeznamDetail.VerticalAlignment = VerticalAlignment.Center;
                    splitterSeznamDetail.HorizontalAlignment = HorizontalAlignment.Stretch;
                    splitterSeznamDetail.Height = 10;
                    splitterSeznamDetail.Width = Double.NaN;
                    
                    colSpan = 3;
                }
                else
                {
                    dpSeznam.SetValue(Grid.RowProperty, 1);
                    splitterSeznamDetail.SetValue(Grid.RowProperty, 1);
                    dpDetail.SetValue(Grid.RowProperty, 1);

                    splitterSeznamDetail.VerticalAlignment = VerticalAlignment.Stretch;
                    splitterSeznamDetail.HorizontalAlignment = HorizontalAlignment.Center;
                    splitterSeznamDetail.Height = Double.NaN;
                    splitterSeznamDetail.Width = 10;

                    rowSpan = 3;
                }
                if (detailVisible)
                    dpDetail.Visibility = Visibility.Visible;
                else
                {
                    dpDetail.Visibility = Visibility.Collapsed;
                    // With the detail hidden, the list spans all three rows and all three columns
                    // and so fills the area alone.
                    rowSpan = 3; colSpan = 3;
                }
                splitterSeznamDetail.Visibility = dpDetail.Visibility;
            
                dpSeznam.SetValue(Grid.ColumnSpanProperty, colSpan);
                splitterSeznamDetail.SetValue(Grid.ColumnSpanProperty, colSpan);
                dpDetail.SetValue(Grid.ColumnSpanProperty, colSpan);

                dpSeznam.SetValue(Grid.RowSpanProperty, rowSpan);
                splitterSeznamDetail.SetValue(Grid.RowSpanProperty, rowSpan);
                dpDetail.SetValue(Grid.RowSpanProperty, rowSpan);
            }
        }

        public bool DetailVisible
        {
            get { return detailVisible; }
            // Only stores the flag, without relayout or a menu update. ShowHideDetail does both.
            set 
            {
                detailVisible = value; 
            }
        }

        public void ShowHideDetail(bool _visible)
        {
            if (!hasNoDetail)//M84530 - umožnit propojit detail a seznam
            {
                detailVisible = _visible;
                // The remembered position is reapplied so the new visibility takes effect, and the
                // top panel's menu state is then updated to match.
                SetDetailPosition(lastDetailPosition);
                SetMenuItemDleDetailu();
            }
        }

        /// <summary>
        /// Looks for the UID in three places and changes the first match in each: the WPF context
        /// menu, the context menu of a hosted AvSeznamSCudly list, and the button-bar buttons. A
        /// UID found nowhere changes nothing.
        /// </summary>
        public void SetEnableOnMenuItem(string UID, bool enable)
        {
            if (dpSeznam.ContextMenu is CYVETO.XAMLControls.Basic.CYVETOContextMenu)
            {
                foreach (var item in dpSeznam.ContextMenu.Items)
                {
                    if (item is CYVETOMenuItem)
                    {
                        CYVETOMenuItem menuItem = (CYVETOMenuItem)item;
                        if (menuItem.UID == UID)
                        {
                            //v AvSeznamSCudly v contextmenu jsou disablovany řádky na základě nějakých filtrů v Enabled, nedá se to takto změnit..
                            menuItem.IsEnabled = enable;
                            break;
                        }
                    }
                }
            }
            if (this.grid.Children.Count > 2 && this.grid.Children[2] is System.Windows.Forms.Integration.WindowsFormsHost)
            {
                System.Windows.Forms.Integration.WindowsFormsHost host = (System.Windows.Forms.Integration.WindowsFormsHost)this.grid.Children[2];
                System.Windows.Forms.Control _control = host.Child;
                if (_control is CYVETO.WinControls.Agendy.AvSeznamSCudly)
                {
                    WinControls.Basic.AvContextMenu acm = ((CYVETO.WinControls.Agendy.AvSeznamSCudly)_control).ContextMenuStrip as CYVETO.WinControls.Basic.AvContextMenu;
                    if (acm != null)
                    {
                        WinControls.Basic.AvMenuItem menuItemToChange = acm.MenuItems.OfType<WinControls.Basic.AvMenuItem>().FirstOrDefault(c => c.UID == UID);
                        if (menuItemToChange != null)
                        {
                            menuItemToChange.Enabled = enable;
                        }
                    }
                }
            }
            // If MenuAgendy is null, for example after SaveOptionToXML(string) has cleared it,
            // the buttons still on screen are searched directly.
            bool obsahujeButtonBarButton = this.MenuAgendy == null || this.MenuAgendy.Items.Any(c => c.ObsahujeItemLocation(CYVETOFramework.AvSeznamMenu.Item.ItemLocation.buttonBar));
            if (obsahujeButtonBarButton)
            {
                CYVETO.XAMLControls.Basic.CYVETOButton button = this.panelButtonBar.Children.OfType<CYVETO.XAMLControls.Basic.CYVETOButton>().FirstOrDefault(c => c.UID == UID);
                if (button != null)
                {
                    button.IsEnabled = enable;
                }
            }
        }

        /// <summary>
        /// nastaví enable/visible itemů v HorniPanelu v závislosti na tom, jestli je zobrazený detail
        /// </summary>
        public void SetMenuItemDleDetailu()
        {
            // Does nothing when MainFrame.RefToME is null.
            if (MainFrame.RefToME != null)
            {
                if (DetailVisible)
                    MainFrame.RefToME.HorniNavigacniPanel.SetMenu(HorniNavigacniPanel.SetMenuType.DetailZobrazen);
                else
                    MainFrame.RefToME.HorniNavigacniPanel.SetMenu(HorniNavigacniPanel.SetMenuType.DetailSchovan);
            }
        }


        /// <summary>
        /// Collects key/value pairs under
        /// "AvMainMdiContainer\SeznamDetail\&lt;IDForUserSettings&gt;" and writes them in one
        /// SetProperty call that takes a key array and a value array.
        /// </summary>
        public void SaveOptionToXML()
        {
            try
            {
                String key = "AvMainMdiContainer\\SeznamDetail\\" + Agenda.IDForUserSettings;

                CYVETO.CYVETOFramework.TransparentProxy.PoleProSetProperty poleProSetProperty = new CYVETO.CYVETOFramework.TransparentProxy.PoleProSetProperty();

                poleProSetProperty.PridejDoPoleProSetProperty(key + "\\SchovavatNadpisAGroup", this.pnlNadpisAgenda.Visibility.ToString());
                double levyGridPomer = 0;
                // Only the split that matches the position is measured. With columns of 300 and
                // 700 px the width is stored as 30.1; the unmeasured dimension is stored as 0,
                // which ReadOptionFromXML turns into 50.
                if (lastDetailPosition != DetailLocation.Top && lastDetailPosition != DetailLocation.Bottom)
                    levyGridPomer = Math.Floor(spocitejProcenta(levyGridColumn.ActualWidth, pravyGridColumn.ActualWidth)) + 0.1;
                double horniGridPomer = 0;
                if (lastDetailPosition != DetailLocation.Left && lastDetailPosition != DetailLocation.Right)
                    horniGridPomer = Math.Floor(spocitejProcenta(horniGridRow.ActualHeight, spodniGridRow.ActualHeight)) + 0.1;

                // The flag is stored as "true" or "false"; Convert.ToBoolean reads it back
                // regardless of case.
                poleProSetProperty.PridejDoPoleProSetProperty(key + "\\ShowDetail", DetailVisible.ToString().ToLower());
                poleProSetProperty.PridejDoPoleProSetProperty(key + "\\DetailHeight", horniGridPomer.ToString());
                // Numbers are written with the current culture's ToString, which is why
                // ReadOptionFromXML replaces "." with "," before parsing.
                poleProSetProperty.PridejDoPoleProSetProperty(key + "\\DetailWidth", levyGridPomer.ToString());
                poleProSetProperty.PridejDoPoleProSetProperty(key + "\\DetailPosition", lastDetailPosition.ToString());

                poleProSetProperty.PridejDoPoleProSetProperty(key + "\\AvButtonGroup1Width", this.nastaveniButtonGroudWidth.ToString());

                object[] naPredani = poleProSetProperty.VratPoleProSetProperty();
                poleProSetProperty = null;
                CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty((string[])naPredani[0], (string[])naPredani[1]);
            }
            catch (Exception ex)
            {
                // Any failure, including one caused by a null Agenda, is reported through
                // UserErrors with the session ID and login name and is not rethrown.
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Restores the settings saved by SaveOptionToXML and does nothing without an agenda.
        /// Missing keys fall back to a shown detail, the agenda's default size and position, and a
        /// button-bar width of 0.
        /// </summary>
        public void ReadOptionFromXML()
        {
            if (Agenda != null)
            {
                String key = "AvMainMdiContainer\\SeznamDetail\\" + Agenda.IDForUserSettings;

                DetailVisible = Convert.ToBoolean(CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(key + "\\ShowDetail", "true"));

                string horniGridPomerLenght = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(key + "\\DetailHeight", vratDefaultVelikostDetailuZAgendy().ToString());
                Double horniGridPomerL = 0;
                // The stored text has "." replaced by "," and is then parsed with the current
                // culture. A failed parse leaves 0, which the range check below turns into 50.
                Double.TryParse(horniGridPomerLenght.Replace(".", ","), out horniGridPomerL);
                // Values of 10 or less, and of 90 or more, become 50. A stored "30,1" gives a top
                // row of 30.1* and a bottom row of 69.9*.
                if (horniGridPomerL <= 10 || horniGridPomerL >= 90)
                    horniGridPomerL = 50;
                if (horniGridPomerL > 10)
                {
                    horniGridRow.Height = new GridLength(horniGridPomerL, GridUnitType.Star);

                    spodniGridRow.Height = new GridLength(100d - horniGridPomerL, GridUnitType.Star);
                }

                // The column split is read the same way as the row split: "30,1" gives 30.1* to
                // the left column and 69.9* to the right.
                string levyGridPomerLenght = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(key + "\\DetailWidth", vratDefaultVelikostDetailuZAgendy().ToString());
                Double levyGridPomerL = 0;
                Double.TryParse(levyGridPomerLenght.Replace(".", ","), out levyGridPomerL);
                if (levyGridPomerL <= 10 || levyGridPomerL >= 90)
                    levyGridPomerL = 50;
                if (levyGridPomerL > 10)
                {
                    levyGridColumn.Width = new GridLength(levyGridPomerL, GridUnitType.Star);

                    pravyGridColumn.Width = new GridLength(100d - levyGridPomerL, GridUnitType.Star);
                }
                // Resetting to the agenda's default first makes that default the fallback for a
                // missing DetailPosition key.
                preberDefaultUmisteniDetailuZAgendy();
                // Enum.Parse throws for a stored name that is not a DetailLocation member, and
                // nothing in this method catches it.
                DetailLocation navrh = (DetailLocation)(Enum.Parse(typeof(DetailLocation), CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(key + "\\DetailPosition", lastDetailPosition.ToString())));
                lastDetailPosition = navrh;
                SetDetailPosition(lastDetailPosition);

                string ABG = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(key + "\\AvButtonGroup1Width", "0");
                // A failed parse leaves 0 here; the width, at least 80, is applied only when buttons
                // already exist, and nastavViditelnostButtonBaru raises anything under 80 to 80 on
                // the next rebuild.
                Double.TryParse(ABG, out nastaveniButtonGroudWidth);
                if (panelButtonBar.Children.Count > 0)
                    grid.ColumnDefinitions[2].Width = new GridLength(nastaveniButtonGroudWidth < 80 ? 80 : nastaveniButtonGroudWidth, GridUnitType.Pixel);

                // This is the inherited UIElement.UpdateLayout, which forces a layout pass at
                // once; it is not the private updateLayout.
                this.UpdateLayout();
            }
        }

        /// <summary>
        /// Returns the first value's share of the sum as a whole-number percentage: 300 and 700
        /// give 30. If both values are 0 the division is 0/0 and the result is NaN.
        /// </summary>
        private double spocitejProcenta(double hodnota1, double hodnota2)
        {
            double vysledek = 0;
            vysledek = (hodnota1 / (hodnota1 + hodnota2)) * 100;
            vysledek = Math.Round(vysledek);
            return vysledek;
        }
    }
}
