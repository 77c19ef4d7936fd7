/*
 * Builds and runs the application's main Windows Forms window. The constructor first registers the
 * form with CYVETOAplication and shows a waiting window. It then builds the main menu through a
 * chain of overridable vrat* methods, sets up the status bar, subscribes to configuration and
 * user-type events, and starts a refresh timer. Two optional start-up steps follow, each in its
 * own try: a reflection-created helper and a WPF Application object. The menu builders assign the
 * mnu* fields as a side effect, so those fields are set only after sestavMenuProApp has run. Items
 * that depend on login or on a running agenda start disabled, and the mode flags decide which
 * items are offered.
 */
namespace CYVETO.Client {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Interop;
    using System.Xml;

    using CYVETO.Prizpusobeni;
    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Utils;
    using CYVETO.Sys;
    using CYVETO.LanbeVan.RegistrZamestnancu;
    using CYVETO.CYVETOFramework;
    using CYVETO.CYVETOFramework.Exceptions;
    using CYVETO.WinControls.Agendy;
    using CYVETO.WinControls.Prizpusobeni;
    using System.Diagnostics.CodeAnalysis;
    using System.IO.Pipes;
    using CYVETO.WinControls.Interfaces;
    using CYVETO.WinControls.Basic;
    using System.Threading;
    using System.Drawing.Imaging;

    /// <summary> Hlavn&#237; okno aplikace. </summary>
    public partial class MainMdiContainer : AvForm, IMainMdiContainer, IMainAppForm, IMemoryTestFormProAgendu, IFormProAgendu {
        /// <summary>
        /// Owns the components created with it, such as the refresh timer, so they are disposed
        /// together with it.
        /// </summary>
        private IContainer components = new System.ComponentModel.Container();
        protected AvMenuStrip hlavniMenuProApp;
        /// <summary>
        /// Index at which PrihodItemDoMenu inserts agenda menus. The default top-level order is
        /// Soubor, Vzhled, Okno, Nápověda, so 2 puts an agenda menu between Vzhled and Okno.
        /// </summary>
        protected int poziceProPridaniPolozkuMenu = 2;
        private bool roztahnoutPresCele = false;
        private DockStyle stylDockovaniPodagend = DockStyle.Left;
        /// <summary>
        /// The constructor overwrites this with Color.DarkGray, the same colour it gives
        /// pictureDoPozadi.
        /// </summary>
        private Color barvaPozadiPuvodni = SystemColors.AppWorkspace;

        /// <summary>Default panel hlavniho okna, obsahuje dockComponenty a pictureDoPozadi</summary>
        public AvPanel panelProAgendy;
        /// <summary>Panel, do ktereho se daji dodatecne pridavat panely a v nem se udrzuji Dockovatelne panely.</summary>
        private panelProMDIContainer panelProRamecek;
        /// <summary>Obsahuje obrazek pozadi hlavniho okna.</summary>
        private AvPictureBox pictureDoPozadi;
        public StatusBarPanel pnlUzivatel;
        public StatusBarPanel pnlVerze;
        public StatusBarPanel pnlDBInfo;
        public StatusBarPanel pnlUcetniRok;
        public StatusBarPanel pnlUcetniObdobi;
        public StatusBarPanel pnlWorkingText;
        private StatusBarPanel pnlLastBackupDate;
        private AvStatusBar StatusBar1;
        private AvSplitter splitter1;
        private HelpProvider mainHelpProvider;
        private bool hodinyPoloPruhledne = false;
        private StatusBarPanel pnlZastup;

