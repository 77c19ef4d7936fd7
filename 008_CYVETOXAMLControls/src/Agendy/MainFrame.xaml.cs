/*
 * Main WPF shell of the client. Construction shows a splash screen, applies the theme and
 * registers an application-wide handler for unhandled exceptions. It then builds the top
 * navigation panel, the running-agenda panel, the status bar and the login control, and starts a
 * dispatcher timer. A successful login runs poPrihlaseni, which loads rights, the agenda list and
 * user settings on parallel tasks, then opens the startup agendas or the agenda list. Each open
 * agenda is a PanelSeznamDetail kept in seznamOtevrenychAgend under its ID. SwitchTo places a
 * panel into pnlSeznamDetail and records it in lastGuid, which the shortcut handling later reads.
 * The timer raises ClientRefreshEvent, and each of its handlers throttles itself by its own
 * timestamp. Logout closes every agenda, saves layout options, resets the status bar and shows the
 * login control again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using CYVETO.Client;
using CYVETO.Core.UserVariables;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.Sys;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Utils;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Utils;

using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml;
using System.Windows.Threading;

using System.Windows.Forms.Integration;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.XAMLControls.WinFormsZpetnaKompatibilita;
using StartUpUtils = CYVETO.XAMLControls.Utils.StartUpUtils;
using CykloInterfaces = CYVETO.Sys.CykloInterfaces;

namespace CYVETO.XAMLControls.Agendy
{
    public partial class MainFrame : CYVETOUserControl, IFormProAgendu, IMainMdiContainer, CYVETO.Prizpusobeni.IMainAppForm
    {

        /// <summary>
        /// Created in initKvulireferencim and hosted in pnlMenu; login, logout, agenda switching
        /// and the agenda list each call its SetMenu with a different mode.
        /// </summary>
        public HorniNavigacniPanel HorniNavigacniPanel;
        /// <summary>
        /// Lists the running agendas; its AgendaClickEvent is the main route by which the user
        /// switches agendas, through panelSpustenychAgend_AgendaClickEvent.
        /// </summary>
        private PanelAgend panelSpustenychAgend;
        /// <summary>
        /// Created lazily by SetLoginWindow and reused for every later login, so its state survives
        /// logout.
        /// </summary>
        public LoginControl LoginC;
        /// <summary>
        /// Stays open through construction and is closed either by MainFrame_Loaded or by the catch
        /// block of initKvulireferencim.
        /// </summary>
        private CYVETO.XAMLControls.Custom.SplashScreen splashScreen;
        /// <summary>
        /// These menu items are kept as fields, not just added to the menu, because checkDockPanel
        /// and the icon handlers switch their IsChecked marks.
        /// </summary>
        private CYVETOMenuItem agendySkryt;
        private CYVETOMenuItem agendySkryvat;
        private CYVETOMenuItem agendyVelkeIkony;
        private CYVETOMenuItem agendyMaleIkony;
        private CYVETOMenuItem agendyVlevo;
        private CYVETOMenuItem agendyVpravo;
        private CYVETOMenuItem agendyNahore;
        private CYVETOMenuItem agendyDole;
        /// <summary>
        /// Side last chosen through checkDockPanel. The icon-size handlers read it to pick the
        /// WrapPanel orientation; before any dock choice it holds the enum default, Left.
        /// </summary>
        private System.Windows.Controls.Dock dockAgend;
        /// <summary>
        /// Set true at the start of poPrihlaseni and false in Logout only after every agenda has
        /// closed.
        /// </summary>
        private bool jePrihlasen = false;

        public bool JePrihlasen
        {
            get { return jePrihlasen; }
            set { jePrihlasen = value; }
        }

        #region eventy formulare

        /// <summary>
        /// Raised on a thread-pool task after the user rights are confirmed, so subscribers must
        /// marshal any UI work themselves.
        /// </summary>
        public event EventHandler UserLogin;
        /// <summary>
        /// Raised synchronously during Logout with null sender and null arguments, after the
        /// settings are saved and before TempUtils.Logout.
        /// </summary>
        public event EventHandler UserLogout;

        #endregion

        #region zapojeni AV Agend

        /// <summary>
        /// Hands start-up of the agenda to Client.Agendy and passes this frame as the host that
        /// receives it.
        /// </summary>
        public void SpustAgendu(IDefiniceAgendy agenda)
        {
            Client.Agendy.SpustAgendu(agenda, this);
        }

        /// <summary>
        /// Sub-agendas are started in exactly the same way as top-level ones.
        /// </summary>
        public void SpustPodAgendu(IDefiniceAgendy agenda)
        {
            SpustAgendu(agenda);
        }

        /// <summary>
        /// Applies to every agenda panel currently shown side by side; OfType skips other children
        /// such as the login control.
        /// </summary>
        public void ShowHideDetail(bool _visible)
        {
            foreach (PanelSeznamDetail wpfPnlDetail in pnlSeznamDetail.Children.OfType<PanelSeznamDetail>())
                wpfPnlDetail.ShowHideDetail(_visible);
        }

        #endregion

        /// <summary>
        /// A synchronous Invoke of an empty delegate at Background priority returns only after
        /// higher-priority work queued on the calling thread's dispatcher, such as rendering and
        /// input, has run. This lets the UI repaint in the middle of long synchronous steps.
        /// </summary>
        public void DoEvents()
        {
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background, new System.Action(delegate { }));
        }

        /// <summary>
        /// On the owning thread the action runs before the method returns; from any other thread it
        /// is only queued, so the caller cannot rely on it having run yet.
        /// </summary>
        public void RunThreadSafe(System.Action a)
        {
            if (this.Dispatcher.CheckAccess()) //pokud je to v dispatcher threadu, na kterym bezi, tak provede
                a();
            else //pokud neni, tak se provede BeginInvoke
                this.Dispatcher.BeginInvoke(a);
        }

        /// <summary>
        /// Keyed by agenda ID, value is the PanelSeznamDetail built for it. Filled by
        /// ZapojAgenduDoObehu, read by SwitchTo, shortcut handling and SetEnableOnMenuItem, emptied
        /// per agenda by ZavriAgendu and wholly on Logout.
        /// </summary>
        internal Hashtable seznamOtevrenychAgend = new Hashtable();

        // the parent container of this instance
        private FrameworkElement cyvetoParentContainer = null;
        /// <summary>
        /// Assigned once in the constructor and exposed read-only.
        /// </summary>
        public FrameworkElement CYVETOParentContainer
        {
            get
            {
                return cyvetoParentContainer;
            }
        }

        /// <summary>
        /// True while the context menu of the open-agenda list is showing, so that the mouse moving
        /// into the menu popup does not trigger auto-hide in pnlAgendy_MouseLeave.
        /// </summary>
        bool otevreneContextMenu = false;

        /// <summary>
        /// Placeholder content swapped into pnlSeznamOAgend while the real agenda list is hidden;
        /// ChangeDock keeps it on the same side as the list.
        /// </summary>
        CYVETOSkrytySeznamOAgend skrytySeznamOAgend = new CYVETOSkrytySeznamOAgend();

        // identifikace posledni otevrene agendy
        string lastGuid = System.Guid.NewGuid().ToString();
        /// <summary>
        /// Makes setDataTransferStatusBarShow subscribe to CallProcedure.CounterChanged only once,
        /// even when the user logs in several times.
        /// </summary>
        bool probihaPoprve = true;
        /// <summary>
        /// Set after the first failed message check and cleared by
        /// spustAutomatickeAkce_nonThreading at each login, so failing checks stop until the next
        /// login.
        /// </summary>
        bool nekontrolovatZpravy = false;
        /// <summary>
        /// Starts true; the first call of spustAutomatickeAkce sets it false and does its one-time
        /// logging and temp cleanup, so that work runs once per instance.
        /// </summary>
        bool automatickeAkcePoprve_done = true; //v prvni smycce timeru opravuje
        /// <summary>
        /// Starts false and becomes true once the refresh handlers are attached, which keeps
        /// repeated logins from attaching them again.
        /// </summary>
        bool automatickeAkcePoprve_nonThreading_done = false;
        /// <summary>
        /// Time of the last performance-tip upload; zalogujPerformanceTips acts only when more than
        /// 30 minutes have passed since.
        /// </summary>
        DateTime posledniZalogujPerformanceTips = DateTime.Now;
        /// <summary>
        /// Time of the last active-user update, compared against
        /// UserFunction.IntervalProClientActiveUserRevivalSeconds.
        /// </summary>
        DateTime lastActiveUserRevival = DateTime.Now;
        /// <summary>
        /// Guards ActiveUserRevival against running again while a previous call is still inside its
        /// server call.
        /// </summary>
        volatile bool activeUserRevival_isRunning = false; //reentrance
        /// <summary>
        /// Own timestamp for UlozNastaveniPrubezne, throttled by the same interval setting as the
        /// active-user update but independent of it.
        /// </summary>
        DateTime lastUlozNastaveniPrubezne = DateTime.Now;
        /// <summary>
        /// Memory size in MB from the last full measurement; counter-only updates reuse it instead
        /// of measuring again.
        /// </summary>
        long posledniZjistovanaPamet = 0;

        /// <summary>
        /// Cache for GetOwnerWindow, filled the first time a Window ancestor is found.
        /// </summary>
        System.Windows.Window ownerWindow = null;

        /// <summary>
        /// Agenda list window built by UkazSeznamAgend and reused until Logout sets it back to
        /// null.
        /// </summary>
        public SeznamDefinovanychAgend OknoSeznamDefinovanychAgend = null;


        public MainFrame(FrameworkElement _parentContainer) 
        {
            initKvulireferencim(_parentContainer);
        }

        /// <summary>
        /// The order matters: RefToME and the application's main-form object are set before
        /// anything calls through CYVETOAplication.MainAppForm, the theme is added before
        /// InitializeComponent, and every named XAML element is used only after
        /// InitializeComponent. Any exception stops the remaining steps, closes the splash and is
        /// reported, so for example the refresh timer is then not started.
        /// </summary>
        private void initKvulireferencim(FrameworkElement _parentContainer)
        {

            try
            {
                cyvetoParentContainer = _parentContainer;
                // definice udalosti
                RefToME = this;
                // Loaded fires only after construction, so the splash stays visible through every
                // step below, including automatic login.
                this.Loaded += new RoutedEventHandler(MainFrame_Loaded); 

                splashScreen = new CYVETO.XAMLControls.Custom.SplashScreen("Inicializace - " + HlavniTrida.Instance.NazevAplikaceDoSplashScreen, CYVETOAplication.Instance.ApplicationIdentifier);
                splashScreen.NastavImage(HlavniTrida.Instance.ObrazekDoSplashScreen);
                splashScreen.Zobraz();
                
                // The theme has to be present before the SetStyle calls below look up the
                // "Border3D" style.
                ThemeSettings.AddThemeToApplication(HlavniTrida.Instance.GetAppTheme());

                RefToME = this;
                CYVETOAplication.Instance.SetMainAppFormObject(RefToME);

                // Subscribed on the application object, so it catches UI-thread exceptions from
                // every window, not only from this control.
                System.Windows.Application.Current.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(Current_DispatcherUnhandledException);
                
                // Creates the named elements such as pnlMenu, pnlAgendy, pnlSeznamDetail and
                // stsAtusBar that the rest of the method uses.
                InitializeComponent();
                
                ThemeUtils.SetStyle(seznamOAgendBorder, "Border3D");
                ThemeUtils.SetStyle(BorderPlnSeznamDetail, "Border3D");

                //handler
                this.KeyUp += new KeyEventHandler(MainFrame_KeyUp);
                
                //predpripraveni proennych pri startu
                StartUpUtils.NahodPromenneAplikace();

                // The condition reduces to "hosted in a browser, or running client/server"; a
                // desktop build in any other mode skips the proxy test.
                if ((BrowserInteropHelper.IsBrowserHosted == false && Enviroment.BezimClientServer) || BrowserInteropHelper.IsBrowserHosted == true)
                {
                    NetKredence.OtestujProxy(null);
                }

                splashScreen.NastavText("Načítání síťové konfigurace pro aplikaci.");
                // The network configuration is read here, before auto-login below makes the first
                // server calls.
                StartUpUtils.ReadRemotingConfig();

                //zapojeni navigace
                CYVETONavigation.MainFrame = this;

                splashScreen.NastavText("Příprava uživatelského prostředí");

                // The top panel has to exist before SetLoginWindow and any SetMenu call, both of
                // which use it.
                HorniNavigacniPanel = new HorniNavigacniPanel(false);
                pnlMenu.Children.Add(HorniNavigacniPanel);
                
                //Spustene agendy
                panelSpustenychAgend = new PanelAgend(false);
                // Starts in list mode; menu choices and ReadOptionFromXML change the mode later,
                // and clicks on agendas are routed to panelSpustenychAgend_AgendaClickEvent.
                panelSpustenychAgend.Zobrazeni = PanelAgend.TypZobrazeni.SpusteneAgendy;
                panelSpustenychAgend.AgendaClickEvent += new PanelAgend.AgendaClick(panelSpustenychAgend_AgendaClickEvent);
                pnlAgendy.Children.Add(panelSpustenychAgend);

                // statusbar
                CYVETOAplication.MainAppForm.SetStatusBarText("10_userInfo", "Uživatel: Nepřihlášen");
                // The numeric key prefixes decide the order: statusBars is sorted by key, so
                // "10_userInfo" shows before "20_verzeApp" and "99_streamBytes" comes last.
                CYVETOAplication.MainAppForm.SetStatusBarText("20_verzeApp", String.Format("Verze: {0}", VersionInfo.VersionDll));

                // When the agenda list panel resizes, a single control in the detail area is given
                // the detail panel's size again.
                pnlSeznamOAgend.SizeChanged += new SizeChangedEventHandler(pnlSeznamOAgend_SizeChanged);

                // The opening and closing handlers keep otevreneContextMenu current, which
                // auto-hide checks.
                pnlSeznamOAgend.ContextMenu = getContextMenuOtevrenySeznamAgenda();
                pnlSeznamOAgend.ContextMenuOpening += new ContextMenuEventHandler(pnlSeznamOAgend_ContextMenuOpening);
                pnlSeznamOAgend.ContextMenuClosing += new ContextMenuEventHandler(pnlSeznamOAgend_ContextMenuClosing);

                // Leaving the open-agenda list with the mouse hides it, but only in auto-hide
                // mode.
                pnlSeznamOAgend.MouseLeave += new MouseEventHandler(pnlAgendy_MouseLeave);

                // Creates the login control; it is placed in the detail area unless it reports
                // automatic login.
                SetLoginWindow();

                // autoLogin
                if (StartUpUtils.ParametryXAML != null)
                {
                    // Only a "cParametrSpusteni" key has any effect: it triggers automatic login,
                    // then loads the stored start parameter and attaches the agenda whose GUID it
                    // names.
                    foreach (string parn in StartUpUtils.ParametryXAML.Keys)
                    {
                        if (parn == "cParametrSpusteni")
                        {
                            LoginC.PrihlasAutomatickyXAMLPar();
                            try
                            {
                                // Built with the current session ID, which exists only because
                                // automatic login ran on the line above; a load failure shows a
                                // message but leaves the user logged in.
                                CYVETO.Sys.cParametrSpusteni av = new CYVETO.Sys.cParametrSpusteni(CYVETO.CYVETOFramework.Session.Current.ID);
                                av = (CYVETO.Sys.cParametrSpusteni)av.ClientLoad(StartUpUtils.ParametryXAML[parn]);
                                cParametrSpusteni.ParametrXaml = av;
                                // The loaded parameter is also kept in the static
                                // cParametrSpusteni.ParametrXaml for later use.
                                TempUtils.ZapojAgenduDoFormu(cParametrSpusteni.ParametrXaml.AgendaGUID.ToString());
                            }
                            catch (Exception e)
                            {
                                CYVETOAplication.MessageBox.Show("Nepodařilo se načíst parametr pro spuštění z databáze.");
                                TempUtils.UkazChybuProLadeni(e);
                            }
                        }
                    }
                }

                //timer pro client refresh
                timerProClientRefreshEvent = new System.Windows.Threading.DispatcherTimer();
                // The interval is in milliseconds. The timer runs from construction on, but until
                // login attaches handlers its ticks only write a log line.
                timerProClientRefreshEvent.Interval = new TimeSpan(0, 0, 0, 0, UserFunction.IntervalProClientRefreshEvent);
                timerProClientRefreshEvent.Tick += new EventHandler(timerProClientRefreshEvent_Tick);
                timerProClientRefreshEvent.Start();
            }
            catch (Exception e)
            {
                if (splashScreen != null)
                    splashScreen.Close();
                // A missing server endpoint gets a plain message; any other startup failure goes
                // to the debugging error display.
                if (e is CYVETOEndpointNotFoundException)
                {
                    CYVETOAplication.MessageBox.Show(e.Message);
                }
                else
                {
                    TempUtils.UkazChybuProLadeni(e);
                }
            }
        }

        



        // IMainAppForm predava WPF udalost jako object (WinForms okno nesmi WPF typ potrebovat uz v podpisu).
        void CYVETO.Prizpusobeni.IMainAppForm.OsetriShortCutKlavesyZMenuNaAgendu(object eInput, System.Windows.Forms.KeyEventArgs eForm)
        {
            // The "as" cast yields null for anything other than a WPF KeyEventArgs, and then only
            // the Windows Forms event is used.
            OsetriShortCutKlavesyZMenuNaAgendu(eInput as KeyEventArgs, eForm);
        }

        /// <summary>
        /// The pressed key is turned into its name and compared with each menu item's Shortcut
        /// text; if both events are given, the Windows Forms key wins because it is assigned last.
        /// Only the agenda recorded in LastGuid is searched, and every matching item is clicked,
        /// not just the first. For example, F5 yields "F5" from either event type, and every item
        /// whose Shortcut prints as "F5" fires.
        /// </summary>
        public void OsetriShortCutKlavesyZMenuNaAgendu(KeyEventArgs eInput = null, System.Windows.Forms.KeyEventArgs eForm = null )
        {
            string shorncut_char = "";
            if (eInput != null)
                shorncut_char = eInput.Key.ToString();
            if (eForm != null)
                shorncut_char = eForm.KeyCode.ToString();

            // Reads through the static RefToME, so it always uses the most recently constructed
            // frame's agendas.
            Hashtable otevrAgendy = RefToME.seznamOtevrenychAgend;

            if (otevrAgendy.Count != 0)
            {
                if (otevrAgendy.ContainsKey(RefToME.LastGuid))
                {
                    PraAgenda agenda = ((PanelSeznamDetail)otevrAgendy[RefToME.LastGuid]).Agenda;
                    if (agenda != null)
                    {
                        AvSeznamMenu menu = agenda.AvMenu;
                        if (menu != null)
                        {
                            if (menu.Items != null)
                            {

                                foreach (AvSeznamMenu.Item radek in menu.Items)
                                {
                                    // Matching is by plain string equality, so a shortcut that
                                    // includes modifier keys prints differently from a single key
                                    // name and does not match it.
                                    if (radek.Shortcut.ToString() == shorncut_char)
                                    {
                                        radek.ItemClick(null);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Closing the splash here ties its lifetime to the control first appearing on screen.
        /// </summary>
        private void MainFrame_Loaded(object sender, RoutedEventArgs e)
        {
            splashScreen.Close();
        }

        void pnlSeznamOAgend_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            otevreneContextMenu = true;
        }

        void pnlSeznamOAgend_ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            otevreneContextMenu = false;
        }

        /// <summary>
        /// Any key release anywhere in the window sets CYVETOBaseEditForm.JeVidet to true.
        /// </summary>
        void MainFrame_KeyUp(object sender, KeyEventArgs e)
        {
            if (CYVETOBaseEditForm.JeVidet == false) CYVETOBaseEditForm.JeVidet = true;
        }

        /// <summary>
        /// Walks the logical Parent chain up to the highest FrameworkElement. When that is a
        /// Window, its KeyUp is hooked so that key releases outside this control still reach
        /// MainFrame_KeyUp. The walk stops early at a parent that is not a FrameworkElement.
        /// </summary>
        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);

            if (Parent != null && Parent is  FrameworkElement)
            {
                FrameworkElement fElem = (FrameworkElement)this.Parent;
                while (fElem.Parent != null)
                {
                    if (fElem.Parent is  FrameworkElement)
                    {
                        fElem = (FrameworkElement)fElem.Parent;
                    }
                    else break;
                }

                // A new subscription is added each time the visual parent changes and the top
                // element is a Window.
                if (fElem is Window)
                    ((Window)fElem).KeyUp += new KeyEventHandler(MainFrame_KeyUp);
            }
        }

        /// <summary>
        /// Builds the menu of the open-agenda list with eight items in this order: hide, auto-hide,
        /// the four dock sides, then large and small icons.
        /// </summary>
        private CYVETOContextMenu getContextMenuOtevrenySeznamAgenda()
        {
            CYVETOContextMenu cm = new CYVETOContextMenu();

            agendySkryt = new CYVETOMenuItem("Skrýt");
            agendySkryt.Click += new EventHandler(agendySkryt_Click);

            agendySkryvat = new CYVETOMenuItem("Skrývat");
            agendySkryvat.Click += new EventHandler(agendySkryvat_Click);

            agendyVlevo = new CYVETOMenuItem("Vlevo");
            agendyVlevo.Click += new EventHandler(agendyVlevo_Click);

            agendyVpravo = new CYVETOMenuItem("Vpravo");
            agendyVpravo.Click += new EventHandler(agendyVpravo_Click);

            agendyNahore = new CYVETOMenuItem("Nahoře");
            agendyNahore.Click += new EventHandler(agendyNahore_Click);

            agendyDole = new CYVETOMenuItem("Dole");
            agendyDole.Click += new EventHandler(agendyDole_Click);


            agendyVelkeIkony = new CYVETOMenuItem("Velké ikony");
            agendyVelkeIkony.Click += new EventHandler(agendyVelkeIkony_Click);

            agendyMaleIkony = new CYVETOMenuItem("Malé ikony");
            agendyMaleIkony.Click += new EventHandler(agendyMaleIkony_Click);

            cm.Items.Add(agendySkryt);
            cm.Items.Add(agendySkryvat);
            cm.Items.Add(agendyVlevo);
            cm.Items.Add(agendyVpravo);
            cm.Items.Add(agendyNahore);
            cm.Items.Add(agendyDole);
            cm.Items.Add(agendyVelkeIkony);
            cm.Items.Add(agendyMaleIkony);

            return cm;
        }

        /// <summary>
        /// Toggles auto-hide and mirrors it in the check mark. ReadOptionFromXML relies on this
        /// being a toggle by presetting the opposite value before calling it.
        /// </summary>
        void agendySkryvat_Click(object sender, EventArgs e)
        {
            skryvatSeznamOtevrenychAgend = !skryvatSeznamOtevrenychAgend;
            agendySkryvat.IsChecked = skryvatSeznamOtevrenychAgend;
        }

        void agendySkryt_Click(object sender, EventArgs e)
        {
            SkryjSeznamOtevrenyAgend();
        }

        /// <summary>
        /// Top and Bottom docking use the SpusteneAgendyNalezato layout, while Left and Right use
        /// SpusteneAgendy.
        /// </summary>
        void agendyNahore_Click(object sender, EventArgs e)
        {
            checkDockPanel(System.Windows.Controls.Dock.Top);
            seznamOAgendBorder.SetValue(DockPanel.DockProperty, System.Windows.Controls.Dock.Top);
            panelSpustenychAgend.SetZobrazeniSpustenychAgend(PanelAgend.TypZobrazeni.SpusteneAgendyNalezato, Dock.Top);
        }

        void agendyVlevo_Click(object sender, EventArgs e)
        {
            checkDockPanel(System.Windows.Controls.Dock.Left);
            seznamOAgendBorder.SetValue(DockPanel.DockProperty, System.Windows.Controls.Dock.Left);
            panelSpustenychAgend.SetZobrazeniSpustenychAgend(PanelAgend.TypZobrazeni.SpusteneAgendy, Dock.Left);
        }

        void agendyVpravo_Click(object sender, EventArgs e)
        {
            checkDockPanel(System.Windows.Controls.Dock.Right);
            seznamOAgendBorder.SetValue(DockPanel.DockProperty, System.Windows.Controls.Dock.Right);
            panelSpustenychAgend.SetZobrazeniSpustenychAgend(PanelAgend.TypZobrazeni.SpusteneAgendy, Dock.Right);
        }

        void agendyDole_Click(object sender, EventArgs e)
        {
            checkDockPanel(System.Windows.Controls.Dock.Bottom);
            seznamOAgendBorder.SetValue(DockPanel.DockProperty, System.Windows.Controls.Dock.Bottom);
            panelSpustenychAgend.SetZobrazeniSpustenychAgend(PanelAgend.TypZobrazeni.SpusteneAgendyNalezato, Dock.Bottom);
        }

        /// <summary>
        /// Moves the hidden-state placeholder to the new side, shows the list again and clears the
        /// context-menu flag, because choosing the item has closed the menu. Then it checks only
        /// the item for the chosen side, so the four dock items act as a radio group.
        /// </summary>
        private void checkDockPanel(System.Windows.Controls.Dock side)
        {
            this.skrytySeznamOAgend.ChangeDock(side);
            this.dockAgend = side;
            this.ZobrazSeznamOtevrenychAgend();
            this.otevreneContextMenu = false;

            // Re-applies auto-hide at once after a dock change, because the list was just shown again.
            this.pnlAgendy_MouseLeave(null, null);

            // All four marks are cleared before the switch sets exactly one of them.
            agendyDole.IsChecked = false;
            agendyNahore.IsChecked = false;
            agendyVlevo.IsChecked = false;
            agendyVpravo.IsChecked = false;

            switch (side)
            {
                case Dock.Bottom:
                    agendyDole.IsChecked = true; break;
                case Dock.Left:
                    agendyVlevo.IsChecked = true; break;
                case Dock.Right:
                    agendyVpravo.IsChecked = true; break;
                case Dock.Top:
                    agendyNahore.IsChecked = true; break;
            }
        }

        /// <summary>
        /// Large icons use the Ikony display mode. The wrap orientation follows the dock: Left or
        /// Right stacks the icons vertically, and Top or Bottom lays them out horizontally.
        /// </summary>
        void agendyVelkeIkony_Click(object sender, EventArgs e)
        {
            agendyVelkeIkony.IsChecked = true;
            agendyMaleIkony.IsChecked = false;
            
            panelSpustenychAgend.Zobrazeni = PanelAgend.TypZobrazeni.Ikony;

            panelSpustenychAgend.Ikony = CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Velke;


            if (dockAgend == System.Windows.Controls.Dock.Right ||
                        dockAgend == System.Windows.Controls.Dock.Left)
                panelSpustenychAgend.MyWrapPanel.Orientation = System.Windows.Controls.Orientation.Vertical;
            else
                panelSpustenychAgend.MyWrapPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;

        }

        /// <summary>
        /// Small icons switch the panel to the Seznam list mode, with the same orientation rule as
        /// for large icons.
        /// </summary>
        void agendyMaleIkony_Click(object sender, EventArgs e)
        {
            agendyMaleIkony.IsChecked = true;
            agendyVelkeIkony.IsChecked = false;

            panelSpustenychAgend.Zobrazeni = PanelAgend.TypZobrazeni.Seznam;

            panelSpustenychAgend.Ikony = CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Male;

            if (dockAgend == System.Windows.Controls.Dock.Right||
                        dockAgend == System.Windows.Controls.Dock.Left)
                panelSpustenychAgend.MyWrapPanel.Orientation = System.Windows.Controls.Orientation.Vertical;
            else
                panelSpustenychAgend.MyWrapPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;
        }

        


        /// <summary>
        /// The first call creates LoginC and shows it, or with automatic login only changes the
        /// splash text. Later calls, as from Logout, empty the detail area and put the same control
        /// back. In every case the control is marked visible.
        /// </summary>
        public void SetLoginWindow()
        {
            if (LoginC == null)
            {
                LoginC = new LoginControl();
                
                // With automatic login the control is never added to the visual tree on this first
                // call.
                if (!LoginC.IsAutoLogin)
                {
                    pnlSeznamDetail.Children.Add(LoginC);
                }
                else
                {
                    splashScreen.NastavText("Přihlašování");
                }
            }
            else
            {
                pnlSeznamDetail.Children.Clear();
                pnlSeznamDetail.Children.Add(LoginC);
            }

            LoginC.Visible = true;
        }

        /// <summary>
        /// A waiting window covers the whole logout and is closed in finally even if a step throws.
        /// The reset runs only when closing has left no agenda running; if the user keeps one open,
        /// for instance by refusing to stop data loading, the session continues unchanged.
        /// </summary>
        public void Logout()
        {
            string cekaciOknoGuid = CYVETOAplication.Instance.cekaciOkno.NahodOkno("Probíhá přihlášení", true);
            try
            {
                // The user may be asked about each agenda still loading or processing data, and
                // any of them can stay open.
                ZavriVsechnyAgendySeVsimVsudy();

                if (Client.Agendy.SpusteneAgendy.Count == 0)
                {
                    pnlSeznamDetail.Children.Clear();
                    pnlSeznamDetail.Background = Brushes.White;
                    ThemeUtils.SetStyle(BorderPlnSeznamDetail, "Border3D");

                    jePrihlasen = false;

                    OknoSeznamDefinovanychAgend = null;

                    seznamOtevrenychAgend.Clear();

                    // The layout options are saved before UzivatelskeNastaveni is cleared, because
                    // SaveOptionToXML also saves those settings through that object.
                    RefToME.SaveOptionToXML();
                    cXmlConfigClientCache.UlozNastaveni();
                    SeznamDefinovanychAgend.UzivatelskeNastaveni = null;

                    panelSpustenychAgend.OdstranAgendyPoOdhlaseni();

                    // The icon size goes back to small unless the customization asks for large
                    // icons.
                    if (!(PanelAgend.ZjistiVelikostIkonSeznamuSpustenychAgendZPrizpusobeni() == CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Velke))
                    {
                        agendyMaleIkony_Click(null, null);
                    }

                    pnlMenu.IsEnabled = true;

                    HorniNavigacniPanel.SetMenu(HorniNavigacniPanel.SetMenuType.PoOdhlaseni);

                    pnlSeznamOAgend.Visibility = Visibility.Collapsed;

                    // The clipboard cache is flushed so that nothing from this session carries
                    // over into the next login.
                    usrClipBoard.FlushCache();

                    CYVETOAplication.MainAppForm.SetStatusBarText("10_userInfo", "Uživatel: Nepřihlášen");
                    CYVETOAplication.MainAppForm.SetStatusBarText("20_verzeApp", String.Format("Verze: {0}", VersionInfo.VersionDll));
                    CYVETOAplication.MainAppForm.SetStatusBarText("30_dataInfo", "");
                    CYVETOAplication.MainAppForm.SetStatusBarText("40_ucetniRok", "Účetní rok: -");
                    CYVETOAplication.MainAppForm.SetStatusBarText("50_ucetniObdobi", "Účetní období: -");
    
                    // Subscribers run before TempUtils.Logout, while the session is still in
                    // place.
                    if (UserLogout != null)
                        UserLogout(null, null);

                    TempUtils.Logout();

                    this.SetLoginWindow();
                }
            }
            finally
            {
                CYVETOAplication.Instance.cekaciOkno.ShodOkno(cekaciOknoGuid);
            }
        }

        /// <summary>
        /// With an application instance, the error is logged with the session and marked handled,
        /// so the application keeps running. Without one, only the stack trace is shown and the
        /// exception stays unhandled, which ends the application.
        /// </summary>
        void Current_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            if (CYVETOAplication.Instance != null)
            {
                CYVETOAplication.CYVETOErrors.UserErrors(e.Exception, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);

                e.Handled = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(e.Exception.StackTrace.ToString());
            }
        }

        /// <summary>
        /// Acts only when the detail area holds exactly one Control, such as the login control or a
        /// single agenda, and copies the detail panel's Height and Width properties to it.
        /// </summary>
        void pnlSeznamOAgend_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (pnlSeznamDetail.Children.Count == 1 && pnlSeznamDetail.Children[0] is Control)
            {
                ((Control)pnlSeznamDetail.Children[0]).Height = pnlSeznamDetail.Height;
                ((Control)pnlSeznamDetail.Children[0]).Width = pnlSeznamDetail.Width;
            }
        }

        /// <summary>
        /// ID of the agenda last switched to, or "CYVETO_seznamAgend" while the agenda list is
        /// shown. It starts as a random GUID string, so before the first switch it matches no
        /// agenda.
        /// </summary>
        public string LastGuid
        {
            get
            {
                return this.lastGuid;
            }
            set
            {
                this.lastGuid = value;
            }
        }

        /// <summary>
        /// Clicking the agenda that is already current does nothing, even with Ctrl held, while the
        /// special "CYVETO_seznamAgend" entry is handled every time. For example, with lastGuid
        /// "A", clicking "A" is ignored and clicking "B" switches to it.
        /// </summary>
        void panelSpustenychAgend_AgendaClickEvent(string guid, bool ctrlKeyPressed)
        {
            // The agenda list is shown without the 3D border; real agendas get the border back
            // before switching.
            if (guid != lastGuid || guid.Equals("CYVETO_seznamAgend"))
            {
                if (guid.Equals("CYVETO_seznamAgend"))
                {
                    BorderPlnSeznamDetail.Style = null;
                    UkazSeznamAgend();
                    panelSpustenychAgend.OznacAgendu("CYVETO_seznamAgend", false);
                    lastGuid = guid;
                }
                else
                {
                    ThemeUtils.SetStyle(BorderPlnSeznamDetail, "Border3D");
                    SwitchTo(guid, ctrlKeyPressed);
                }
            }
        }

        #region MainFrame

        /// <summary>
        /// Lets background threads queue SetStatusBarText onto the dispatcher through BeginInvoke.
        /// </summary>
        public delegate void DelegateStatusBar(string key, string text);
        /// <summary>
        /// Status bar texts by key. Being sorted, the key order is also the display order, which
        /// the numeric key prefixes rely on.
        /// </summary>
        SortedDictionary<string, string> statusBars;

        /// <summary>
        /// Adds a new key or overwrites an existing text, then rebuilds the whole bar. It touches
        /// stsAtusBar, so it must run on the dispatcher thread, which is why the background callers
        /// go through DelegateStatusBar.
        /// </summary>
        public void SetStatusBarText(string _key, string _text)
        {
            if (statusBars == null)
                statusBars = new System.Collections.Generic.SortedDictionary<string, string>();

            if (!statusBars.ContainsKey(_key))
            {
                statusBars.Add(_key, _text);
            }

            statusBars[_key] = _text;

            synchroStatusBars();
        }

        private void synchroStatusBars()
        {
            // The bar is emptied before rebuilding, so getCYVETOStatusBarItem always creates a
            // fresh item in key order.
            stsAtusBar.Items.Clear();
            foreach (string key in statusBars.Keys)
            {
                CYVETOStatusBarItem stbItem = getCYVETOStatusBarItem(key);
                stbItem.Text = statusBars[key];
            }
        }

        /// <summary>
        /// Returns the bar item whose UID equals the key, creating and appending it with the stored
        /// text when none exists.
        /// </summary>
        private CYVETOStatusBarItem getCYVETOStatusBarItem(string _key)
        {
            CYVETOStatusBarItem stbItem = null;
            foreach (var x in stsAtusBar.Items)
            {
                if (x is CYVETOStatusBarItem)
                {
                    if (((CYVETOStatusBarItem)x).UID == _key)
                    {
                        stbItem = (CYVETOStatusBarItem)x;
                        break;
                    }
                }
            }

            if (stbItem == null)
            {
                stbItem = new CYVETOStatusBarItem();
                stbItem.UID = _key;
                stbItem.Text = statusBars[_key];
                stsAtusBar.Items.Add(stbItem);
            }

            return stbItem;
        }
        #endregion

        /// <summary>
        /// Set in the constructor, so it refers to the most recently constructed frame; the static
        /// ShowUserCtrlAsForm and the shortcut handling depend on it.
        /// </summary>
        public static MainFrame RefToME = null;

        /// <summary>
        /// Throws NullReferenceException if no MainFrame has been constructed yet.
        /// </summary>
        public static void ShowUserCtrlAsForm(CYVETOUserControl ctrl)
        {
            RefToME.showUserCtrlAsForm(ctrl);
        }

        /// <summary>
        /// Replaces everything in the detail area, including side-by-side agendas, with the
        /// control. The control is given the area's size at this moment instead of stretching.
        /// </summary>
        private void showUserCtrlAsForm(CYVETOUserControl ctrl)
        {
            //skryj menu agendy (je videt jen ve formularich)
            HorniNavigacniPanel.SkryjAgendaMenu();

            pnlSeznamDetail.Children.Clear();
            ctrl.Width = pnlSeznamDetail.ActualWidth;
            ctrl.Height = pnlSeznamDetail.ActualHeight;
            pnlSeznamDetail.Children.Add(ctrl);
        }

        #region LoginControl
        /// <summary>
        /// Without a database the credential check is skipped. Any exception, including the
        /// InvisibleException thrown by poPrihlaseni when rights fail to load, is reported here.
        /// </summary>
        public void LoginC_LoginClickEvent(string jmeno, string pass, string databaze, string server, string alias, bool winUser, System.Security.Cryptography.X509Certificates.X509Certificate2 _certificate)
        {
            try
            {
                // poPrihlaseni runs only when the login succeeded; a false result leaves the login
                // control as it is.
                if (AvTrace.BezimBezDatabaze || TempUtils.LoginFU(jmeno, pass, databaze, server, alias, winUser, _certificate))
                {
                    poPrihlaseni();
                }
            }
            catch (Exception ex)
            {
                CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// Registers the active user, starts several tasks at once and meanwhile does the UI-thread
        /// steps. It then waits for the agenda list and for the rights, and only then shows
        /// content. The status-bar, automatic-action and post-start-check tasks are not waited for,
        /// and the settings task is waited for only when there are no launch parameters. If the
        /// rights did not load, the user is logged out and InvisibleException ends the method.
        /// </summary>
        private void poPrihlaseni()
        {
            JePrihlasen = true;

            string av = "";
            
            try
            {
                av = CYVETOAplication.Instance.ApplicationIdentifier.ToString();

                // A failure to register the active user is only reported; the login continues.
                CYVETO.CYVETOFramework.cActiveUsersSingl_Proxy.NewUser(
                    Session.Current.ID.ToString(),
                    Session.Current.LoginName.ToString(),
                    Session.Current.CUzivatel_id.ToString(),
                    Session.Current.JmenoZamestnance.ToString(),
                    Session.Current.CisloStrediska.ToString(),
                    Session.Current.NazevStrediska.ToString(),
                    Environment.UserDomainName,
                    Environment.MachineName,
                    Environment.UserName,
                    av);
            }
            catch (Exception ex)
            {
                CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }

            CYVETOAplication.Instance.cekaciOkno.ZmenText("Probíhá inicializace uživatelského rozhraní...");

            // Each task delegate catches its own exceptions, so this flag rather than the task's
            // status shows whether the rights reload succeeded. It is read only after t.Wait(),
            // which makes the task's write visible.
            bool pregenerujCacheAPrenactiPravaClientOnly_succ = false;
            Task t = Task.Factory.StartNew(delegate()
                    {
                        try
                        {
                            Session.Current.PregenerujCacheAPrenactiPravaClientOnly();
                            pregenerujCacheAPrenactiPravaClientOnly_succ = true;
                        }
                        catch (Exception ex)
                        {
                            CYVETOAplication.CYVETOErrors.UserErrors(ex);
                        }
                    });

            //zapojeni seznamu agend do vlakna
            Task nacteniSeznamuAgend = Task.Factory.StartNew(
                delegate()
                {
                    try
                    {
                        TempUtils.NactiSeznamAgendBezVlakna(CYVETOFramework.Session.Current.ID);
                    }
                    catch (Exception ex)
                    {
                        CYVETOAplication.CYVETOErrors.UserErrors(ex);
                    }
                });

            //spusteni automatickych akci
            Task t2 = Task.Factory.StartNew(delegate()
            {
                try
                {
                    spustAutomatickeAkce();
                }
                catch (Exception ex)
                {
                    CYVETOAplication.CYVETOErrors.UserErrors(ex);
                }
            });

            //nastaveni statusbaru
            Task t3 = Task.Factory.StartNew(delegate()
            {
                try
                {
                    setStatusbarVeVlakne();
                }
                catch (Exception ex)
                {
                    CYVETOAplication.CYVETOErrors.UserErrors(ex);
                }
            });

            //nacitani uzivatelskych nastaveni
            Task nacteniUzivatelskehoNastaveni = Task.Factory.StartNew(delegate()
            {
                try
                {
                    nactiUzivatelskeNastaveni();
                }
                catch (Exception ex)
                {
                    CYVETOAplication.CYVETOErrors.UserErrors(ex);
                }
            });
                        

            // The post-start version check runs only for the main administrator and only when a
            // database is in use.
            if (AvTrace.UserType == AvTrace.UserTypeEnum.MainAdmin && !Enviroment.BezimBezDatabaze)
            {
                Task tKontrolaPoSpusteni = Task.Factory.StartNew(delegate()
                {
                    try
                    {
                        kontrolaPoSpusteniVeVlakne();
                    }
                    catch (Exception ex)
                    {
                        CYVETOAplication.CYVETOErrors.UserErrors(ex);
                    }
                });
            }

            //nastaveni automatickych akci
            spustAutomatickeAkce_nonThreading();
            

            // The after-login menu is set while the background tasks are still running.
            HorniNavigacniPanel.SetMenu(HorniNavigacniPanel.SetMenuType.PoPrihlaseni);

            // The agenda list has to be loaded before startup agendas or the agenda list window
            // are opened further down.
            nacteniSeznamuAgend.Wait();

            CYVETOAplication.Instance.cekaciOkno.ZmenText("Probíhá regenerace přístupových práv uživatele...");

            t.Wait(); //cekani na nacteni prav

            DoEvents();

            // The session's Rights must exist and report Loaded as well as the flag being set;
            // otherwise the user cannot continue.
            if (!pregenerujCacheAPrenactiPravaClientOnly_succ || t.Status == TaskStatus.Canceled || t.Status == TaskStatus.Faulted || Session.Current.Rights == null || !Session.Current.Rights.Loaded)
            {
                CYVETOAplication.MessageBox.Show("Načtení uživatelských práv se nezdařilo, pokuste se přihlásit znovu.");
                Logout();
                // Stops the rest of poPrihlaseni after Logout has already reset the frame.
                throw new InvisibleException();
            }

            if (LoginC != null)
            {
                LoginC.Visible = false;
            }

            pnlMenu.IsEnabled = true;

            // Gives the UI a chance to repaint the hidden login control and the enabled menu
            // before the remaining steps.
            DoEvents();

            //vyvolani events pro zabezpeceni po prihlaseni
            if (UserLogin != null)
                Task.Factory.StartNew(delegate()
                {
                    try
                    {
                        // The handlers run on a thread-pool thread and their exceptions are only
                        // reported, so login continues even if one of them fails.
                        UserLogin(this, new EventArgs());
                    }
                    catch (Exception ex)
                    {
                        CYVETOAplication.CYVETOErrors.UserErrors(ex);
                    }
                });

            CYVETOAplication.Instance.cekaciOkno.ZmenText("Probíhá načítání seznamu agend...");

            // With launch parameters, neither the startup agendas nor the agenda list are opened
            // here.
            if (StartUpUtils.ParametryXAML == null)
            {
                // AgendyPoSpusteni comes from the user settings, so their loading task must have
                // finished.
                nacteniUzivatelskehoNastaveni.Wait();

                if (SeznamDefinovanychAgend.UzivatelskeNastaveni != null && SeznamDefinovanychAgend.UzivatelskeNastaveni.AgendyPoSpusteni != null &&
                    SeznamDefinovanychAgend.UzivatelskeNastaveni.AgendyPoSpusteni.Count > 0)
                {
                    // If none of the listed agendas could be opened, for instance because none are
                    // found in the agenda XML, the agenda list is shown instead.
                    OtevriAgendyPoSpusteni();

                    if (Client.Agendy.SpusteneAgendy.Count == 0)
                        UkazSeznamAgend();
                }
                else
                {
                    //spousti se vycet agend
                    UkazSeznamAgend();
                }
            }

            // The open-agenda panel appears only now and is filled from the agendas that are
            // already running.
            pnlSeznamDetail.Background = Brushes.White;
            pnlSeznamOAgend.Visibility = Visibility.Visible;
            panelSpustenychAgend.NactiSpusteneAgendy();

            // Restores the saved auto-hide mode, dock side and icon size, overriding the defaults
            // set during construction.
            ReadOptionFromXML();
            
            
            setDataTransferStatusBarShow();

            // A Robot user type hands control to the automat after login.
            if (AvTrace.UserType == AvTrace.UserTypeEnum.Robot)
            {
                Automat.SpustAutomat(this);
            }
        }

        /// <summary>
        /// Runs on a background task so that the server calls for the accounting year and period do
        /// not block the UI. Each status bar update is queued to the dispatcher because stsAtusBar
        /// belongs to the UI thread.
        /// </summary>
        private void setStatusbarVeVlakne()
        {
            string ucetniRok = TempUtils.VratUcetniRok();
            string ucetniObdobi = TempUtils.VratUcetniObdobi();

            // The user and version entries replace the "not logged in" texts that construction and
            // Logout set under the same keys.
            this.Dispatcher.BeginInvoke(new DelegateStatusBar(CYVETOAplication.MainAppForm.SetStatusBarText), DispatcherPriority.Normal, "10_userInfo", String.Format("Uživatel: {0} ({1})", Session.Current.LoginName, Session.Current.JmenoZamestnance.ToString()));
            
            this.Dispatcher.BeginInvoke(new DelegateStatusBar(CYVETOAplication.MainAppForm.SetStatusBarText), DispatcherPriority.Normal, "20_verzeApp", String.Format("Verze: {0} ({1})", VersionInfo.VersionDll, Session.Current.VerzeDB.ToString()));

            this.Dispatcher.BeginInvoke(new DelegateStatusBar(CYVETOAplication.MainAppForm.SetStatusBarText), DispatcherPriority.Normal, "30_dataInfo", String.Format("{0}", Session.Current.DbAlias));
            
            this.Dispatcher.BeginInvoke(new DelegateStatusBar(CYVETOAplication.MainAppForm.SetStatusBarText), DispatcherPriority.Normal, "40_ucetniRok", "Účetní rok: " + ucetniRok);
            
            this.Dispatcher.BeginInvoke(new DelegateStatusBar(CYVETOAplication.MainAppForm.SetStatusBarText), DispatcherPriority.Normal, "50_ucetniObdobi", "Účetní období: " + ucetniObdobi);
        }
        #endregion
        #region Xaml agendy funkcnost - dokud neni videt agenda, aby se zbytecne nechodilo pro per minutu pro zpravy

        /// <summary>
        /// Adapter with the EventHandler signature so the check can be attached to
        /// ClientRefreshEvent.
        /// </summary>
        private void zkontrolujNoveInformacniZpravy(object o, EventArgs e)
        {
            zkontrolujNoveInformacniZpravy();
        }

        /// <summary>
        /// Skipped entirely without a database or after an earlier failure in this login.
        /// </summary>
        private void zkontrolujNoveInformacniZpravy()
        {
            if (!Enviroment.BezimBezDatabaze && !nekontrolovatZpravy)
            {
                try
                {
                    CykloInterfaces.ZpravaInfoCall.NoveZpravy();
                }
                catch (Exception ex)
                {
                    // After one failure, checks stop until the next login. A missing endpoint
                    // stops them silently, and any other error is reported once.
                    nekontrolovatZpravy = true;
                    if (!(ex is System.ServiceModel.EndpointNotFoundException))
                        CYVETOAplication.CYVETOErrors.UserErrors(ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// Shows the counters at once and subscribes to their changes only on the first call, since
        /// repeated logins call this again.
        /// </summary>
        private void setDataTransferStatusBarShow()
        {
            if (Enviroment.JsemNaProseku())
            {
                CallProcedure_CounterChanged(null, null);
                if (probihaPoprve)
                {
                    CallProcedure.CounterChanged += new EventHandler(CallProcedure_CounterChanged);
                    probihaPoprve = false;
                }
            }
        }

        /// <summary>
        /// Runs on a background task during login. Only the first call writes the start log entry
        /// and deletes old report temp files; every call checks for new messages.
        /// </summary>
        private void spustAutomatickeAkce()
        {
            if (automatickeAkcePoprve_done)
            {
                automatickeAkcePoprve_done = false;
                CYVETOFramework.Log.LogujOdhlasovani(CYVETOFramework.Enviroment.GetAppPathAdresarKterySeNemaze(), "odhlasovani_client.txt", "SpustAutomatickeAkce load_poprve now: {0}", Enviroment.ServerInfo.Now);
                smazTempAdresareSestav();
            }

            zkontrolujNoveInformacniZpravy();
        }

        /// <summary>
        /// Called at each login on the calling thread. It re-enables message checks and, on the
        /// first login only, attaches the six periodic handlers. They are invoked in the order
        /// attached, and an exception in one skips the rest for that tick, because the tick handler
        /// catches it outside the event call.
        /// </summary>
        protected virtual void spustAutomatickeAkce_nonThreading()
        {
            nekontrolovatZpravy = false;

            if (!automatickeAkcePoprve_nonThreading_done)
            {
                automatickeAkcePoprve_nonThreading_done = true;
                // Each handler applies its own throttle, so one timer interval can drive tasks
                // with different periods.
                ClientRefreshEvent += new EventHandler(zalogujPerformanceTips);
                ClientRefreshEvent += new EventHandler(ActiveUserRevival);
                ClientRefreshEvent += new EventHandler(UlozNastaveniPrubezne);

                this.ClientRefreshEvent += new System.EventHandler(RefreshUcetniObdobiStatusBar);
                this.ClientRefreshEvent += new System.EventHandler(RefreshCustomStatusBar);
                this.ClientRefreshEvent += new System.EventHandler(zkontrolujNoveInformacniZpravy);
            }
        }

        /// <summary>
        /// Queries the server for the period on every tick, without throttling. A missing endpoint
        /// is ignored, and other errors reach the tick's error log.
        /// </summary>
        public virtual void RefreshUcetniObdobiStatusBar()
        {
            if (!Enviroment.BezimBezDatabaze)
            {
                try
                {
                    CYVETOAplication.MainAppForm.SetStatusBarText("50_ucetniObdobi", "Účetní období: " + TempUtils.VratUcetniObdobi());
                }
                catch (Exception ex)
                {
                    // Errors other than a missing endpoint are rethrown and end that tick's
                    // remaining handlers.
                    if (!(ex is System.ServiceModel.EndpointNotFoundException))
                        throw;
                }
            }
        }

        public virtual void RefreshUcetniObdobiStatusBar(object o, EventArgs e)
        {
            RefreshUcetniObdobiStatusBar();
        }

        /// <summary>
        /// Empty hook invoked on every tick; subclasses can override it to refresh their own status
        /// bar entries.
        /// </summary>
        protected virtual void RefreshCustomStatusBar(object o, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the files directly inside the report temp directory that were created more than
        /// two days before the run started. For example, a file created 50 hours earlier is
        /// removed, while one created 47 hours earlier is kept. Files that cannot be deleted are
        /// skipped without error.
        /// </summary>
        private void smazTempAdresareSestav()
        {
            DateTime start = DateTime.Now;

            string adr = Enviroment.GetTempPathProSestavy();
            if (Directory.Exists(adr))
            {
                string[] adresare = Directory.GetFiles(adr);
                foreach (string a in adresare)
                {
                    FileInfo fInfo = new FileInfo(a);

                    // Compares against the single start time taken before the loop, so all files
                    // are judged against the same moment.
                    if (fInfo.CreationTime.AddDays(2) < start)
                    {
                        try
                        {
                            System.IO.File.Delete(a);
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Called on every tick but acts at most once per 30 minutes; it sends the collected
        /// performance tips to the database with the session ID.
        /// </summary>
        private void zalogujPerformanceTips(object o, EventArgs e)
        {
            if ((DateTime.Now - posledniZalogujPerformanceTips).TotalMinutes > 30)
            {
                // The timestamp is updated before the upload, so a failed upload is not retried
                // until the next 30-minute window.
                posledniZalogujPerformanceTips = DateTime.Now;

                var t = CYVETO.Sys.Framework.cPerformanceTip.GetSeznamTipuKUlozeni();

                CYVETO.Sys.Framework.cPerformanceTipSingle_Proxy.ZalogujPerformanceTipsDoDatabaze(CYVETOFramework.Session.Current.ID, t);
            }
        }

        /// <summary>
        /// Throttled by the configured interval in seconds. When a call is due, it reports the user
        /// as still active and sets the client clock from the server's reply. Without a database,
        /// without a session, or while a previous call is still running, it does nothing until the
        /// next interval.
        /// </summary>
        public virtual void ActiveUserRevival(object o, EventArgs e)
        {
            // The timestamp is renewed even when the checks below then skip the call.
            if ((DateTime.Now - lastActiveUserRevival).TotalSeconds > UserFunction.IntervalProClientActiveUserRevivalSeconds)
            {
                lastActiveUserRevival = DateTime.Now;

                if (!Enviroment.BezimBezDatabaze)
                {
                    if (!Session.Current.ID.IsNull)
                    {
                        if (!activeUserRevival_isRunning)
                        {
                            try
                            {
                                // The flag is reset in finally, so a failing server call does not
                                // block later updates.
                                activeUserRevival_isRunning = true;

                                CYVETOFramework.Log.LogujOdhlasovani(CYVETOFramework.Enviroment.GetAppPathAdresarKterySeNemaze(), "odhlasovani_client.txt", "Begin ActiveUserRevival now: {0}", Enviroment.ServerInfo.Now);
                                try
                                {
                                    DateTime vratDatum = cActiveUsersSingl_Proxy.UpdateUser(Session.Current.ID.ToGuid(), Session.Current.CUzivatel_id, Session.Current.CZamestnanec_id, Session.Current.LoginName);
                                    // The date returned by the server is used to synchronize the
                                    // client's notion of server time.
                                    Enviroment.ServerInfo.SesynchronizujCasSeServerem(vratDatum);

                                    CYVETOFramework.Log.LogujOdhlasovani(CYVETOFramework.Enviroment.GetAppPathAdresarKterySeNemaze(), "odhlasovani_client.txt", "End ActiveUserRevival now: {0}", Enviroment.ServerInfo.Now);
                                }
                                catch (Exception ex)
                                {
                                    CYVETOFramework.Log.LogujOdhlasovani(CYVETOFramework.Enviroment.GetAppPathAdresarKterySeNemaze(), "odhlasovani_client.txt", "ERROR ActiveUserRevival now: {0} | ex.Message: {1}", Enviroment.ServerInfo.Now, ex.Message + (ex.InnerException == null ? "" : "; " + ex.InnerException.Message));
                                    // Every failure is logged; only a missing endpoint is
                                    // swallowed, and others go on to the tick's error handling.
                                    if (!(ex is System.ServiceModel.EndpointNotFoundException))
                                        throw;
                                }
                            }
                            finally
                            {
                                activeUserRevival_isRunning = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the settings object only when none exists, and loads it from the server unless
        /// running without a database. Logout clears it, so each login loads fresh settings.
        /// </summary>
        private void nactiUzivatelskeNastaveni()
        {
            if (SeznamDefinovanychAgend.UzivatelskeNastaveni == null)
            {
                SeznamDefinovanychAgend.UzivatelskeNastaveni = new UzivatelskeNastaveniAgend();
                if (!AvTrace.BezimBezDatabaze)
                    SeznamDefinovanychAgend.UzivatelskeNastaveni.NactiUzivatelskeNastaveni();
            }
        }

        /// <summary>
        /// Saves the client configuration cache periodically, but only while a session ID exists.
        /// </summary>
        public virtual void UlozNastaveniPrubezne(object o, EventArgs e)
        {
            // Uses the same interval setting as ActiveUserRevival but its own timestamp, so the
            // two do not run in lockstep.
            if ((DateTime.Now - lastUlozNastaveniPrubezne).TotalSeconds > UserFunction.IntervalProClientActiveUserRevivalSeconds)
            {
                lastUlozNastaveniPrubezne = DateTime.Now;

                if (!Session.Current.ID.IsNull)
                {
                    cXmlConfigClientCache.UlozNastaveni();
                }
            }
        }

        /// <summary>
        /// Loads the agenda XML for the session once, then attaches each saved startup agenda that
        /// the XML still contains.
        /// </summary>
        public void OtevriAgendyPoSpusteni()
        {
            XmlDocument xdoc = CYVETO.Client.Agendy.GetAgendyXMLFileZCache(Session.Current.ID);

            foreach (string s in SeznamDefinovanychAgend.UzivatelskeNastaveni.AgendyPoSpusteni)
            {
                XmlElement xElem = CYVETOSeznamDefinovanychAgend.VratElementAgendyZXML(CYVETOFramework.Session.Current.ID, s, xdoc);

                // Saved IDs that are no longer in the agenda XML are skipped silently.
                if (xElem != null)
                {
                    TempUtils.ZapojAgenduDoFormu(s);
                }
            }
        }

        #region main refresh timer

        //eventHandler ktery se vyvolava kazdych X sekund vsemu objektum co jsou otevrene (agenda_main, infopanel_window atd,atd)
        public event EventHandler ClientRefreshEvent;
        /// <summary>
        /// Created and started in initKvulireferencim, stopped in BeforeClosing.
        /// </summary>
        DispatcherTimer timerProClientRefreshEvent = null;

        /// <summary>
        /// Every tick is logged. Exceptions are reported with the session, and the timer keeps
        /// ticking because the handler never lets them escape.
        /// </summary>
        private void timerProClientRefreshEvent_Tick(object sender, EventArgs e)
        {
            bool pokusOClientRefreshEvent = false;
            try
            {
                CYVETOFramework.Log.LogujOdhlasovani(CYVETOFramework.Enviroment.GetAppPathAdresarKterySeNemaze(), "odhlasovani_client.txt", "timerProClientRefreshEvent_Tick now: {0} | this.ClientRefreshEvent != null: {1} ", Enviroment.ServerInfo.Now, (ClientRefreshEvent != null));
                // pokusOClientRefreshEvent tells the error log whether the exception came from the
                // handlers or from logging before them.
                if (ClientRefreshEvent != null)
                {
                    pokusOClientRefreshEvent = true;
                    ClientRefreshEvent(this, null);
                }
            }
            catch (Exception ex)
            {
                CYVETOFramework.Log.LogujOdhlasovani(CYVETOFramework.Enviroment.GetAppPathAdresarKterySeNemaze(), "odhlasovani_client.txt", "ERROR timerProClientRefreshEvent_Tick now: {0} | this.ClientRefreshEvent != null: {1} | pokus o ClientRefreshEvent: {2}", Enviroment.ServerInfo.Now, (ClientRefreshEvent != null), pokusOClientRefreshEvent);
                CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }
        #endregion

        #region Call procedures counting
        /// <summary>
        /// The public variant also measures the allocated memory again.
        /// </summary>
        public void UpdateStatusBar()
        {
            updateStatusBar(true);
        }

        void CallProcedure_CounterChanged(object sender, EventArgs e)
        {
            updateStatusBar(false);
        }

        /// <summary>
        /// Builds the transfer line and, where JsemNaProseku holds, appends the memory size. The
        /// memory is measured only when _vcetnePameti is true; otherwise the last value is reused.
        /// For example, 600,000,000 bytes divided twice by 1024 gives 572 MB after integer
        /// truncation.
        /// </summary>
        void updateStatusBar(bool _vcetnePameti)
        {
            var t = string.Format("Přenesená data: {0} kB, počet volání: {1}",
                              (CallProcedure.CounterStreamBytes / 1000).ToString("n0"),
                              CallProcedure.CounterInvokeCount.ToString("n0"));

            if (Enviroment.JsemNaProseku())
            {
                if (_vcetnePameti)
                {
                    posledniZjistovanaPamet = CYVETOFramework.KontrolaPameti.GetAlocatedMemorySize();
                    // Bytes to MB by integer division, so fractions are cut off.
                    posledniZjistovanaPamet = posledniZjistovanaPamet / 1024 / 1024; //MB
                }
                t += string.Format(", memory: {0}MB", posledniZjistovanaPamet.ToString("n0"));

            }

            // Queued through the dispatcher, so callers on any thread can use it; the key
            // "99_streamBytes" keeps this entry last on the bar.
            Dispatcher.BeginInvoke(new DelegateStatusBar(CYVETOAplication.MainAppForm.SetStatusBarText), DispatcherPriority.Normal, "99_streamBytes", t);

        }

        #endregion

        #region infopanel obsluha
        /// <summary>
        /// Without user settings a new tab-style list is shown each time, and the menu, visibility
        /// and focus steps are skipped. With settings, an existing list window is reused; otherwise
        /// one is created in the configured style, with tabs for any unknown style.
        /// </summary>
        internal virtual void UkazSeznamAgend()
        {
            // UzivatelskeNastaveni is null before the settings load and after Logout.
            if (SeznamDefinovanychAgend.UzivatelskeNastaveni == null)
            {
                UkazSeznamAgend(new SeznamDefinovanychAgendTabs());
            }
            else
            {
                // The list window is created once per login and then only shown again.
                if (OknoSeznamDefinovanychAgend == null)
                {
                    switch (SeznamDefinovanychAgend.UzivatelskeNastaveni.SeznamDefinovanychAgend)
                    {
                        case UzivatelskeNastaveniAgend.TypAgendy.Tabs:
                            UkazSeznamAgend(new SeznamDefinovanychAgendTabs());
                            break;
                        case UzivatelskeNastaveniAgend.TypAgendy.ListView:
                            UkazSeznamAgend(new SeznamDefinovanychAgendIkony());
                            break;
                        case UzivatelskeNastaveniAgend.TypAgendy.TreeView:
                            UkazSeznamAgend(new SeznamDefinovanychAgendStrom());
                            break;
                        default:
                            UkazSeznamAgend(new SeznamDefinovanychAgendTabs());
                            break;
                    }
                }
                else
                    OknoSeznamDefinovanychAgend.ShowAsForm(null, true, null);

                HorniNavigacniPanel.SetMenu(HorniNavigacniPanel.SetMenuType.ProSeznamAgend);
                OknoSeznamDefinovanychAgend.Visible = true;
                OknoSeznamDefinovanychAgend.Focus();
            }
        }

        /// <summary>
        /// Remembers the window as the current agenda list before showing it.
        /// </summary>
        internal virtual void UkazSeznamAgend(SeznamDefinovanychAgend seznam)
        {
            OknoSeznamDefinovanychAgend = seznam;
            OknoSeznamDefinovanychAgend.ShowAsForm(null, true, null);
        }


        /// <summary>
        /// Metoda vklada aktualni ovladaci prvek do panelu s detailem agend
        /// </summary>
        public void NactiDoHlavnihoPanelu(PanelSeznamDetail _ctrl, Boolean removeAll)
        {
            // Without Ctrl the new panel replaces everything; with Ctrl it is added beside the
            // panels already shown.
            if (removeAll)
                pnlSeznamDetail.Children.Clear();

            // A panel already in the area is not added again, so switching back to a visible
            // agenda only recomputes the widths.
            if (_ctrl != null)
                if (!pnlSeznamDetail.Children.Contains(_ctrl))
                {
                    _ctrl.SetValue(DockPanel.DockProperty, System.Windows.Controls.Dock.Left);
                    pnlSeznamDetail.Children.Add(_ctrl);
                }

            if (pnlSeznamDetail.Children.Count > 1)
            {
                // Splits the panel width evenly among the children, panels or not, with at least 100
                // each. For example, 900 wide with 3 children gives 300 each. Only the first
                // Count-1 children get a fixed width; the last child fills the rest as the
                // DockPanel's last child. With one child its width is reset to NaN, so it
                // stretches.
                double newWidth = pnlSeznamDetail.ActualWidth / pnlSeznamDetail.Children.Count;
                newWidth = Math.Max(newWidth, 100);
                for (int i = 0; i < pnlSeznamDetail.Children.Count - 1; i++)
                    ((FrameworkElement)pnlSeznamDetail.Children[i]).Width = newWidth;
            }
            else
                _ctrl.Width = Double.NaN;
        }

        /// <summary>
        /// Applies the detail position to every agenda panel currently shown, not only the current
        /// one.
        /// </summary>
        public void SetDetailPosition(PanelSeznamDetail.DetailLocation _kam)
        {
            foreach (PanelSeznamDetail spustenaAgenda in pnlSeznamDetail.Children.OfType<PanelSeznamDetail>())
                spustenaAgenda.SetDetailPosition(_kam);
        }

        /// <summary>
        /// Logs out only while a user ID is set. Logout uses the waiting window, so it must run
        /// before that window is disposed; the refresh timer is stopped last.
        /// </summary>
        public void BeforeClosing()
        {
            if (Session.Current.CUzivatel_id != null)
            {
                CYVETONavigation.MainFrame.Logout();
            }

            // The waiting window is cast to the XAML implementation before Dispose, so another
            // implementation would make this line fail.
            if (CYVETOAplication.Instance.cekaciOkno != null)
            {
                (CYVETOAplication.Instance.cekaciOkno as CYVETO.XAMLControls.Prizpusobeni.XAMLCekaciOkno).Dispose();
            }

            timerProClientRefreshEvent.Stop();
        }
        #endregion


        /// <summary>
        /// Returns the cached window when there is one. Otherwise it walks up through the public
        /// "Parent" property by reflection, so any ancestor type with such a property can be
        /// crossed. It caches the first Window found and returns null when there is none; a null
        /// result is not cached, so later calls search again.
        /// </summary>
        public Window GetOwnerWindow()
        {
            Window ret = null;
            if (ownerWindow != null)
                ret = ownerWindow;
            else
            {
                // Reflection is used because the chain can pass through objects that are not
                // FrameworkElement but still have a Parent property.
                for (object o = this.Parent; o != null; o = o.GetType().GetProperty("Parent").GetValue(o, null))
                {
                    if (o is Window)
                    {
                        ret = o as Window;
                        ownerWindow = ret;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Empty hook called whenever probihaKontrolaVerziADBDiag changes.
        /// </summary>
        private void NastavSiNadpisNadForm()
        {
        }

        /// <summary>
        /// Records which post-start check is running: 3 for the hard version check in client/server
        /// mode, 2 for client/server without it, 1 for the version check outside client/server, and
        /// 0 when idle.
        /// </summary>
        private byte probihaKontrolaVerziADBDiag = 0;

        /// <summary>
        /// Runs on a background task for the main administrator. It starts a version check that
        /// depends on the run mode. An OnlyMessageBoxException from the check is shown as
        /// information together with the About window, but only while the application is not
        /// closing and the session that started the check is still current. The finally block puts
        /// the state back to 0 unless the application is closing.
        /// </summary>
        private void kontrolaPoSpusteniVeVlakne()
        {
            string id = null;
            Client.frmAbout aboutF = null;
            try
            {
                id = Session.Current.ID.ToString();

                // Compares the session ID captured above with the current one; the catch block
                // repeats this comparison before showing anything.
                if (id.ToLower() == Session.Current.ID.ToString().ToLower()) //kdyby se nestihlo prihlasit a uz bylo
                {
                    aboutF = new Client.frmAbout("");
                    if (Enviroment.BezimClientServer)
                    {
                        if (AvTrace.VersionHardCheck)
                        {
                            probihaKontrolaVerziADBDiag = 3;
                            NastavSiNadpisNadForm();
                            aboutF.KontrolaPoSpusteni();
                        }
                        else
                        {
                            probihaKontrolaVerziADBDiag = 2;
                            NastavSiNadpisNadForm();
                        }
                    }
                    else
                    {
                        probihaKontrolaVerziADBDiag = 1;
                        NastavSiNadpisNadForm();
                        aboutF.ZkontrolujVerze();
                    }
                }
            }
            catch (OnlyMessageBoxException ex)
            {
                // The waiting windows are hidden while the modal About dialog is shown and are
                // restored afterwards, even if showing the dialog fails.
                if (CYVETOFramework.Enviroment.ZaviraniAplikaceZahajenoB == false)
                {
                    if (Session.Current.ID.IsNull == false)
                    {
                        if (id.ToLower() == Session.Current.ID.ToString().ToLower()) //kdyby se nestihlo prihlasit a uz bylo
                        {
                            Hashtable skrytaCekaciOkna = WinControls.Custom.CekaciOkno.HideAllWorkingWindow();
                            try
                            {
                                probihaKontrolaVerziADBDiag = 0;
                                NastavSiNadpisNadForm();
                                InfoWindow.UserInfo(ex.Message, "\n\r Podrobné informace naleznete v okně O aplikaci.", Session.Current.ID, true);

                                if (aboutF != null)
                                {
                                    aboutF.TopMost = true;
                                    aboutF.ShowDialog();
                                }
                            }
                            catch (Exception ex2)
                            {
                                CYVETOFramework.CYVETOErrors.UserErrors(ex2);
                            }
                            WinControls.Custom.CekaciOkno.ShowAllWorkingWindow(skrytaCekaciOkna);
                        }
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // A thread abort is cancelled through SharedFramework, so aborting this work does
                // not propagate further.
                Sys.SharedFramework.ResetAbort();
            }
            catch (Exception ex)
            {
                if (CYVETOFramework.Enviroment.ZaviraniAplikaceZahajenoB == false)
                    CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            finally
            {
                // While the application is closing, the state is left as it is.
                if (CYVETOFramework.Enviroment.ZaviraniAplikaceZahajenoB == false)
                {
                    if (probihaKontrolaVerziADBDiag > 0)
                    {
                        probihaKontrolaVerziADBDiag = 0;
                        NastavSiNadpisNadForm();
                    }
                }
            }
        }

        #region XBAP
        /// <summary>
        /// Empty implementations: this frame manages neither menu items nor Windows Forms hosts
        /// through these members.
        /// </summary>
        public void OdeberItemZMenu(object mi)
        {
        }

        public void PrihodItemDoMenu(object mi)
        {
        }

        public void UmistiDoCtrlProSpusteneAgendy(System.Windows.Forms.Control ctrl)
        {
        }

        /// <summary>
        /// No dependent agenda forms are tracked, so null is returned.
        /// </summary>
        public Hashtable VratZavisleFormyAgend()
        {
            return null;
        }
        #endregion

        #region Ukládání nastavení ovládání
        public void ReadOptionFromXML(string uid)
        {
        }

        /// <summary>
        /// The stored value has the form "hide|dock|large", for example "true|bottom|false", and
        /// the whole string is lowercased first. If nothing is stored, the default
        /// "false|&lt;customized dock&gt;|&lt;large icons?&gt;" comes from the customization. For
        /// "true|bottom|false", auto-hide is turned on, the list docks at the bottom and icons
        /// become small. A dock text not listed falls back to Left, and a missing third part means
        /// large icons.
        /// </summary>
        public void ReadOptionFromXML()
        {
            // The first part of the default is "false", so auto-hide starts off unless a value has
            // been saved.
            string prvniSekundaNeCele = "false|" + PanelAgend.ZjistiUmisteniSeznamuSpustenychAgendZPrizpusobeni().ToString().ToLower() +
                "|" + (PanelAgend.ZjistiVelikostIkonSeznamuSpustenychAgendZPrizpusobeni() == CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Velke).ToString().ToLower();
            string prefixKlice = "AvMainMdiContainer\\";

            string agendyNasePolohaDolniPanel = AvClientUserConfigSingl.GetProperty(prefixKlice + "AgendyHideAble", prvniSekundaNeCele).ToLower();//na prvním místě je TRUE nebo FALSE na druhém místě je směr panelu (v pořadí: Top, Left, Right, Bottom)

            string[] asNasePolohaDolniPanel = agendyNasePolohaDolniPanel.Split('|');
            if (asNasePolohaDolniPanel.Length > 0)
            {
                // The flag is preset to the opposite of the target because agendySkryvat_Click
                // toggles it; this also sets the check mark.
                if (asNasePolohaDolniPanel[0] == "true")
                {
                    skryvatSeznamOtevrenychAgend = false;
                    agendySkryvat_Click(null, null);
                }
                else
                {
                    skryvatSeznamOtevrenychAgend = true;
                    agendySkryvat_Click(null, null);
                }
            }

            // In an XBAP-hosted application the saved dock side is not applied.
            if (CYVETOAplication.Instance.CYVETOZobrazeni != CYVETOAplication.CYVETOTypZobrazeni.XBAP)
            {
                if (asNasePolohaDolniPanel.Length > 1)
                {
                    switch (asNasePolohaDolniPanel[1].ToLower())
                    {
                        case "right":
                            agendyVpravo_Click(null, null);
                            break;
                        case "top":
                            agendyNahore_Click(null, null);
                            break;
                        case "bottom":
                            agendyDole_Click(null, null);
                            break;
                        default:
                            agendyVlevo_Click(null, null);
                            break;
                    }
                }
            }

            // Split always returns at least one part, so only the dock and icon parts can be
            // missing.
            if (asNasePolohaDolniPanel.Length > 2)
            {
                if (asNasePolohaDolniPanel[2] == "false")
                {
                    this.agendyMaleIkony_Click(null, null);
                }
                else
                {
                    this.agendyVelkeIkony_Click(null, null);
                }
            }
            else
            {
                this.agendyVelkeIkony_Click(null, null);
            }
        }

        public void RefreshniZahlaviAplikacePriZavPoslAg()
        {
        }

        public void SaveOptionToXML(string uid)
        {
        }

        /// <summary>
        /// Writes the same three-part value that ReadOptionFromXML reads. Dock.ToString gives names
        /// such as "Bottom"; the reader lowercases them. It also saves the user settings, so
        /// UzivatelskeNastaveni must not be null. A missing endpoint is ignored, and other errors
        /// propagate.
        /// </summary>
        public void SaveOptionToXML()
        {
            try
            {
                AvClientUserConfigSingl.SetProperty("AvMainMdiContainer\\AgendyHideAble",
                    (skryvatSeznamOtevrenychAgend ? "true" : "false") + "|" +
                    ((Dock)seznamOAgendBorder.GetValue(DockPanel.DockProperty)).ToString() + "|" +
                    (panelSpustenychAgend.Ikony == CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Velke ? "true" : "false"));
                // With UzivatelskeNastaveni null this throws, and that error is rethrown rather
                // than swallowed.
                SeznamDefinovanychAgend.UzivatelskeNastaveni.UlozUzivatelskeNastaveni();
            }
            catch (Exception ex)
            {
                if (!(ex is System.ServiceModel.EndpointNotFoundException))
                    throw;
            }
        }
        #endregion

        public void SwitchTo(string id)
        {
            SwitchTo(id, false);
        }

        /// <summary>
        /// Unknown IDs are ignored. For an open agenda it shows the panel, marks it in the running
        /// list, hooks the loading indicator, switches the top menu and notifies the agenda, and
        /// records it in lastGuid last.
        /// </summary>
        public void SwitchTo(string agenda_id, bool ctrlKeyPressed)
        {
            if (seznamOtevrenychAgend.Contains(agenda_id))
            {
                var panelSD = (PanelSeznamDetail)seznamOtevrenychAgend[agenda_id];

                prepniAgendu(panelSD, ctrlKeyPressed);
                
                panelSpustenychAgend.OznacAgendu(agenda_id, ctrlKeyPressed);
                setProbihaNacitaniDat(agenda_id, panelSD.Agenda.Seznam);
                PrepniAgendaMenu(agenda_id, ctrlKeyPressed);
                panelSD.Agenda.PrepnutiDoAgendyProbehlo_internal();

                lastGuid = agenda_id;
            }
        }

        /// <summary>
        /// Ctrl keeps other panels in view; without it the chosen panel replaces them, and the
        /// agenda's menu is attached the same way.
        /// </summary>
        private void prepniAgendu(PanelSeznamDetail panelSD, bool ctrlKeyPressed)
        {
            NactiDoHlavnihoPanelu(panelSD, !ctrlKeyPressed);

            ZapojAgendaMenu(panelSD.MenuAgendy, ctrlKeyPressed);
            HorniNavigacniPanel.SetMenu(HorniNavigacniPanel.SetMenuType.PoSpusteniAgendy);
            panelSD.SetMenuItemDleDetailu();
        }

        /// <summary>
        /// Only AvSeznamMenu is supported; any other IAvSeznamMenu fails the cast.
        /// </summary>
        public void ZapojAgendaMenu(IAvSeznamMenu menu, bool ctrlKeyPressed)
        {
            HorniNavigacniPanel.ZapojAgendaMenu((AvSeznamMenu)menu, ctrlKeyPressed);
        }

        public void PrepniAgendaMenu(string agenda_id, bool ctrlKeyPressed)
        {
            HorniNavigacniPanel.PrepniNaAgendu(agenda_id, !ctrlKeyPressed);
        }

        public void UvolniAgendaMenu(string agenda_id)
        {
            HorniNavigacniPanel.UvolniAgendaMenu(agenda_id);
        }

        /// <summary>
        /// Assumes any list implementing IUlozAPridejKompatibility is a
        /// frmUlozAPridejKompatibility, and uses the control it wraps.
        /// </summary>
        private object zapojeZpetnouKompatibilityForm(object _seznam)
        {
            return ((frmUlozAPridejKompatibility)_seznam).PrvekUlozAPridej;
        }

        /// <summary>
        /// Builds the PanelSeznamDetail for a started agenda from its list, its detail and its
        /// menu, and registers it under the agenda ID. It does not place the panel in the detail
        /// area; SwitchTo does that. On failure the error is shown for debugging and the ID is
        /// removed from the table.
        /// </summary>
        public void ZapojAgenduDoObehu(PraAgenda agenda)
        {
            string guid = agenda.ID;
            try
            {
                if (OknoSeznamDefinovanychAgend != null)
                {
                    OknoSeznamDefinovanychAgend.Visible = false;
                    DoEvents();
                }

                PanelSeznamDetail panelSpusDetail = new PanelSeznamDetail(agenda);
                panelSpusDetail.SetAgendaNadpis(agenda.Label);

                object seznam;
                seznam = agenda.Seznam;

                // The compatibility wrapper is unwrapped first, so the type checks below see the
                // actual control.
                if (seznam is IUlozAPridejKompatibility)
                {
                    seznam = zapojeZpetnouKompatibilityForm(seznam);
                }


                if (seznam is System.Windows.Controls.Control)
                    panelSpusDetail.AddCtrlToSeznam((System.Windows.Controls.Control)seznam);

                if (seznam is System.Windows.Forms.Control)
                    panelSpusDetail.AddCtrlToSeznam((System.Windows.Forms.Control)seznam);

                Guid hG = CYVETO.Sys.CYVETOOptimalizationLog.BeginHeader(this, "sestavDetail", "Sestavování detailu agendy", false);

                // The detail comes from the first source that is not null, in this order:
                // SestavDetailX, SestavDetail, then the Detail property.
                object detail = agenda.SestavDetailX();
                if (detail == null)
                    detail = agenda.SestavDetail();
                if (detail == null && agenda.Detail != null)
                    detail = agenda.Detail;


                CYVETO.Sys.CYVETOOptimalizationLog.EndHeader(hG);

                // A detail that stores options reads them, keyed by the agenda ID, before it is
                // added to the panel.
                if (detail is IOptionToXMLParam)
                    ((IOptionToXMLParam)detail).ReadOptionFromXML(agenda.ID);
                panelSpusDetail.AddCtrlToDetail(detail);

                // With no detail at all, the panel is switched to its no-detail layout.
                if (detail == null)
                    panelSpusDetail.SetNoDetail();

                panelSpusDetail.MenuAgendy = agenda.AvMenu;
                // Hashtable.Add throws when the ID is already registered, so the same agenda
                // cannot be registered twice.
                seznamOtevrenychAgend.Add(guid, panelSpusDetail);
                panelSpustenychAgend.NactiSpusteneAgendy();

                // Clicking small icons again applies the small-icon layout to the newly listed
                // agenda.
                if (agendyMaleIkony.IsChecked)
                    agendyMaleIkony_Click(null, null);

                panelSpusDetail.ReadOptionFromXML();

                // The running-list layout follows the current dock side, the same way as in the
                // dock handlers.
                switch ((Dock)seznamOAgendBorder.GetValue(System.Windows.Controls.DockPanel.DockProperty))
                {
                    case System.Windows.Controls.Dock.Left:
                    case Dock.Right:
                        panelSpustenychAgend.Zobrazeni = PanelAgend.TypZobrazeni.SpusteneAgendy;
                        break;
                    case Dock.Top:
                    case Dock.Bottom:
                        panelSpustenychAgend.Zobrazeni = PanelAgend.TypZobrazeni.SpusteneAgendyNalezato;
                        break;

                    default:
                        break;
                }


            }
            catch (Exception exc)
            {
                TempUtils.UkazChybuProLadeni(exc);
                if (seznamOtevrenychAgend.Contains(guid))
                    seznamOtevrenychAgend.Remove(guid);
            }
        }

        /// <summary>
        /// Only grids implementing IDataGridProAgendu report loading. The handler is removed before
        /// it is added, so repeated switches leave a single subscription; removing one that is not
        /// attached does nothing. The current state is then pushed at once.
        /// </summary>
        private void setProbihaNacitaniDat(string uid, object grid)
        {
            if (grid is IDataGridProAgendu)
            {
                IDataGridProAgendu f = grid as IDataGridProAgendu;
                f.UID = uid;
                // Delegates compare equal by target and method, so this removes the subscription
                // made on an earlier switch.
                f.ProbihaNacitaniDatEvent -= new ProbihaNacitaniDatDelegate(probihaNacitaniDatEvent);
                f.ProbihaNacitaniDatEvent += new ProbihaNacitaniDatDelegate(probihaNacitaniDatEvent);
                probihaNacitaniDatEvent(uid, f.ProbihaNacitaniDat, null);
            }
        }

        private void probihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
        {
            panelSpustenychAgend.OznacAgenduProNacitaniDat(uid, probihaNacitaniDat);
        }

        /// <summary>
        /// Returns whether the agenda may close. Processing that does not allow closing blocks it
        /// with a message. When the list is loading data, or when processing does allow closing,
        /// the user is asked, and "No" keeps it open. The message says "zpracování" when processing
        /// runs and "načítání" otherwise.
        /// </summary>
        private bool zeptejSeNaUkonceniNacitani(string uidAgendy)
        {
            bool zaviratAgendu = true;

            string pozastaveni_info = "načítání";
            // The agenda is looked up again on each access by its ID in the running agendas.
            if (Client.Agendy.SpusteneAgendy[uidAgendy].ProbihaZpracovaniDat)
            {
                pozastaveni_info = "zpracování";
                if (!Client.Agendy.SpusteneAgendy[uidAgendy].LzePriZpracDatUkoncitAgendu)
                {
                    zaviratAgendu = false;
                    CYVETOAplication.MessageBox.Show("V agendě " + Client.Agendy.SpusteneAgendy[uidAgendy].Label + " stále probíhá zpracování dat, agendu není možné zavřít.");
                }
            }

            // zeptat se na uživatelskou hlášku
            if (zaviratAgendu && ((Client.Agendy.SpusteneAgendy[uidAgendy].Seznam is ISeznamSCudlySeVsemaVlastnostma
                    && (Client.Agendy.SpusteneAgendy[uidAgendy].Seznam as ISeznamSCudlySeVsemaVlastnostma).ProbihaNacitaniDat)
                    || (Client.Agendy.SpusteneAgendy[uidAgendy].ProbihaZpracovaniDat && Client.Agendy.SpusteneAgendy[uidAgendy].LzePriZpracDatUkoncitAgendu)))
            {
                // Only an explicit "No" keeps the agenda open.
                if (CYVETODialogResult.No == CYVETOAplication.MessageBox.Show("V agendě " + Client.Agendy.SpusteneAgendy[uidAgendy].Label + " stále probíhá " + pozastaveni_info + " dat, opravdu si přejete agendu zavřít?",
                    "Info", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question))
                {
                    zaviratAgendu = false;
                }
            }

            return zaviratAgendu;
        }

        /// <summary>
        /// Ignores null or empty IDs. An agenda closes only when it is fully built and
        /// zeptejSeNaUkonceniNacitani allows it; errors are reported. The running list is refreshed
        /// afterwards in every case.
        /// </summary>
        public void ZavriAgenduSeVsimVsudy(string idAgendy)
        {
            if (idAgendy != null && idAgendy != "")
            {
                try
                {
                    PraAgenda agenda = Client.Agendy.SpusteneAgendy[idAgendy];

                    if (AvTrace.UserType == AvTrace.UserTypeEnum.Robot)
                    {
                        // For a Robot user, sub-modules are closed first. The loop asks again
                        // after each close, because closing changes which sub-module
                        // ExistPodAgendy returns; it stops when the same sub-module stays open.
                        PraAgenda podAgenda = Client.Agendy.SpusteneAgendy[agenda.ID].ExistPodAgendy();

                        while (podAgenda != null)
                        {
                            ZavriAgenduSeVsimVsudy(podAgenda.ID);
                            PraAgenda dalsiPodAgenda = Client.Agendy.SpusteneAgendy[agenda.ID].ExistPodAgendy();
                            podAgenda = dalsiPodAgenda == podAgenda ? null : dalsiPodAgenda;
                        }
                    }

                    // An agenda that is not fully built yet is left running.
                    if (agenda.AgendaJeHotovaSestavena && zeptejSeNaUkonceniNacitani(idAgendy))
                    {
                        //standard zavirani
                        if (Client.Agendy.SpusteneAgendy[idAgendy].Seznam is SSWROGridAgenda && AvTrace.UserType == AvTrace.UserTypeEnum.Robot)
                            (Client.Agendy.SpusteneAgendy[idAgendy].Seznam as SSWROGridAgenda).vypniTimer();

                        Client.Agendy.ZavriAgendu(agenda, this, false);
                    }
                }
                catch (Exception ex)
                {
                    CYVETOAplication.CYVETOErrors.UserErrors(ex);
                }

                panelSpustenychAgend.NactiSpusteneAgendy();
                if (agendyMaleIkony.IsChecked)
                    agendyMaleIkony_Click(null, null);
            }
        }

        /// <summary>
        /// The IDs are copied first because each close removes its agenda from SpusteneAgendy,
        /// which would shift the indexes during the loop.
        /// </summary>
        public void ZavriVsechnyAgendySeVsimVsudy()
        {
            List<string> uids = new List<string>();
            for (int i = 0; i < Client.Agendy.SpusteneAgendy.Count; i++)
                uids.Add(new string((Client.Agendy.SpusteneAgendy[i].ID).ToCharArray())); //potrebuju, aby to neukazovalo na jeden objekt / referenci (aby se v cyklu zmenily pozdeji)

            // An agenda the user chooses to keep stays running, and Logout checks for that.
            foreach (string uid in uids)
                ZavriAgenduSeVsimVsudy(uid);
        }

        /// <summary>
        /// Saves the panel's options before dropping it, releases the agenda's menu and clears the
        /// whole detail area, including panels shown beside it.
        /// </summary>
        public void ZavriAgendu(string agenda_id)
        {
            if (seznamOtevrenychAgend.Contains(agenda_id))
            {
                PanelSeznamDetail panelSpusDetail = (PanelSeznamDetail)seznamOtevrenychAgend[agenda_id];
                panelSpusDetail.SaveOptionToXML(agenda_id);
                seznamOtevrenychAgend.Remove(agenda_id);
            }

            UvolniAgendaMenu(agenda_id);
            // The area is cleared even when the ID was not registered.
            pnlSeznamDetail.Children.Clear();
        }

        /// <summary>
        /// The item's own state is always updated; the panel and the top menu are updated only when
        /// the agenda is open in this frame.
        /// </summary>
        public void SetEnableOnMenuItem(PraAgenda _agenda, AvItem _menItem, bool _enable)
        {
            _menItem.SetPropertyEnabled(_enable);
            // The Hashtable indexer returns null for a missing key instead of throwing, which the
            // null check relies on.
            PanelSeznamDetail panelSpusDetail = (PanelSeznamDetail)seznamOtevrenychAgend[_agenda.ID];
            if (panelSpusDetail != null)
            {
                panelSpusDetail.SetEnableOnMenuItem(_menItem.ID, _enable);
                HorniNavigacniPanel.SetEnableOnMenuItem(_agenda, _menItem, _enable);
            }
        }

        #region otevrani a zavirani s agendami, Seznam otevrenych agend

        /// <summary>
        /// Replaces the list with its placeholder. The flag stops the same content from being
        /// assigned again.
        /// </summary>
        public void SkryjSeznamOtevrenyAgend()
        {
            if (jeSkrytySeznamOtevrenychAgend == false)
                pnlSeznamOAgend.Content = skrytySeznamOAgend;

            jeSkrytySeznamOtevrenychAgend = true;
        }

        public void ZobrazSeznamOtevrenychAgend()
        {
            if (jeSkrytySeznamOtevrenychAgend == true)
                pnlSeznamOAgend.Content = pnlAgendy;

            jeSkrytySeznamOtevrenychAgend = false;
        }

        /// <summary>
        /// True while the placeholder is shown instead of the agenda list.
        /// </summary>
        bool jeSkrytySeznamOtevrenychAgend = false;
        /// <summary>
        /// Auto-hide mode, toggled by agendySkryvat_Click and saved as the first part of the option
        /// value.
        /// </summary>
        bool skryvatSeznamOtevrenychAgend = false;

        /// <summary>
        /// Also called with null arguments from checkDockPanel to reapply auto-hide right after a
        /// dock change.
        /// </summary>
        private void pnlAgendy_MouseLeave(object sender, MouseEventArgs e)
        {
            if (skryvatSeznamOtevrenychAgend && otevreneContextMenu == false)
                SkryjSeznamOtevrenyAgend();
        }
        #endregion
    }
}
