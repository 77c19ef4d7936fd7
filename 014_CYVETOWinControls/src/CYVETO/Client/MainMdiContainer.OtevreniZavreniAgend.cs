/*
 * Builds the main MDI window's layout and status bar, and opens, switches and closes agendas
 * inside it. It also loads and saves the user's window settings and sets up the periodic client
 * actions. Agendas are started through SpustPodAgendu or spustNeboPrepniNaAgendu. The agenda list
 * dialog is cached in the static frmSezAg and is only thrown away by VymazKesProFrmSeznamAgendThis
 * or after an error. ZavriAgenduSeVsimVsudy closes one agenda, ZavriAgendy closes all of them, and
 * kontrolaPredClosem closes all of them and can cancel via its CancelEventArgs. SaveOptionToXML
 * and ReadOptionFromXML share one pipe-separated setting; the values are read first and then
 * applied to controls inside AvInvoke.
 */
using System;
using System.IO;

using CYVETO.CYVETOFramework;

using CYVETO.WinControls.Interfaces;

using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Utils;

using CYVETO.LanbeVan.RegistrZamestnancu;

using CYVETO.Rights;

using CYVETO.Sys;

using CYVETO.WinControls.Custom;
using TransparentProxy = CYVETO.CYVETOFramework.TransparentProxy;

namespace CYVETO.Client {
    public partial class MainMdiContainer : CYVETO.WinControls.Basic.AvForm, CYVETO.WinControls.Interfaces.IMainMdiContainer, CYVETO.Prizpusobeni.IMainAppForm, IMemoryTestFormProAgendu, IFormProAgendu {

