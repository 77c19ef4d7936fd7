/*
 * Main MDI window of the application. It adds a status panel for the data transfer lock, and while
 * a transfer runs it polls the transfer status every five seconds through a timer. The panel shows
 * progress during the run; when the run ends, the window reports success or rethrows the error and
 * refreshes the transfer agenda if it is open. Between transfers, each status bar refresh queries
 * the lock instead. In light mode the window swaps the standard menu for a reduced File menu and a
 * light menu bar. A background image can be configured through a pipe-separated user setting.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Agendy;
using CYVETO.Prizpusobeni;
using System.Drawing.Imaging;
using System.Runtime.Remoting;


using CYVETO.EDS.Akce;
using CYVETO.Sys;
using System.Xml.Serialization;
using System.Net.Mail;


namespace CYVETO.EDS.Base
{
    public class MainMdiContainerIsprofin : CYVETO.Client.MainMdiContainer, IFormProAgendu
    {
        /// <summary>
        /// Sized to its contents and filled by either the timer tick or UpdatePrenosLocks, never by
        /// both at the same time.
        /// </summary>
        private StatusBarPanel statusBarLocks = new System.Windows.Forms.StatusBarPanel();

        public MainMdiContainerIsprofin()
        {
            pnlUcetniObdobi.Text = "";
            statusBarLocks.AutoSize = StatusBarPanelAutoSize.Contents;
            base.AddStatusPanel(statusBarLocks);
        }

        /// <summary>
        /// The text the lock panel shows whenever no lock is held or a transfer has finished.
        /// </summary>
        private const string odemcenoStr = "odemčeno";

        System.Windows.Forms.Timer timerTransporter;
        CYVETO.EDS.Base.Interfaces.IProjektNepreneseneShowInvoker projektNepreneseneShowInvoker = null;

        /// <summary>
        /// The timer is created only once; later calls reuse it and replace the invoker. The
        /// immediate tick fills the panel without waiting out the first five-second interval.
        /// </summary>
        public void StartTimerTransporter(CYVETO.EDS.Base.Interfaces.IProjektNepreneseneShowInvoker projektNepreneseneShowInvoker)
        {
            this.projektNepreneseneShowInvoker = projektNepreneseneShowInvoker;

            if (timerTransporter == null)
            {
                this.timerTransporter = new System.Windows.Forms.Timer();
                timerTransporter.Interval = 5000;
                timerTransporter.Tick += new System.EventHandler(this.timerTransporter_Tick);
            }

            timerTransporter_Tick(null, null);
            timerTransporter.Enabled = true;
        }

        /// <summary>
        /// Stops polling when the status reports Done. On success, the invoker receives the
        /// transfer id and is then cleared. The agenda refresh below runs only on success, because
        /// the error path throws first.
        /// </summary>
        private void timerTransporter_Tick(object sender, EventArgs e)
        {
            TransporterStatus status = cPrevodBaseSingl_Proxy.GetTransporterStatus();

            if (status.Done == true)
            {
                timerTransporter.Enabled = false;

                statusBarLocks.Text = odemcenoStr;

                if(status.Error == null)
                {
                    AvMessageBox.Show("Zadaný převod byl úspěšně dokončen.", "Informace");

                    if (projektNepreneseneShowInvoker != null)
                    {
                        if (status.CPrevod_id == (string)null && (DBBool)status.CPrevod_id.IsNull)
                            throw new Exception("Ve status.CPrevod_id je null.");
                        projektNepreneseneShowInvoker.Invoke(status.CPrevod_id.ToString());
                    }
                    projektNepreneseneShowInvoker = null;
                }
                else
                {
                    // v threadu je v agendě velice obecně catch nastaven, takže ta nemusí volat rethrown, ale může uzavřít agendu.
                    throw status.Error;
                }

                IDefiniceAgendy def = AvSeznamDefinovanychAgend.VratDefiniciAgendy("EDS_PREVOD_DAT");
                if (CYVETO.Client.Agendy.JeSpustenaAgenda(def) == true)
                {
                    ((AgendaIsprofinBase)CYVETO.Client.Agendy.SpusteneAgendy[def.ID]).of_Obnovit();
                }
            }
            else
            {
                // Shows a percentage, for example position 30 of 120 gives 30 / 120 * 100 = 25 and
                // so "25 %". The "#" format rounds, so 33.33 shows as "33". A zero maximum, or a
                // position equal to the maximum, shows "..." instead, which also avoids dividing
                // by zero.
                statusBarLocks.Text = "Převod: " + status.CurrentActionText +
                    (status.MaxCountItems != 0 && status.MaxCountItems != status.CurrentPosition
                        ? ": " +
                            ((decimal)status.CurrentPosition / (decimal)status.MaxCountItems * 100).ToString("#") +
                            " %"
                        : "...");
            }
        }

        #region UpdatePrenosLocks

        /// <summary>
        /// Skipped while the transfer timer is running, so it does not overwrite the progress text.
        /// Lock 0 is queried and its note shown when locked.
        /// </summary>
        public void UpdatePrenosLocks()
        {
            // bez databáze (formulářová aplikace) nejsou převody ani jejich zámky
            if (Session.Current.ID != (string)null && (DBBool)(timerTransporter == null || !timerTransporter.Enabled) && !AvTrace.BezimBezDatabaze)
            {
                SemaforResult result = cPrevodBaseSingl_Proxy.ZjistiZamek(0);

                if (result.State == SemaforState.Zamceno)
                {
                    statusBarLocks.Text = "zamčeno: " + result.Note;
                }
                else
                {
                    statusBarLocks.Text = odemcenoStr;
                }
            }
        }

        #endregion

        /// <summary>
        /// The lock status is refreshed before the base status bar.
        /// </summary>
        protected override void RefreshCustomStatusBar(object o, System.EventArgs e)
        {
            UpdatePrenosLocks();
            base.RefreshCustomStatusBar(o, e);
        }

        #region hlavni objekt aplikace,prihlaseni,...

        /// <summary>
        /// A direct cast, so it throws InvalidCastException if the application's main form is of
        /// another type.
        /// </summary>
        public static MainMdiContainerIsprofin HlavniOknoAplikaceIsprofin
        {
            get
            {
                return (MainMdiContainerIsprofin)CYVETOAplication.Instance.GetMainAppFormObject();
            }
        }

        #endregion

        #region sestavMenu
        /// <summary>
        /// In light mode only five items are kept, found by UID and placed in fixed order. An item
        /// that is absent leaves a null in its slot.
        /// </summary>
        protected override ToolStripItem[] vratPolozkyProMenuSoubor()
        {
            if (HlavniTrida.Instance.LightMode)
            {
                ToolStripItem[] polozky = new ToolStripItem[5];
                ToolStripItem[] polozkyOrig = base.vratPolozkyProMenuSoubor();

                foreach (ToolStripItem item in polozkyOrig)
                {
                    if (item is AvMenuItem)
                    {
                        AvMenuItem avMenuItem = (AvMenuItem)item;
                        if (avMenuItem.UID == "mnuLogin") polozky[0] = avMenuItem;
                        if (avMenuItem.UID == "mnuLogout") polozky[1] = avMenuItem;
                        if (avMenuItem.UID == "mnuZmenaHesla") polozky[2] = avMenuItem;
                        if (avMenuItem.UID == "mnuZavritAgendu") polozky[3] = avMenuItem;
                        if (avMenuItem.UID == "mnuKonec") polozky[4] = avMenuItem;
                    }
                }

                return polozky;
            }
            else
            {
                return base.vratPolozkyProMenuSoubor();
            }
        }
        #endregion

        #region HVPR po52
        /// <summary>
        /// Unknown keys return null.
        /// </summary>
        public AvMenuItem VratKusMenu(string co)
        {
            AvMenuItem retval = null;
            switch (co)
            {
                case "soubor":
                    retval = vratMenuSoubor();
                    break;
                case "napoveda":
                    retval = vratMenuNapoveda();
                    break;
                case "okno":
                    retval = vratMenuOkno();
                    break;
                default:
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Only light-menu items are handled. The agenda list opens first while the login item is
        /// enabled; then the agenda named by the item's UID starts if it is defined.
        /// </summary>
        public void UdalostMenu(object sender, EventArgs e)
        {
            if (sender is cLightMenuItem)
            {
                if (mnuLogin.Enabled) SpusteneAgendy_OnOtevriSeznamAgend();
                IDefiniceAgendy def = AvSeznamDefinovanychAgend.VratDefiniciAgendy(((cLightMenuItem)sender).UID);
                if (def != null) CYVETO.Client.Agendy.SpustAgendu(def, this);
            }
        }

        /// <summary>
        /// The light menu is created once and sent to the back. New items are inserted two places
        /// before its end, for example at position 4 of 6.
        /// </summary>
        protected override void sestavMenuProApp()
        {
            if (!HlavniTrida.Instance.LightMode) base.sestavMenuProApp();
            else
            {
                if (hlavniMenuProApp == null)
                {
                    hlavniMenuProApp = new cLightMenu(this);
                    Controls.Add(hlavniMenuProApp);
                    hlavniMenuProApp.SendToBack();
                }
                poziceProPridaniPolozkuMenu = hlavniMenuProApp.MenuItems.Count - 2;
            }
        }

        public void NastavPoziciProVkladani(int i)
        {
            poziceProPridaniPolozkuMenu = i;
        }


        #endregion

        #region Otevreni agend menuItem
        /// <summary>
        /// Does nothing in light mode.
        /// </summary>
        protected override void mnuOtevritAgendu_Click(object sender, EventArgs e)
        {
            if (!HlavniTrida.Instance.LightMode) base.mnuOtevritAgendu_Click(sender, e);
        }
        #endregion

        /// <summary>
        /// Fields of the setting: 0 show, 1 style, 2 images path, 3 image path or "neni" for none,
        /// 4 tile X, 5 tile Y. Missing fields fall back to off or empty. Errors are reported to the
        /// user, not thrown.
        /// </summary>
        private void nastavPozadi()
        {
            try
            {
                string is_adresaKod = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty("AvMainMdiContainer\\BackgroundImage", "true||center|neni|true|true");


                string[] parameters = is_adresaKod.Split('|');
                bool tileX = false;
                if (parameters.Length > 4 && parameters[4].ToLower() == "true")
                    tileX = true;
                bool tileY = false;
                if (parameters.Length > 5 && parameters[5].ToLower() == "true")
                    tileY = true;
                bool show = false;
                if (parameters.Length > 0 && parameters[0].ToLower() == "true")
                    show = true;

                string backImagePath = "";
                if (parameters.Length > 3 && parameters[3].ToLower() != "neni")
                    backImagePath = parameters[3];

                string style = "";
                if (parameters.Length > 1) style = parameters[1];
                string imagesPath = "";
                if (parameters.Length > 2) imagesPath = parameters[2];

                base.NastavObrazekDoPozadi(show, tileX, tileY, style, imagesPath, backImagePath);

            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        #region StatusBar
        //pokryje base
        public override void RefreshUcetniObdobiStatusBar()
        {
            // Only runs when a year is set. The working-text panel is appended to, not replaced.
            if (caMain.Rok > 0)
            {

                pnlUcetniObdobi.Text = "Aktuální rok: " + caMain.Rok.ToString();
                pnlUcetniRok.Text = "Rok limitky: " + caMain.RokLimitky.ToString();

                pnlWorkingText.Text += "Uživatelský rok rozpočtu: " + caMain.UzelRozpoctucSystemovyRok;
            }
        }

        /// <summary>
        /// On logout, caMain.ZmenaDB runs in place of the base behaviour.
        /// </summary>
        protected override void OdhlasSeOdkudMuzes()
        {
            caMain.ZmenaDB();
        }


        /// <summary>
        /// Empty, so event-driven refreshes leave these panels untouched.
        /// </summary>
        public override void RefreshUcetniObdobiStatusBar(object o, EventArgs e)
        {
        }
        #endregion

        #region Overrides of MainMdiContainer

        /// <summary>
        /// Fixed name reported to the base container.
        /// </summary>
        public override string JmenoAplikace
        {
            get { return "Isprofin"; }
        }

        #endregion

    }
}