        protected AvMenuItem mnuSoubor;
        protected AvMenuItem mnuOtevritAgendu;
        protected AvMenuItem mnuSestavy;
        protected AvMenuItem mnuZavritAgendu;
        protected AvMenuItem mnuLogin;
        protected AvMenuItem mnuLogout;
        protected AvMenuItem mnuZmenaPrav;
        protected AvMenuItem mnuZmenaHesla;
        protected AvToolStripSeparator mnuOddel1;
        protected AvMenuItem mnuKonec;
        protected AvMenuItem mnuVzhled;
        protected AvMenuItem mnuSkryjDetail;
        protected AvMenuItem mnuUkazDetail;
        protected AvMenuItem mnuDetailDole;
        protected AvMenuItem mnuDetailVpravo;
        protected AvMenuItem mnuDetailVlevo;
        protected AvMenuItem mnuDetailNahore;
        protected AvToolStripSeparator mnuOddel2;
        protected AvMenuItem mnuRozmisteniMenu;
        protected AvMenuItem mnuSpusteneAgendy;
        protected AvMenuItem mnuSpusteneAgendySkryt;
        protected AvMenuItem mnuSpusteneAgendyVlevo;
        protected AvMenuItem mnuSpusteneAgendyVpravo;
        protected AvMenuItem mnuSpusteneAgendyNahore;
        protected AvMenuItem mnuSpusteneAgendyDole;
        protected AvMenuItem mnuSpusteneAgendySmallIcons;
        protected AvMenuItem mnuSpusteneAgendyLargeIcons;
        protected AvMenuItem mnuSchovavatSezSpustAgend;
        protected AvToolStripSeparator mnuOddel3;
        protected AvMenuItem mnuSchovavatNadpisAgendy;
        protected AvMenuItem mnuSchovavatGrupovani;
        protected AvMenuItem mnuAgendyHorizontalne;
        protected AvMenuItem mnuAgendyPrizpusobovatVelikost;
        protected AvToolStripSeparator mnuOddel4;
        protected AvMenuItem mnuSnulovatNastaveniGridu;
        protected AvMenuItem mnuOkno;
        protected Form[] openWindows;
        protected AvMenuItem mnuNapoveda;
        protected AvMenuItem mnuOProgramu;
        protected AvMenuItem mnuGCCollect;
        protected AvMenuItem mnuTestPrenosuDataSetuWCF;
        protected AvMenuItem mnuUvolnovaniPameti;
        protected AvMenuItem mnuUserClipboard;
        protected AvMenuItem mnuUkazHelp;
        /// <summary>
        /// List of running agendas; mnuZavritAgendu_Click closes whatever is selected in it.
        /// </summary>
        public ISeznamSpustenychAgend SpusteneAgendy;
        private AnalogClock aClock;
        private string[] agendyKTestu;
        /// <summary>
        /// Created in the constructor with components as owner and ticks on the UI thread, as every
        /// Windows Forms timer does.
        /// </summary>
        private System.Windows.Forms.Timer timerProClientRefreshEvent;

        private System.DateTime posledniZalogujPerformanceTips = System.DateTime.Now;
        private System.DateTime lastActiveUserRevival = System.DateTime.Now;
        /// <summary>
        /// Declared volatile so that a value written on one thread is read fresh on another without
        /// caching.
        /// </summary>
        private volatile bool activeUserRevival_isRunning = false;
        private System.DateTime lastUlozNastaveniPrubezne = System.DateTime.Now;
        private System.DateTime lastRefreshUcetniObdobiStatusBar = System.DateTime.MinValue;
        private bool automatickeAkcePoprve_nonThreading_done = false;
        private bool automatickeAkcePoprve_done = true;
        private bool nastavovatStatusBar = true;
        private byte probihaKontrolaVerziADBDiag = 0;
        /// <summary>
        /// Declared volatile, like activeUserRevival_isRunning, so reads always see the latest
        /// write from any thread.
        /// </summary>
        private volatile bool isloggedSucc = false;
        private string guidProFrmWorkingPriPrihlaseni = null,
                       guidProFrmWorkingKonstruktor = null;
        private bool loadBeziPoprve = true;
        private bool datumPanna = true;
        private bool nekontrolovatZprtavy = false;
        private string prubehAutomatuProNadpisHLOkna = "";
        private Hashtable seznamCLLAProA = null;
        private Hashtable tabulkaObjektu = new Hashtable();
        private byte pocPokRest = 0;