        /// <summary>
        /// Creates the status bar panels and the nested panels that hold the agendas. BeginInit and
        /// SuspendLayout come first and EndInit and ResumeLayout come last, so the property
        /// settings are applied as one batch. The order of the panel array is the order on screen.
        /// AddStatusPanel depends on pnlZastup staying in that collection. pnlWorkingText uses
        /// Spring, so it takes whatever width the other panels leave. pictureDoPozadi fills
        /// panelProAgendy, which is anchored on all sides inside panelProRamecek.
        /// </summary>
        private void InitializeComponent() {
            this.pnlVerze = new System.Windows.Forms.StatusBarPanel();
            this.pnlDBInfo = new System.Windows.Forms.StatusBarPanel();
            this.pnlUzivatel = new System.Windows.Forms.StatusBarPanel();
            this.pnlUcetniRok = new System.Windows.Forms.StatusBarPanel();
            this.pnlUcetniObdobi = new System.Windows.Forms.StatusBarPanel();
            this.pnlWorkingText = new System.Windows.Forms.StatusBarPanel();
            this.splitter1 = new CYVETO.WinControls.Basic.AvSplitter();
            this.StatusBar1 = new CYVETO.WinControls.Basic.AvStatusBar();
            this.pnlZastup = new System.Windows.Forms.StatusBarPanel();
            this.pnlLastBackupDate = new System.Windows.Forms.StatusBarPanel();
            this.mainHelpProvider = new System.Windows.Forms.HelpProvider();
            this.pictureDoPozadi = new CYVETO.WinControls.Basic.AvPictureBox();
            this.panelProAgendy = new CYVETO.WinControls.Basic.AvPanel();
            this.panelProRamecek = new panelProMDIContainer();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVerze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDBInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUzivatel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUcetniRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUcetniObdobi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWorkingText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlZastup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLastBackupDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDoPozadi)).BeginInit();
            this.panelProAgendy.SuspendLayout();
            this.panelProRamecek.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlVerze
            // 
            this.pnlVerze.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.pnlVerze.Name = "pnlVerze";
            this.pnlVerze.Width = 10;
            // 
            // pnlDBInfo
            // 
            this.pnlDBInfo.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.pnlDBInfo.Name = "pnlDBInfo";
            this.pnlDBInfo.Width = 10;
            // 
            // pnlUzivatel
            // 
            this.pnlUzivatel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.pnlUzivatel.Name = "pnlUzivatel";
            this.pnlUzivatel.Text = "Uživatel:";
            this.pnlUzivatel.Width = 58;
            // 
            // pnlUcetniRok
            // 
            this.pnlUcetniRok.Name = "pnlUcetniRok";
            this.pnlUcetniRok.Text = "Účetní rok:";
            this.pnlUcetniRok.Width = 200;
            // 
            // pnlUcetniObdobi
            // 
            this.pnlUcetniObdobi.Name = "pnlUcetniObdobi";
            this.pnlUcetniObdobi.Text = "Účetní období:";
            this.pnlUcetniObdobi.Width = 130;
            // 
            // pnlWorkingText
            // 
            this.pnlWorkingText.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.pnlWorkingText.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.pnlWorkingText.Name = "pnlWorkingText";
            this.pnlWorkingText.Width = 260;
            // 
            // splitter1
            // 
            this.splitter1.CaraVykreslovani = CYVETO.WinControls.Basic.AvSplitter.CaraVykreslovaniEnum.Automaticky;
            this.splitter1.Location = new System.Drawing.Point(112, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(8, 273);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // StatusBar1
            // 
            this.StatusBar1.Location = new System.Drawing.Point(0, 546);
            this.StatusBar1.Name = "StatusBar1";
            this.StatusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] { this.pnlUzivatel,
                                                                                        this.pnlVerze,
                                                                                        this.pnlDBInfo,
                                                                                        this.pnlUcetniRok,
                                                                                        this.pnlUcetniObdobi,
                                                                                        this.pnlZastup,
                                                                                        this.pnlLastBackupDate,
                                                                                        this.pnlWorkingText});
            this.StatusBar1.ShowPanels = true;
            this.StatusBar1.Size = new System.Drawing.Size(792, 20);
            this.StatusBar1.TabIndex = 3;
            // 
            // pnlZastup
            // 
            this.pnlZastup.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.pnlZastup.MinWidth = 0;
            this.pnlZastup.Name = "pnlZastup";
            this.pnlZastup.Width = 10;
            // 
            // pnlLastBackupDate
            // 
            this.pnlLastBackupDate.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.pnlLastBackupDate.Name = "pnlLastBackupDate";
            this.pnlLastBackupDate.Text = "Poslední záloha:";
            this.pnlLastBackupDate.Width = 97;
            // 
            // pictureDoPozadi
            // 
            this.pictureDoPozadi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureDoPozadi.Location = new System.Drawing.Point(0, 0);
            this.pictureDoPozadi.Name = "pictureDoPozadi";
            this.pictureDoPozadi.Size = new System.Drawing.Size(790, 544);
            this.pictureDoPozadi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureDoPozadi.Skryta = true;
            this.pictureDoPozadi.TabIndex = 0;
            this.pictureDoPozadi.TabStop = false;
            // 
            // panelProAgendy
            // 
            this.panelProAgendy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProAgendy.Controls.Add(this.pictureDoPozadi);
            this.panelProAgendy.Location = new System.Drawing.Point(1, 1);
            this.panelProAgendy.Name = "panelProAgendy";
            this.panelProAgendy.Size = new System.Drawing.Size(790, 544);
            this.panelProAgendy.TabIndex = 0;
            // 
            // panelProRamecek
            // 
            this.panelProRamecek.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelProRamecek.Controls.Add(this.panelProAgendy);
            this.panelProRamecek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProRamecek.Location = new System.Drawing.Point(0, 0);
            this.panelProRamecek.Name = "panelProRamecek";
            this.panelProRamecek.Size = new System.Drawing.Size(792, 546);
            this.panelProRamecek.TabIndex = 0;
            // 
            // MainMdiContainer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.panelProRamecek);
            this.Controls.Add(this.StatusBar1);
            this.IsMdiContainer = true;
            this.Name = "MainMdiContainer";
            this.Text = "Hlavní okno aplikace";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainMdiContainer_Load);
            this.Resize += new System.EventHandler(this.MainMdiContainer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pnlVerze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDBInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUzivatel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUcetniRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUcetniObdobi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWorkingText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlZastup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLastBackupDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDoPozadi)).EndInit();
            this.panelProAgendy.ResumeLayout(false);
            this.panelProRamecek.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Inserts the custom panel just before pnlZastup. With the designer order, the first
        /// custom panel goes to index 5 and pushes pnlZastup to 6. A second custom panel then goes
        /// to index 6, so custom panels stay in the order they were added.
        /// </summary>
        public void AddStatusPanel(System.Windows.Forms.StatusBarPanel customPanel) {
            int insertPos = this.StatusBar1.Panels.IndexOf(this.pnlZastup);
            this.StatusBar1.Panels.Insert(insertPos, customPanel);
        }

        #region MDIContainer section

        #region Vybrani agendy

        public void SpustPodAgendu(IDefiniceAgendy ag) {

            // With the web interface, the agenda is started with no owner window. For a PraAgenda,
            // the web layer is also told to refresh its list.
            if (HlavniTrida.Instance.BezimSWebovymRozhranim) {
                CYVETO.WinControls.Prizpusobeni.Agendy.SpustAgendu(ag, null);
                if (ag is PraAgenda) ((PraAgenda)ag).WebovaNadstavba.RefreshSeznam = true;
            }
            else spustNeboPrepniNaAgendu(null, ag);
        }

        /// <summary>
        /// Pumps pending window messages before and after so the UI repaints around a slow start. A
        /// uid equal to AvSeznamAgend.NovaAgenda opens the agenda list dialog. Any other uid starts
        /// the given definition and then enables the close-agenda menu item only while at least one
        /// agenda is running.
        /// </summary>
        private void spustNeboPrepniNaAgendu(string uid, IDefiniceAgendy definiceAgendy) {
            Utils.AvApplicationDoEvents();
            if (uid == AvSeznamAgend.NovaAgenda) {
                ZobrazSeznamAgendThis();
            }
            else {
                this.SpustAgendu(definiceAgendy);
                nastavMenuItemEnabled(mnuZavritAgendu, (Agendy.SpusteneAgendy.Count > 0));
            }
            Utils.AvApplicationDoEvents();
        }

        /// <summary>
        /// Loads the agenda list for the current session and reuses the one cached frmSezAg,
        /// creating it only when it is null. The waiting window is hidden before any dialog
        /// appears, and its id is set to null so the finally block does not hide it again. If the
        /// list has exactly one usable item (OnlyOneItem), that item starts without the dialog.
        /// After an error the cache is dropped, so the next call builds a fresh form.
        /// </summary>
        public static void ZobrazSeznamAgendThis() {
            string idCekaciFormOteviraniSeznamuAgend = CYVETO.Prizpusobeni.CYVETOAplication.CekaciOkno.NahodOkno("Probíhá načítání seznamu agend...", true);
            try {
                Agendy.NactiSeznamAgend(Session.Current.ID);
                if (frmSezAg == null) frmSezAg = new frmSeznamAgend();
                frmSezAg.MuzesSeDisposnout = false;              //aby se moznz disposnout a nedesposoval se z destruktoru
                frmSezAg.NastavSiCoPotrebujes();

                CYVETO.Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(idCekaciFormOteviraniSeznamuAgend);
                idCekaciFormOteviraniSeznamuAgend = null;

                // The stored guid is passed in and the returned value replaces it, so the main
                // window keeps whatever id HideFrmWorkingForLogin hands back.
                hlavniOknoAplikace.guidProFrmWorkingPriPrihlaseni = HideFrmWorkingForLogin(hlavniOknoAplikace.guidProFrmWorkingPriPrihlaseni);

                if (frmSezAg.OnlyOneItem != null) {
                    Agendy.SpustAgendu(frmSezAg.OnlyOneItem, hlavniOknoAplikace);
                }
                else {
                    frmSezAg.ShowDialog();
                    if (frmSezAg.SelectedItem != null) Agendy.SpustAgendu(frmSezAg.SelectedItem, hlavniOknoAplikace);
                }
            }
            catch (Exception ex) {
                frmSezAg = null;
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }

            finally {
                if (idCekaciFormOteviraniSeznamuAgend != null) CYVETO.Prizpusobeni.CYVETOAplication.CekaciOkno.ShodOkno(idCekaciFormOteviraniSeznamuAgend);
            }
        }

        /// <summary>
        /// Clears the cached agenda list and force-closes the cached dialog, first allowing it to
        /// dispose. The next ZobrazSeznamAgendThis call then creates a new form.
        /// </summary>
        public static void VymazKesProFrmSeznamAgendThis() {
            Agendy.ClearSeznamAgend();

            if (frmSezAg != null) {
                frmSezAg.MuzesSeDisposnout = true;
                frmSezAg.Close();
                frmSezAg = null;
            };
        }

        /// <summary>
        /// This form is passed as the owner window, while the web path in SpustPodAgendu passes
        /// null.
        /// </summary>
        public void SpustAgendu(IDefiniceAgendy agenda) {
            Agendy.SpustAgendu(agenda, this);
        }

        /// <summary>
        /// Does nothing for a null or empty id. An id that is not running skips the closing block
        /// but still refreshes the close-agenda menu item.
        /// </summary>
        public void ZavriAgenduSeVsimVsudy(string idAgendy) {
            string disposedAgendaId = null;

            if (idAgendy != null && idAgendy != "") {
                try {
                    PraAgenda ag = Agendy.SpusteneAgendy[idAgendy];
                    if (ag != null) {
                        // Only for the ErrorDeveloper user type: sub-agendas are closed first,
                        // recursively. After each recursive close the parent is fetched again,
                        // because that close can change or remove it. The loop ends when no
                        // sub-agenda is left, the parent is gone or the same sub-agenda stays open.
                        if (CYVETO.Sys.AvTrace.UserType == AvTrace.UserTypeEnum.ErrorDeveloper) {
                            //kontrola na otevreni pod agend a jejich ukonceni pokud existuji tyto pod agendy
                            //pokud je prihlasen programator

                            PraAgenda prAg = Agendy.SpusteneAgendy[ag.ID];
                            if (prAg != null) {
                                PraAgenda podAg = prAg.ExistPodAgendy();

                                while (podAg != null) {
                                    this.ZavriAgenduSeVsimVsudy(podAg.ID);
                                    PraAgenda zavirana = podAg;
                                    podAg = null;
                                    prAg = Agendy.SpusteneAgendy[ag.ID];
                                    if (prAg != null) podAg = prAg.ExistPodAgendy();
                                    if (podAg == zavirana) podAg = null;
                                }
                            }
                        }
                        Utils.AvApplicationDoEvents();
                        // The agenda is saved and closed only if it has finished building and
                        // zeptejSeNaUkonceniNacitani returns true. Otherwise it stays open, and
                        // callers that compare counts treat it as refused.
                        if (ag.AgendaJeHotovaSestavena && zeptejSeNaUkonceniNacitani(idAgendy)) {
                            CekaciOkno.ZmenText("Ukládám nastavení agendy: " + ag.NadpisNadAgendou);
                            try {
                                // The event handlers are detached before closing so the closed
                                // agenda no longer calls back into this form. An error while
                                // detaching is reported only when Enviroment.JsemNaProseku() is
                                // true and is ignored otherwise.
                                ag.ZmenaProbihaZpracovaniDatEvent -= new CYVETO.CYVETOFramework.PraAgenda.ZmenaProbihaZpracovaniDatDelegate(agenda_ZmenaProbihaZpracovaniDatEvent);
                                if (ag.Seznam != null && ag.Seznam is CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma) ((CYVETO.WinControls.Interfaces.ISeznamSCudly)(ag.Seznam as CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma)).ProbihaNacitaniDatEvent -= new ProbihaNacitaniDatDelegate(MainMdiContainer_ProbihaNacitaniDatEvent);
                            }
                            catch (Exception ex) {
                                if (Enviroment.JsemNaProseku()) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
                            }

                            Agendy.ZavriAgendu(ag, this, false);

                            // The id is kept only if ZavriAgendu actually disposed the agenda.
                            // Only then is its place in RadaAgend rearranged, after the menu
                            // update.
                            if (ag.IsDisposed) {
                                disposedAgendaId = ag.ID; 
                            }

                            Utils.AvApplicationDoEvents();
                        }
                    }
                    nastavMenuItemEnabled(mnuZavritAgendu, (Agendy.SpusteneAgendy.Count > 0));

                    CYVETOError.UserErrorsDeveloperOnlyHandled(delegate {
                        if (disposedAgendaId != null) {
                            CYVETO.WinControls.Prizpusobeni.Agendy.RadaAgend.UmistiKdejeMistoPoZavreni(disposedAgendaId);
                        }
                    });
                }
                catch (Exception ex) {
                    CYVETOErrors.UserErrors(ex);
                }
            }
        }

        /// <summary>
        /// Tears down the frame of a closed agenda. The agenda is removed from the running list,
        /// its "&lt;uid&gt;SD" entry is removed from tabulkaObjektu, and the frame is taken off the
        /// form and out of its owners before it is hidden and disposed. The title is reset when no
        /// agenda is left selected.
        /// </summary>
        public void ZavriAgendu(string uid) {
            SpusteneAgendy.RemoveItem(uid);
            AvFramesSeznamDetail fsd = VratFramesSeznamDetailAgendy(uid);
            this.tabulkaObjektu.Remove(uid + "SD");
            this.Controls.Remove(fsd);
            fsd.RemoveFromAll(uid);
            fsd.Visible = false;  //tady by se to uz jinak zaviralo a hlavni okno po newmauslfc neslo aktivovat
            fsd.Dispose();

            if (SpusteneAgendy.SelectedItems.Length < 1) this.NastavSiNadpisNadForm();
        }

        /// <summary>
        /// The index is never incremented, so each pass closes whatever is at position 0. For
        /// example, 3 agendas go 3→2→1→0 and the loop ends on 0 &lt; 0. If a close leaves the count
        /// unchanged, for example because the agenda refused, the loop breaks instead of retrying
        /// forever.
        /// </summary>
        private void ZavriAgendy() {
            string idCekaciFormZavirani = CekaciOkno.NahodOkno("Ukládám nastavení agend...");
            try {
                for (int i = 0; i < Agendy.SpusteneAgendy.Count; ) {
                    int pocetSpustenychAgend = Agendy.SpusteneAgendy.Count;

                    this.ZavriAgenduSeVsimVsudy(Agendy.SpusteneAgendy[i].ID);

                    if (pocetSpustenychAgend == Agendy.SpusteneAgendy.Count) {
                        break;
                    }
                }


            }
            catch (Exception ex) {
                CYVETOErrors.UserErrors(ex);
            }
            finally {
                CekaciOkno.ShodOkno(idCekaciFormZavirani);
            }
        }

        #endregion

        /// <summary>
        /// Closes agendas from the last id in the sorted list to the first and skips null entries.
        /// If any close leaves the count unchanged, e.Cancel is set and the rest is left open. Only
        /// when every agenda closed are the closing flag set, the title reset, the settings and
        /// client config saved, and the user logged out. In the catch, only a transport-level error
        /// that occurs before closing has started is rethrown; any other exception is swallowed.
        /// </summary>
        private void kontrolaPredClosem(object sender, System.ComponentModel.CancelEventArgs e) {
            Utils.AvApplicationDoEvents();

            string idCekaciFormZavirani = CekaciOkno.NahodOkno("Ukládám nastavení agend...");
            try {
                string[] idcka ;

                idcka = SpusteneAgendy.VratIDSerazenychAgend();

                for (int i = idcka.Length -1; i >-1; i--) {
                    if (idcka[i]==null) continue;

                    int pocetSpustenychAgend = Agendy.SpusteneAgendy.Count;

                    // Both the caption and the agenda are looked up in Agendy.SpusteneAgendy by
                    // the id taken from the instance SpusteneAgendy list.
                    CekaciOkno.ZmenText("Ukládám nastavení agendy: " + Agendy.SpusteneAgendy[idcka[i]].NadpisNadAgendou);

                    PraAgenda ag = Agendy.SpusteneAgendy[idcka[i]];

                    try {
                        ag.ZmenaProbihaZpracovaniDatEvent -= new CYVETO.CYVETOFramework.PraAgenda.ZmenaProbihaZpracovaniDatDelegate(agenda_ZmenaProbihaZpracovaniDatEvent);
                        if (ag.Seznam != null && ag.Seznam is CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma) ((CYVETO.WinControls.Interfaces.ISeznamSCudly)(ag.Seznam as CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma)).ProbihaNacitaniDatEvent -= new ProbihaNacitaniDatDelegate(MainMdiContainer_ProbihaNacitaniDatEvent);
                    }
                    catch (Exception ex) {
                        if (Enviroment.JsemNaProseku()) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
                    }

                    Agendy.ZavriAgendu(ag, this, false);

                    if (pocetSpustenychAgend == Agendy.SpusteneAgendy.Count) {
                        //jen pokud nenastalo zneplatneni agendy (disposnuta)
                        //nesmi se zrusit cekani na ukonceni, jinak nepujde postupne zavrit zbytek agend
                        e.Cancel = true;
                        break;
                    }
                }

                if (!e.Cancel) {
                    // The closing flag is set on the UI thread through AvInvoke. The catch below
                    // reads that flag through ZaviraniAplikaceZahajenoB.
                    AvInvoke(new EmptyDelegate(this.nastavVInvokeUkonc));

                    Utils.AvApplicationDoEvents();
                    NastavSiNadpisNadForm();
                }

                Utils.AvApplicationDoEvents();
                if (!e.Cancel) {
                    SaveOptionToXML();
                    CYVETO.CYVETOFramework.TransparentProxy.cXmlConfigClientCache.UlozNastaveni();

                    cLoginTools.Logout();


                    Utils.AvApplicationDoEvents();
                }
            }
            catch (Exception ex) {
                if (!Enviroment.ZaviraniAplikaceZahajenoB && ex.Message.IndexOf("A transport-level error has occurred when sending the request to the server.") != -1) throw;
            }
            finally {
                CekaciOkno.ShodOkno(idCekaciFormZavirani);
            }
        }

        /// <summary>
        /// Sets the application-closing flag and pumps messages. kontrolaPredClosem calls this on
        /// the UI thread through AvInvoke.
        /// </summary>
        private void nastavVInvokeUkonc() {
            Enviroment.NastavZaviraniAplikaceZahajeno();
            Utils.AvApplicationDoEvents();
        }

        /// <summary>
        /// Zobraz informace o programu
        /// </summary>
        protected virtual void zobrazInformaceOProgramu(string jmenomodulu) {
            // The waiting window is hidden before the modal dialog so it does not stay on screen
            // over it. The finally block still hides it if getFrmAbout throws.
            string idCekaciOkno = CekaciOkno.NahodOkno("Probíhá zjišťování informací o prostředí...");
            try {
                CYVETO.WinControls.Prizpusobeni.frmAbout frmAbout = getFrmAbout(jmenomodulu);
                CekaciOkno.ShodOkno(idCekaciOkno);
                frmAbout.ShowDialog(this);
                frmAbout.Dispose();
            }
            catch (Exception ex) {
                CYVETOErrors.UserErrors(ex);
            }
            finally {
                CekaciOkno.ShodOkno(idCekaciOkno);
            }
        }
        /// <summary>
        /// Factory for the about form; because it is virtual, a derived window can return its own
        /// frmAbout.
        /// </summary>
        protected virtual CYVETO.WinControls.Prizpusobeni.frmAbout getFrmAbout(string jmenomodulu) {
            return new CYVETO.WinControls.Prizpusobeni.frmAbout(jmenomodulu);
        }

        #endregion

        #region Prciky seznamu detailu

        /// <summary>
        /// Applies the show or hide to every selected agenda and asks each frame to keep that state
        /// when the agenda closes.
        /// </summary>
        public void ShowHideDetail(bool show) {
            for (int i = 0; i < this.SpusteneAgendy.SelectedItems.Length; i++) {
                this.ShowHideDetail(this.SpusteneAgendy.SelectedItems[i].ID, show, true);
            }
        }

        /// <summary>
        /// Agendas whose frame has no detail (HasDetail is Neni) are left untouched.
        /// </summary>
        public void ShowHideDetail(string auid, bool show, bool priZavreniAgUlozitTentoStav) {
            AvFramesSeznamDetail fsd = VratFramesSeznamDetailAgendy(auid);
            if (fsd.HasDetail != AvFramesSeznamDetail.HasDetailEnum.Neni) fsd.DetailShow(show, priZavreniAgUlozitTentoStav);
        }

        /// <summary>
        /// Only frames whose detail is already created (Vytvoren) are moved; frames in any other
        /// detail state are skipped.
        /// </summary>
        private void UmistiDetailProVybrane(AvFramesSeznamDetail.DetailLocation kam) {
            string Auid;
            for (int i = 0; i < this.SpusteneAgendy.SelectedItems.Length; i++) {
                Auid = this.SpusteneAgendy.SelectedItems[i].ID;
                AvFramesSeznamDetail fsd = VratFramesSeznamDetailAgendy(Auid);
                if (fsd.HasDetail == AvFramesSeznamDetail.HasDetailEnum.Vytvoren) fsd.UmistiDetail(kam);
            }
            Utils.AvApplicationDoEvents();
        }

        #endregion

        #region XML Konfigurak

        /// <summary>
        /// Stored as "JeSchovan|Dock|JsouZobrazenyVelkeIkony", for example "False|Left|True".
        /// ReadOptionFromXML lowercases this string before splitting it, so the capitalised bool
        /// text still matches "true".
        /// </summary>
        public void SaveOptionToXML() {
            TransparentProxy.AvClientUserConfigSingl.SetProperty(
                @"AvMainMdiContainer\AgendyHideAble",
                SpusteneAgendy.JeSchovan.ToString() + "|" + SpusteneAgendy.Dock.ToString() + "|" + SpusteneAgendy.JsouZobrazenyVelkeIkony.ToString());
        }

        /// <summary>
        /// Every setting is read on the calling thread, but all changes to controls happen inside
        /// AvInvoke. Saving user settings stays on unless the stored value is "false" in any case,
        /// while FrmWorking is shown only for "true". The defaults shown apply when a key is
        /// absent.
        /// </summary>
        public void ReadOptionFromXML() {
            DateTime technologyStarted = DateTime.Now;

            string[] columnsAligment = TransparentProxy.AvClientUserConfigSingl.GetProperty(@"AvSeznamColumnsSettings\ColumnsAligment",
                "Left|Right|Right").Split('|');

            string[] imgProps = TransparentProxy.AvClientUserConfigSingl.GetProperty(@"AvMainMdiContainer\BackgroundImage", "false||center|neni|false|false").Split('|');

            if (TransparentProxy.AvClientUserConfigSingl.GetProperty(@"ApplicationSettings\UkladatUzivNastaveni", "true").ToString().ToLower() == "false") TransparentProxy.AvClientUserConfigSingl.UkladatUzivatelskeNastaveni = false;
            else TransparentProxy.AvClientUserConfigSingl.UkladatUzivatelskeNastaveni = true;
            if (TransparentProxy.AvClientUserConfigSingl.GetProperty(@"ApplicationSettings\ShowFrmWorking", "false").ToString().ToLower() == "true") CekaciOkno.ZobrazovatFrmWorking = true;
            else CekaciOkno.ZobrazovatFrmWorking = false;

            //tato hodnota se nepouziva v HlavniTrida.popripAplikaci, proto se to muze primo nasetovat do CYVETOAplication-y
            string[] rgb = TransparentProxy.AvClientUserConfigSingl.GetProperty(@"AvMainMdiContainer\XPStyleGradientColor", "").Split('|');

            // The default for the agenda-list setting comes from customization, for example
            // "false|left|true" for a list on the left with large icons.
            string stat = "false|" + SeznamSpustenychAgend.ZjistiUmisteniSeznamuSpustenychAgendZPrizpusobeni().ToString().ToLower() + "|" + (SeznamSpustenychAgend.ZjistiVelikostIkonSeznamuSpustenychAgendZPrizpusobeni() == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Velke).ToString().ToLower();
            string[] agSett = TransparentProxy.AvClientUserConfigSingl.GetProperty(@"AvMainMdiContainer" + "\\" + "AgendyHideAble", stat).ToLower().Split('|');

            AvInvoke(new Action(delegate {
                // The gradient colour is stored as decimal "R|G|B". An empty setting splits into a
                // single empty element, so the colour is left unchanged.
                if (rgb.Length > 1) {
                    CYVETO.Prizpusobeni.CYVETOAplication.XPStyleMenuActiveItemColor = System.Drawing.Color.FromArgb(System.Int32.Parse(rgb[0]), System.Int32.Parse(rgb[1]), System.Int32.Parse(rgb[2]));
                }

                // The second field is the dock side that SaveOptionToXML writes (lowercased); a
                // missing field or one that is no dock side docks the list at the bottom.
                System.Windows.Forms.DockStyle dock;
                // Parsing ignores case, because the stored dock side was lowercased.
                if (agSett.Length > 1 && Enum.TryParse(agSett[1], true, out dock)) {
                    SpusteneAgendy.Dock = dock;
                }
                else {
                    SpusteneAgendy.Dock = System.Windows.Forms.DockStyle.Bottom;
                }
                // Split always returns at least one element, so the first field can be read
                // without a length check.
                SpusteneAgendy.CelaSchovana = agSett[0] == "true";
                if (agSett.Length > 2) {
                    SpusteneAgendy.ZmenitVelikost(agSett[2]);
                }

                nastavZarovnani(columnsAligment);
                nastavPozadi(imgProps);
            }));
        }

        /// <summary>
        /// Records the new bounds in Enviroment and then lays out the clock and the multi-agenda
        /// area again for the new size.
        /// </summary>
        private void MainMdiContainer_Resize(object sender, System.EventArgs e) {
            Enviroment.MainMdiContainerSize = new System.Drawing.Rectangle(Location, Size);
            this.nastavVelikostAPoziciHodin();
            this.nastavVelikostViceAgend();
        }

        #endregion

        /// <summary>
        /// The menu item's UID is an index into openWindows. The array is cleared after use, so it
        /// must be rebuilt before the next selection.
        /// </summary>
        private void mnuOkno_Select(object sender, System.EventArgs e) {
            CYVETO.WinControls.Basic.AvMenuItem s = (CYVETO.WinControls.Basic.AvMenuItem)sender;
            openWindows[Convert.ToInt32(s.UID)].Activate();
            openWindows = null;
        }

        #region Background image stuff

        /// <summary>
        /// Field layout: [0] tile, [1] image, [2] colour, [3] map ("neni" means none), [4]
        /// falseColor, [5] keep the original size for an agenda. Missing fields become false or
        /// empty. For example, the default "false||center|neni|false|false" gives no tiling, an
        /// empty image, colour "center", an empty map and two false flags.
        /// </summary>
        private void nastavPozadi(string[] imgProps) {
            try {
                // Nastaveni background image
                bool tileBackground = false;
                if (imgProps.Length > 0 && imgProps[0].ToLower() == "true") tileBackground = true;

                bool falseColor = false;
                if (imgProps.Length > 4 && imgProps[4].ToLower() == "true") falseColor = true;

                bool proAgenduPonechejOriginalniVelikost = false;
                if (imgProps.Length > 5 && imgProps[5].ToLower() == "true") proAgenduPonechejOriginalniVelikost = true;

                string sMap = "";
                if (imgProps.Length > 3 && imgProps[3].ToLower() != "neni") sMap = imgProps[3];

                string sImg = "";
                if (imgProps.Length > 1) sImg = imgProps[1];

                string sColor = "";
                if (imgProps.Length > 2) sColor = imgProps[2];
                
                NastavObrazekDoPozadi(tileBackground,falseColor, proAgenduPonechejOriginalniVelikost, sImg, sColor, sMap);
            }
            catch (Exception ex) {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        #endregion

        #region Zarovnani textu

        /// <summary>
        /// The three fields are for text, numbers and dates, with defaults Left, Right and Right.
        /// Only exact, case-sensitive names change a default. For example, "Right|Center" gives
        /// text Right, numbers Center, and dates keep Right.
        /// </summary>
        private void nastavZarovnani(string[] columnsAligment) {
            AvGrid.ZarovnaniTextu = System.Windows.Forms.HorizontalAlignment.Left;
            if (columnsAligment.Length > 0) {
                if (columnsAligment[0] == "Center") AvGrid.ZarovnaniTextu = System.Windows.Forms.HorizontalAlignment.Center;
                if (columnsAligment[0] == "Right") AvGrid.ZarovnaniTextu = System.Windows.Forms.HorizontalAlignment.Right;
            }

            AvGrid.ZarovnaniCisel = System.Windows.Forms.HorizontalAlignment.Right;
            if (columnsAligment.Length > 1) {
                if (columnsAligment[1] == "Center") AvGrid.ZarovnaniCisel = System.Windows.Forms.HorizontalAlignment.Center;
                if (columnsAligment[1] == "Left") AvGrid.ZarovnaniCisel = System.Windows.Forms.HorizontalAlignment.Left;
            }

            AvGrid.ZarovnaniDatumu = System.Windows.Forms.HorizontalAlignment.Right;
            if (columnsAligment.Length > 2) {
                if (columnsAligment[2] == "Center") AvGrid.ZarovnaniDatumu = System.Windows.Forms.HorizontalAlignment.Center;
                if (columnsAligment[2] == "Left") AvGrid.ZarovnaniDatumu = System.Windows.Forms.HorizontalAlignment.Left;
            }
        }

        #endregion

        /// <summary>
        /// Deletes top-level files in the report temp folder that were created more than two days
        /// before the call. A file three days old is removed, one a day old is kept. Deletion
        /// errors are ignored and subfolders are not touched.
        /// </summary>
        protected virtual void SmazTempAdresare() {
            DateTime casVyvoleni = DateTime.Now;

            //tady vymazu temp adresare

            //docasny adresar pro nahledove tiskove sestavy
            string tepm_path = CYVETO.WinControls.Report.Utility.GetTempPathProSestavy();
            if (System.IO.Directory.Exists(tepm_path)) {
                string[] voldavky = System.IO.Directory.GetFiles(tepm_path);
                foreach (string voldavka in voldavky) {
                    System.IO.FileInfo fi = new System.IO.FileInfo(voldavka);
                    if (fi.CreationTime.AddDays(2) < casVyvoleni) {
                        try {
                            System.IO.File.Delete(voldavka);
                        }
                        catch { };
                    }
                }
            }
        }


        /// <summary>
        /// Each call refreshes the password-change menu item and turns message checking back on.
        /// The ClientRefreshEvent handlers are added behind a one-time flag so repeated calls do
        /// not register them twice.
        /// </summary>
        protected virtual void spustAutomatickeAkce_nonThreading() {
            nastavMenuItemEnabled(mnuZmenaHesla, cPassword.CanPasswordChange(Session.Current.LoginName.Value.ToString(), Session.Current.ID));
            nekontrolovatZprtavy = false;

            if (!this.automatickeAkcePoprve_nonThreading_done) {
                this.automatickeAkcePoprve_nonThreading_done = true;
                //Nastaveni interniho clock pro update clienta

                this.ClientRefreshEvent += new EventHandler(zalogujPerformanceTips);
                this.ClientRefreshEvent += new EventHandler(ActiveUserRevival);
                this.ClientRefreshEvent += new EventHandler(UlozNastaveniPrubezne);

                this.ClientRefreshEvent += new EventHandler(RefreshUcetniObdobiStatusBar);
                this.ClientRefreshEvent += new EventHandler(RefreshCustomStatusBar);

                this.ClientRefreshEvent += new EventHandler(zkontrolujNoveInformacniZpravy);
            }
        }

        /// <summary>
        /// Here the flag has the opposite sense to the non-threading variant: while it is true the
        /// first-run block executes and then clears it. That block writes an optional log line and
        /// ignores any write error, then cleans temp files and warns about an outdated accounting
        /// year. New information messages are checked on every call.
        /// </summary>
        protected virtual void spustAutomatickeAkce() {
            if (this.automatickeAkcePoprve_done) {
                this.automatickeAkcePoprve_done = false;

                try {
                    if (Enviroment.LogujOdhlasovani) System.IO.File.AppendAllText(System.IO.Path.Combine(System.IO.Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze), "odhlasovani_client.txt"),
                        string.Format("SpustAutomatickeAkce load_poprve now: {0} | sessionid: {1} | MachineName: {2} | UserName: {3} | GetAppPath: {4} | CurrentDirectory: {5}\r\n",
                        DateTime.Now, Session.Current.ID.IsNull ? "null" : Session.Current.ID.ToString(), System.Environment.MachineName,
                        System.Environment.UserName, Enviroment.GetAppPath(), System.Environment.CurrentDirectory));
                }
                catch { };

                SmazTempAdresare();
                UserFunction.ZobrazUpozorneniNaNeaktualniUcetniRok();
            }

            zkontrolujNoveInformacniZpravy();
        }

    }
}