        /// <summary>Inicializuje instanci objektu <b>MainMdiContainer</b>.</summary>
        public MainMdiContainer() {
            // Registers this form as the application main window before InitializeComponent. Code
            // reached while the rest of the constructor runs therefore already finds it.
            hlavniOknoAplikace = this;
            CYVETOAplication.Instance.SetMainAppFormObject(this);
            CekaciOkno.ZmenaCursoruCekaciOknoEvent += new EventHandler(CekaciOkno_ZmenaCursoruCekaciOknoEvent);
            CekaciOkno.ZobrazovatFrmWorking = true;
            // Keeps the id of the waiting window in a field. CekaciOkno.ShodOkno takes such an id
            // to close the window, as mnuZavritAgendu_Click does.
            guidProFrmWorkingKonstruktor = CekaciOkno.NahodOkno("Inicializuje se hlavní okno aplikace.", true);
            try {
                InitializeComponent();
                // Must run after InitializeComponent and before nactiIkonyDoMenu, because the menu
                // builders create the mnu* items that the icons are assigned to.
                sestavMenuProApp();
                inicializujPrvekProSeznamSpustenychAgend();
                // Sends the menu to the back again after the running-agenda list is added. Windows
                // Forms lays out back-most docked controls first, so the menu keeps the outer
                // edge.
                this.hlavniMenuProApp.SendToBack();
                // With the Windows XP visual style the agenda panel is not docked. With any other
                // style it fills the remaining client area.
                if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.WindowsXP) this.panelProAgendy.Dock = DockStyle.None; else this.panelProAgendy.Dock = DockStyle.Fill;
                // Hands the status-bar panel to CekaciOkno so that waiting messages can be written
                // there as well.
                CekaciOkno.StatusBarPanelWorkingText = pnlWorkingText;
                this.pictureDoPozadi.BackColor = Color.DarkGray;
                this.barvaPozadiPuvodni = Color.DarkGray;
                AvTrace.ZmenaConfigEvent += new EventHandler(Config_ZmenaConfigEvent);
                AvAdditionalConfig.ZmenaAdditionalConfig += new EventHandler(AvAdditionalConfig_ZmenaAdditionalConfig);
                NastavSiNadpisNadForm();
                InitHelpEngine();
                nactiIkonyDoMenu();
                // Every close, including the one from mnuKonec_Click, goes through
                // kontrolaPredClosem first.
                Closing += kontrolaPredClosem;
                pnlUzivatel.Text = "Uživatel: Nepřihlášen";
                pnlVerze.Text = "Verze: " + Application.ProductVersion.ToString();
                pnlDBInfo.Text = "";
                RefreshUcetniObdobiStatusBar();
                AvTrace.ZmenaUserTypeEvent += new EventHandler(this.AvTrace_ZmenaUserTypeEvent_MDI);
                timerProClientRefreshEvent = new System.Windows.Forms.Timer(components);
                // Takes the tick interval from UserFunction at construction, so later changes to
                // that value do not affect this timer.
                timerProClientRefreshEvent.Interval = UserFunction.IntervalProClientRefreshEvent;
                timerProClientRefreshEvent.Tick += new EventHandler(timerProClientRefreshEvent_Tick);
                timerProClientRefreshEvent.Start();
            } catch (XmlException) {
                AvMessageBox.Show("Nepovedlo se načíst konfiguraci. Spusťte program znovu.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw new InvisibleException();
            } catch (Exception e) {
                // Any other failure is only reported, and construction continues. The steps after
                // the failing line in this try are then skipped, and the form may be partly set
                // up.
                CYVETOErrors.UserErrors(e);
            }

            try {
                // Only the four listed application identifiers trigger creation of the start-up
                // helper.
                if(HlavniTrida.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.LanbeVanBa ||
                        HlavniTrida.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.DMSCUBE ||
                        HlavniTrida.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.LanbeVanBaPremium ||
                        HlavniTrida.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.LanbeVan) {
                    System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                    // Looks the type up by name in the executing assembly. If the type is not
                    // found there, CreateInstance returns null and nothing further happens.
                    Object startUpUtils = asm.CreateInstance("CYVETO.LanbeVan.SharedClasses.StartUpUtils");
                }
            } catch (Exception ex) {
                // Errors from the start-up helper are shown only to Dev users. For everyone else
                // they are swallowed.
                if(AvTrace.UserType == AvTrace.UserTypeEnum.Dev) MessageBox.Show(ex.Message, "CYVETO.LanbeVan.SharedClasses.StartUpUtils", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            try {
                // Runs in its own try, so a failure in WPF set-up is reported without undoing the
                // Windows Forms initialization above.
                pripravWpfAplikaci();
            } catch (Exception e) {
                CYVETOErrors.UserErrors(e);
            }
        }

        // WPF typy jen v teto metode: kde WPF neni, selze az jeji volani (v try vyse), ne cely konstruktor
        private void pripravWpfAplikaci() {
                // Creates a WPF Application only if none exists. WPF allows a single Application
                // per AppDomain.
                if (System.Windows.Application.Current == null) {
                    System.Windows.Application wpfAplikace = new System.Windows.Application();
                    // With OnExplicitShutdown, closing WPF windows does not end the WPF
                    // application; only an explicit Shutdown call does.
                    wpfAplikace.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
                }
                // Runs whether the Application was created here or already existed, so the current
                // application theme is applied in both cases.
                CYVETO.XAMLControls.Utils.ThemeSettings.AddThemeToApplication(HlavniTrida.Instance.GetAppTheme());
        }


        /// <summary>
        /// Both parts of the update are gated by JsemNaProseku. For the backup date, a database
        /// must also be available.
        /// </summary>
        public void UpdateStatusBar() {
            if(CYVETOFramework.Enviroment.JsemNaProseku()) {
                // The memory figure is written into pnlZastup, so outside this environment that
                // panel keeps its other text.
                long alocMemSize = KontrolaPameti.GetAlocatedMemorySize();
                // Integer division from bytes to whole megabytes, for example 157,286,400 bytes
                // becomes 153,600 KB and then 150 MB. The "n0" format then adds the culture's
                // group separators.
                alocMemSize = alocMemSize / 1024 / 1024;
                string alocMemSizeStr = string.Format("Memory: {0}MB", alocMemSize.ToString("n0"));
                pnlZastup.Text = alocMemSizeStr;
            }
            UpdatePnlLastBackupDate();
        }

        private void UpdatePnlLastBackupDate() {
             // Outside that environment, or when running without a database, the panel is cleared
             // instead of showing a date.
             if (CYVETOFramework.Enviroment.JsemNaProseku() && !CYVETOFramework.Enviroment.BezimBezDatabaze ) {
                // Reads the adm_zurnal rows whose udalost is 'Zaloha zakaznik' through the current
                // session.
                DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(null, "adm_zurnal", Session.Current.ID, "udalost='Zaloha zakaznik'");
                DateTime poslZaloha = DateTime.MinValue;
                if(dt != null && dt.Rows.Count > 0) {
                    // Takes poznamka2 from the last row of the table in the order the query
                    // returned it.
                    string poslZalohaNaStatusBar = dt.Rows[dt.Rows.Count-1].Field<string>("poznamka2");
                    if(!string.IsNullOrEmpty(poslZalohaNaStatusBar)) {
                        // An empty or unparsable value leaves MinValue, which is displayed as
                        // "neznámá".
                        if(!DateTime.TryParse(poslZalohaNaStatusBar, out poslZaloha)) poslZaloha = DateTime.MinValue;
                    }
                }
                if (poslZaloha != DateTime.MinValue)
                    pnlLastBackupDate.Text = "Poslední záloha: " + poslZaloha.ToString(Enviroment.DateTimeFormat );
                else  pnlLastBackupDate.Text = "Poslední záloha: neznámá";
             } else pnlLastBackupDate.Text = "";
        }



        /// <summary>
        /// The body is empty; both optional arguments are ignored.
        /// </summary>
        public void OsetriShortCutKlavesyZMenuNaAgendu(object eInput = null, System.Windows.Forms.KeyEventArgs eForm = null) { }

        /// <summary>
        /// Runs only when a memory test is defined. The third command-line argument must be an
        /// agenda code present in cAgenda, because both argsApp[2] and foundRows[0] are read
        /// without checks.
        /// </summary>
        private void testMemory() {
            if(MemoryTestLauncher.IsMemoryTestDefined) {
                string[] argsApp = Environment.GetCommandLineArgs();
                string testIDAgendy = argsApp[2];
                DataView agendy = new DataView(CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cAgenda", Session.Current.ID));
                // DataView.FindRows searches on the Sort key, so Sort has to be set to kodAgendy
                // before the lookup.
                agendy.Sort = "kodAgendy";
                DataRowView[] foundRows = agendy.FindRows(testIDAgendy);
                DataRowView dr = foundRows[0];
                // Builds the agenda definition from the cAgenda row. The popis column serves as
                // both Label and Description.
                AvSeznamAgend.Item definiceAgendy = new AvSeznamAgend.Item
                                                    {
                                                        ID = dr["kodAgendy"].ToString(),
                                                        Label = dr["popis"].ToString(),
                                                        Description = dr["popis"].ToString(),
                                                        Picture = dr["ICOFile"].ToString(),
                                                        AssemblyName = dr["assemblyName"].ToString(),
                                                        ClassName = dr["className"].ToString()
                                                    };
                MemoryTestThread.Test(this, definiceAgendy);
                // Once the test returns, the application is closed through the same path as the
                // Konec menu item.
                mnuKonec_Click(null, null);
            }
        }

        /// <summary>
        /// Icons are loaded from Images\menu under the application path. Items that were not
        /// created stay untouched because nastavMenuItemIcon skips null.
        /// </summary>
        protected virtual void nactiIkonyDoMenu() {
            nastavMenuItemIcon(this.mnuDetailDole, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\detail_dole.ico"));
            nastavMenuItemIcon(this.mnuDetailNahore, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\detail_nahore.ico"));
            nastavMenuItemIcon(this.mnuDetailVlevo, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\detail_vlevo.ico"));
            nastavMenuItemIcon(this.mnuDetailVpravo, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\detail_vpravo.ico"));
            nastavMenuItemIcon(this.mnuKonec, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\konec.ico"));
            nastavMenuItemIcon(this.mnuLogin, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\prihlasit.ico"));
            nastavMenuItemIcon(this.mnuLogout, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\odhlasit.ico"));
            nastavMenuItemIcon(this.mnuOProgramu, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\o_programu.ico"));
            nastavMenuItemIcon(this.mnuOtevritAgendu, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\otevrit_agendu.ico"));
            nastavMenuItemIcon(this.mnuRozmisteniMenu, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\rozmisteni_menu.ico"));
            nastavMenuItemIcon(this.mnuSkryjDetail, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\skryj_detail.ico"));
            nastavMenuItemIcon(this.mnuUkazDetail, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\ukaz_detail.ico"));
            nastavMenuItemIcon(this.mnuZavritAgendu, IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\menu\zavrit_agendu.ico"));
        }

        /// <summary>Metoda pou&#382;it&#225; p&#345;i <i>zapojov&#225;n&#237;</i> a <i>p&#345;epojov&#225;n&#237;</i> agendy do menu.</summary>
        /// <param name="mi">Polo&#382;ka menu.</param>
        public virtual void PrihodItemDoMenu(object mi) {
            // Clamps the insert index to the current item count, so a shorter menu gets the item
            // appended. For example, position 2 with only one top-level item inserts at index 1.
            hlavniMenuProApp.Add(Math.Min(poziceProPridaniPolozkuMenu, hlavniMenuProApp.MenuItems.Count), (AvMenuItem)mi);
        }

        /// <summary>Metoda pou&#382;it&#225; p&#345;i <i>od</i>pojov&#225;n&#237; agendy z menu.</summary>
        /// <param name="mi">Polo&#382;ka menu.</param>
        public virtual void OdeberItemZMenu(object mi) {
            // Removes only the instance that was added; a different item with the same text is not
            // affected.
            hlavniMenuProApp.MenuItems.Remove((AvMenuItem)mi);
        }

        /// <summary>Metoda nastavuje <b>Enabled</b> zadan&#233; polo&#382;ky menu <b>mi</b> na <i>true</i>/<i>false</i>.</summary>
        /// <param name="mi">Polo&#382;ka menu.</param>
        /// <param name="enabled">Hodnota ur&#269;uj&#237;c&#237; stav polo&#382;ky menu <b>mi</b>.</param>
        protected virtual void nastavMenuItemEnabled(AvMenuItem mi, bool enabled) {
            // The null check lets callers pass items that are not created in some modes, such as
            // mnuSestavy in LanbeVan mode.
            if(mi != null) mi.Enabled = enabled;
        }

        /// <summary>Metoda nastavuje <b>Visible</b> zadan&#233; polo&#382;ky menu <b>mi</b> na <i>true</i>/<i>false</i>.</summary>
        /// <param name="mi">Polo&#382;ka menu.</param>
        /// <param name="visible">Hodnota ur&#269;uj&#237;c&#237; stav polo&#382;ky menu <b>mi</b>.</param>
        protected virtual void nastavMenuItemVisible(AvMenuItem mi, bool visible) {
            if(mi != null) mi.Visible = visible;
        }

        /// <summary>Metoda nastavuje <b>Checked</b> zadan&#233; polo&#382;ky menu <b>mi</b> na <i>true</i>/<i>false</i>.</summary>
        /// <param name="mi">Polo&#382;ka menu.</param>
        /// <param name="chcked">Hodnota ur&#269;uj&#237;c&#237; stav polo&#382;ky menu <b>mi</b>.</param>
        protected virtual void nastavMenuItemChecked(AvMenuItem mi, bool chcked) {
            if(mi != null) mi.Checked = chcked;
        }

        /// <summary>Nastaven&#237; ikony pro polozku menu.</summary>
        /// <param name="mi">Polo&#382;ka menu.</param>
        /// <param name="ico">Ikona polozky menu.</param>
        protected virtual void nastavMenuItemIcon(AvMenuItem mi, Bitmap ico) {
            if(mi != null) mi.Icon = ico;
        }

        protected virtual void sestavMenuProApp() {
            this.hlavniMenuProApp = new AvMenuStrip();
            // The order of vratMenuProApp becomes the top-level menu order that
            // poziceProPridaniPolozkuMenu counts in.
            this.hlavniMenuProApp.MenuItems.AddRange(vratMenuProApp());
            // The LanbeVan display mode gets its own menu background colour.
            if (CYVETOAplication.Instance.CYVETOZobrazeni == CYVETOAplication.CYVETOTypZobrazeni.LanbeVan) this.hlavniMenuProApp.BackColor = Color.FromArgb(227, 238, 251);
            this.Controls.Add(this.hlavniMenuProApp);
            // Sent to the back so that layout docks the menu before the other docked controls.
            this.hlavniMenuProApp.SendToBack();
        }

        /// <summary>Vrac&#237; <i>hlavn&#237; menu aplikace</i>.</summary>
        /// <returns>Polo&#382;ky pro menu.</returns>
        protected virtual AvMenuItem[] vratMenuProApp() {
            return new AvMenuItem[] { vratMenuSoubor(), vratMenuVzhled(), vratMenuOkno(), vratMenuNapoveda() };
        }

        /// <summary>Vrac&#237; <i>sub-hlavn&#237; menu</i> Soubor klasick&eacute; <i>hlavn&#237; menu aplikace</i>.</summary>
        /// <returns>Polo&#382;ky sub-hlavn&#237; menu.</returns>
        protected virtual AvMenuItem vratMenuSoubor() {
            // Each call creates a new item and overwrites the mnuSoubor field, so the field refers
            // to the item from the most recent build.
            this.mnuSoubor = new AvMenuItem();
            this.mnuSoubor.Icon = null;
            this.mnuSoubor.MenuItems.AddRange(vratPolozkyProMenuSoubor());
            this.mnuSoubor.ParentUID = null;
            this.mnuSoubor.Text = "&Soubor";
            // nameof yields the plain field name, here "mnuSoubor", which becomes the UID.
            this.mnuSoubor.UID = (nameof(this.mnuSoubor));
            return mnuSoubor;
        }

        /// <summary>Vrac&#237; polo&#382;ky <i>sub-hlavn&#237;ho menu</i> Soubor klasick&eacute; <i>hlavn&#237; menu aplikace</i>.</summary>
        /// <returns>vratPolozkyProMenuSoubor</returns>
        protected virtual ToolStripItem[] vratPolozkyProMenuSoubor() {
            // Open, reports, close, logout and the rights and password items start disabled. Login
            // and exit are usable from the start.
            this.mnuOtevritAgendu = new AvMenuItem();
            this.mnuOtevritAgendu.Enabled = false;
            this.mnuOtevritAgendu.Icon = null;
            this.mnuOtevritAgendu.ParentUID = null;
            this.mnuOtevritAgendu.Shortcut = Shortcut.CtrlO;
            this.mnuOtevritAgendu.Text = "&Otevřít agendu";
            this.mnuOtevritAgendu.UID = (nameof(this.mnuOtevritAgendu));
            this.mnuOtevritAgendu.Click += this.mnuOtevritAgendu_Click;

            // mnuSestavy stays null in LanbeVan display mode. Code that touches it must tolerate
            // null, as the null-checking nastavMenuItem helpers do.
            if (CYVETOAplication.Instance.CYVETOZobrazeni != CYVETOAplication.CYVETOTypZobrazeni.LanbeVan) {
                this.mnuSestavy = new AvMenuItem();
                this.mnuSestavy.Enabled = false;
                this.mnuSestavy.Icon = null;
                this.mnuSestavy.ParentUID = null;
                this.mnuSestavy.Shortcut = Shortcut.CtrlT;
                this.mnuSestavy.Text = "&Sestavy";
                this.mnuSestavy.UID = (nameof(this.mnuSestavy));
                this.mnuSestavy.Click += this.mnuSestavy_Click;
            }

            this.mnuZavritAgendu = new AvMenuItem();
            this.mnuZavritAgendu.Enabled = false;
            this.mnuZavritAgendu.Icon = null;
            this.mnuZavritAgendu.ParentUID = null;
            this.mnuZavritAgendu.Shortcut = Shortcut.CtrlF4;
            this.mnuZavritAgendu.Text = "&Zavřít agendu";
            this.mnuZavritAgendu.UID = (nameof(this.mnuZavritAgendu));
            this.mnuZavritAgendu.Click += this.mnuZavritAgendu_Click;

            this.mnuLogin = new AvMenuItem();
            this.mnuLogin.Icon = null;
            this.mnuLogin.ParentUID = null;
            this.mnuLogin.Text = "&Přihlásit";
            this.mnuLogin.UID = (nameof(this.mnuLogin));
            // The Přihlásit item is wired to the handler named for the form's Load, so choosing it
            // runs that same handler again.
            this.mnuLogin.Click += this.MainMdiContainer_Load;

            this.mnuLogout = new AvMenuItem();
            this.mnuLogout.Enabled = false;
            this.mnuLogout.Icon = null;
            this.mnuLogout.ParentUID = null;
            this.mnuLogout.Text = "O&dhlásit";
            this.mnuLogout.UID = (nameof(this.mnuLogout));
            this.mnuLogout.Click += this.MainMdiContainer_Logout;

            this.mnuZmenaPrav = new AvMenuItem();
            this.mnuZmenaPrav.Enabled = false;
            this.mnuZmenaPrav.Icon = null;
            this.mnuZmenaPrav.ParentUID = null;
            this.mnuZmenaPrav.Text = "Změnit práva";
            this.mnuZmenaPrav.UID = (nameof(this.mnuZmenaPrav));
            this.mnuZmenaPrav.Click += this.mnuZmenaPrav_Click;

            this.mnuZmenaHesla = new AvMenuItem();
            this.mnuZmenaHesla.Enabled = false;
            this.mnuZmenaHesla.Icon = null;
            this.mnuZmenaHesla.ParentUID = null;
            this.mnuZmenaHesla.Text = "Z&měnit heslo";
            this.mnuZmenaHesla.UID = (nameof(this.mnuZmenaHesla));
            this.mnuZmenaHesla.Click += this.mnuZmenaHesla_Click;


            this.mnuOddel1 = new AvToolStripSeparator();

            this.mnuKonec = new AvMenuItem();
            this.mnuKonec.Icon = null;
            this.mnuKonec.ParentUID = null;
            this.mnuKonec.Text = "&Konec";
            this.mnuKonec.UID = (nameof(this.mnuKonec));
            this.mnuKonec.Click += this.mnuKonec_Click;

            // Which items appear depends on the mode. Without a database, only the open, close and
            // exit items are offered. In LanbeVan display mode the reports item is left out; it is
            // also never created in that mode.
            if (CYVETOFramework.Enviroment.BezimBezDatabaze) {
                return new ToolStripItem[] { mnuOtevritAgendu, mnuZavritAgendu, mnuOddel1, mnuKonec };
            } else {
                if (CYVETOAplication.Instance.CYVETOZobrazeni == CYVETOAplication.CYVETOTypZobrazeni.LanbeVan) {
                    return new ToolStripItem[] { mnuOtevritAgendu, mnuZavritAgendu, mnuLogin, mnuLogout, mnuZmenaHesla, mnuOddel1, mnuKonec };
                } else {
                    return new ToolStripItem[] { mnuOtevritAgendu, mnuSestavy, mnuZavritAgendu, mnuLogin, mnuLogout, mnuZmenaHesla, mnuOddel1, mnuKonec };
                }
            }
        }

        protected virtual void mnuOtevritAgendu_Click(object sender, System.EventArgs e) {
            // Opens the new-agenda entry and passes no definition.
            this.spustNeboPrepniNaAgendu(AvSeznamAgend.NovaAgenda, null);
        }

        protected virtual void mnuSestavy_Click(object sender, System.EventArgs e) {
            try {
                // If no SESTAVY definition exists, the click does nothing. Any exception is
                // reported instead of being propagated.
                var defAg = (AvSeznamAgend.Item)AvSeznamDefinovanychAgend.VratDefiniciAgendy("SESTAVY");
                if (defAg != null)
                    spustNeboPrepniNaAgendu("SESTAVY", defAg);
            } catch(Exception ex) {
                CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// Closes an agenda by id through the same routine as the menu, without the waiting window
        /// or the user-closable check.
        /// </summary>
        public void MTZavriAgendu(string idAgendy) {
            ZavriAgenduSeVsimVsudy(idAgendy);
        }

        /// <summary>Metoda zaviraj&#237;c&#237; agendu.</summary>
        protected virtual void mnuZavritAgendu_Click(object sender, System.EventArgs e) {
            // The waiting window is closed in finally, so it disappears even when closing an
            // agenda throws.
            string cekOknoGuid = CekaciOkno.NahodOkno("Ukládám nastavení agend...");
            try {
                Utils.AvApplicationDoEvents();
                foreach(IDefiniceAgendy item in SpusteneAgendy.SelectedItems) {
                    // PraAgenda items that the user may not close are skipped with an information
                    // message. The other selected agendas are still closed.
                    if(item is PraAgenda && !((PraAgenda)item).UzivatelMuzeZavritAgendu) {
                        CYVETOAplication.MessageBox.Show("Tato agenda nemůže být zavřena uživatelem.", "Info", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Information);
                    } else {
                        ZavriAgenduSeVsimVsudy(item.ID);
                    }
                }
                // After closing, the close item stays enabled only while at least one agenda is
                // still running.
                nastavMenuItemEnabled(this.mnuZavritAgendu, (Agendy.SpusteneAgendy.Count > 0));
                Utils.AvApplicationDoEvents();
            } catch(Exception ex) {
                CYVETOErrors.UserErrors(ex);
            } finally {
                CekaciOkno.ShodOkno(cekOknoGuid);
            }
        }


        protected virtual void mnuZmenaHesla_Click(object sender, System.EventArgs e) {
            // Checks whether the password may be changed before any dialog is shown. If not, it
            // throws with a message that points to the setting.
            if(!cPassword.CanPasswordChange(Session.Current.LoginName.Value.ToString(), Session.Current.ID))
                throw new Exception("Nelze změnit heslo. Zkontrolujte prosím nastavení parametru 'Povolit změnu hesla'.");

            Utils.AvApplicationDoEvents();
            LanbeVan.RegistrZamestnancu.frmChangePassword frmChangePassword = new LanbeVan.RegistrZamestnancu.frmChangePassword();
            // Loads the current user's record into the dialog by user id before showing it
            // modally.
            frmChangePassword.NactiPassword(Session.Current.CUzivatel_id.ToString());
            frmChangePassword.ShowAsDialog();
            // the dialog's window is released here, not left for the finalizer
            if (frmChangePassword.Thisform != null)
                frmChangePassword.Thisform.Dispose();
            Utils.AvApplicationDoEvents();
        }


        /// <summary>Metoda uzav&#237;raj&#237;c&#237; aplikaci (event na polo&#382;ce <b>Exit</b> v menu <b>Soubor</b>).</summary>
        protected virtual void mnuKonec_Click(object sender, System.EventArgs e) {
            // Pending window messages are processed before the close starts.
            Utils.AvApplicationDoEvents();
            // Close runs the form's Closing checks first. Application.Exit then ends the message
            // loop for any remaining forms, unless the Closing checks cancelled the close.
            this.Close();
            if (IsDisposed)
                Application.Exit();
        }

        /// <summary>Vrac&#237; <i>sub-hlavn&#237; menu</i> Vzhled klasick&eacute; <i>hlavn&#237; menu aplikace</i>.</summary>
        /// <returns>Polo&#382;ky sub-hlavn&#237; menu.</returns>
        protected virtual AvMenuItem vratMenuVzhled() {
            // Built the same way as mnuSoubor. In addition, mnuVzhled_Popup is attached, so that
            // handler runs each time the menu opens.
            this.mnuVzhled = new AvMenuItem();
            this.mnuVzhled.Icon = null;
            this.mnuVzhled.MenuItems.AddRange(vratPolozkyProMenuVzhled());
            this.mnuVzhled.ParentUID = null;
            this.mnuVzhled.Text = "&Vzhled agendy";
            this.mnuVzhled.UID = (nameof(this.mnuVzhled));
            this.mnuVzhled.Popup += this.mnuVzhled_Popup;
            return mnuVzhled;
        }
    }
}
