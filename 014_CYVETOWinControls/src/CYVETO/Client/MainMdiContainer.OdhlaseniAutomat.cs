/*
 * Handles the main window's logout, per-agenda option storage, a periodic refresh event,
 * local-mode menu trimming and a test automat that repeatedly opens agendas and drives them. The
 * automat reads its settings from AvTrace.Automat and runs cycles; each cycle opens every listed
 * agenda through SpustAgendu and then either runs a complexLowLevelAutomat helper or calls the
 * agenda's own automat and clicks its EDIT menu item. In ComplexPostupne mode the helpers are
 * first collected in the shared seznamCLLAProA hashtable, then run one step at a time in rounds
 * after each pass. A protocol is written to the first free automatN.txt file, and when more
 * restarts are configured the run ends by starting a new process and closing this form. The
 * isloggedSucc flag links logout to the refresh timer, and pocPokRest limits restart attempts
 * across restartujApp and spustRestartApp.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Diagnostics;
using CYVETO.Sys;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.Core.UserVariables;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;

namespace CYVETO.Client
{
    public partial class MainMdiContainer : AvForm, IMainMdiContainer, CYVETO.Prizpusobeni.IMainAppForm, IMemoryTestFormProAgendu, IFormProAgendu
    {
        internal static MainMdiContainer hlavniOknoAplikace = null;
        static frmSeznamAgend frmSezAg = null;
        /// <summary>
        /// Instance number passed unchanged to a restarted process as the "nTaInstance:" argument
        /// and shown against PocetInstanciApp in the final summary.
        /// </summary>
        public static int NTaSpustenaInstanceApp = 1;
        /// <summary>
        /// Restart counter compared with PocetRestartAppPoDokonceni when a run ends; the restarted
        /// process is given this value plus one. With the limit at 3 and this at 1, 3 - 1 = 2 &gt;
        /// 0 restarts, and at 3 the summary is shown instead.
        /// </summary>
        public static int NTaRestartApp = 1;

        #region Logout

        /// <summary>
        /// Logs out only if closing the agendas leaves none open; otherwise it stops after the
        /// close and the menus. The wait window and the four top menus are always restored in the
        /// finally block, even when a step throws.
        /// </summary>
        protected void udelejLogOut()
        {
            // The wait window stays up for the whole logout; ShodOknoZaKazdouCenu in the finally
            // block closes it again.
            string cekPanel = CekaciOkno.NahodOkno("Probíhá odhlášení...", true);
            try
            {
                // The top menus are disabled while agendas close, so the user cannot start another
                // action mid-logout; the finally block enables them again.
                nastavMenuItemEnabled(mnuSoubor, false);
                nastavMenuItemEnabled(mnuVzhled, false);
                nastavMenuItemEnabled(mnuOkno, false);
                nastavMenuItemEnabled(mnuNapoveda, false);

                // Closing can leave agendas open, so the count decides whether the logout
                // continues or stops with the user still logged in.
                ZavriAgendy();
                if (Agendy.SpusteneAgendy.Count == 0)
                {
                    // Each stage has its own try/catch, so a failure saving options or clearing
                    // caches is reported and the later stages, including the logout call itself,
                    // still run.
                    try
                    {
                        SaveOptionToXML();
                        cXmlConfigClientCache.UlozNastaveni();
                    }
                    catch (Exception eInfo)
                    {
                        CYVETOErrors.UserErrors(eInfo);
                    }
                    try
                    {
                        OdhlasSeOdkudMuzes();
                        CiselnikCacheTabulky.SmazCache();
                        usrClipBoard.FlushCache();
                    }
                    catch (Exception eInfo)
                    {
                        CYVETOErrors.UserErrors(eInfo);
                    }
                    try
                    {
                        // The session logout runs after the local caches are cleared and before
                        // the UI switches to its logged-out state.
                        CYVETO.Rights.cLoginTools.Logout();
                    }
                    catch (Exception eInfo)
                    {
                        CYVETOErrors.UserErrors(eInfo);
                    }
                    // The menu state is switched to logged out: only Login stays available among
                    // the session and agenda commands.
                    nastavMenuItemEnabled(mnuLogin, true);
                    nastavMenuItemEnabled(mnuLogout, false);
                    nastavMenuItemEnabled(mnuZmenaPrav, false);
                    nastavMenuItemEnabled(mnuZmenaHesla, false);
                    nastavMenuItemEnabled(mnuOtevritAgendu, false);
                    nastavMenuItemEnabled(mnuSestavy, false);

                    // Status bar panels are reset to the logged-out texts, with the version panel
                    // back to the plain product version.
                    pnlUzivatel.Text = "Uživatel: Nepřihlášen";
                    pnlVerze.Text = "Verze: " + Application.ProductVersion.ToString();
                    pnlDBInfo.Text = "";
                    pnlZastup.Text = "";
                    // Appearance, background image and cached agenda and user settings are all
                    // returned to their defaults so the next login starts clean.
                    RefreshUcetniObdobiStatusBar();
                    AvDefinicePopiskuKModulumAgendam.OdeberVsechnyPopisky();
                    AvStyle.GradientBaseColor = AvStyle.GradientDefaultColor;
                    NastavObrazekDoPozadi(false, false, false, null, null, null);
                    SpusteneAgendy.NastavDefault();
                    VymazKesProFrmSeznamAgendThis();
                    CYVETO.WinControls.Agendy.AvSeznamDefinovanychAgend.VymazCacheProVsechnyImageListy();
                    AvClientUserConfigSingl.VymazCacheNastaveniUzivatele();
                    AvClientUserConfigSingl.SledovatZmenyVUserConfig = false; // odezej sledování změn uživ. konfigurace, jinak pokud figuruje jako singleton a někdo se přihlásí->změny jiným osobám dojdou
                    AvClientUserConfigSingl.VymazSledovaneZmeny(); // jo a vymaž ty změny aby zbytečně nepřibývali k léépe idTransakci sledované změny
                }
                else
                {
                    // ještě jsou nějaky agendy - mohli zavřenout agendu, která mohla změnit oprávnění uživatele..
                }
                // Reflects whatever agendas are still open, so after an aborted logout Close
                // Agenda stays enabled.
                nastavMenuItemEnabled(mnuZavritAgendu, (Agendy.SpusteneAgendy.Count > 0));

                CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.UzivatelOdhlasen();
                // This also stops timerProClientRefreshEvent_Tick from raising ClientRefreshEvent,
                // since the tick checks this flag first.
                isloggedSucc = false; // chráním případ, kdy by jeden uživatel došel do formu odhlašování-přihlašování
                this.Refresh();
            }
            catch (Exception eInfo)
            {
                // Any unexpected error is reported with the current session ID and login name
                // instead of propagating.
                CYVETOErrors.UserErrors(eInfo, Session.Current.ID, Session.Current.LoginName);
            }
            finally
            {
                CekaciOkno.ShodOknoZaKazdouCenu();
                nastavMenuItemEnabled(mnuSoubor, true);
                nastavMenuItemEnabled(mnuVzhled, true);
                nastavMenuItemEnabled(mnuOkno, true);
                nastavMenuItemEnabled(mnuNapoveda, true);
            }
        }
        #endregion

        #region User options

        /// <summary>
        /// Saves the options of the agenda detail found for uid; any failure, including a missing
        /// detail, is reported through CYVETOErrors and not thrown to the caller.
        /// </summary>
        public void SaveOptionToXML(string uid) {
            try {
                AvFramesSeznamDetail detail = VratFramesSeznamDetailAgendy(uid);
                detail.SaveOptionToXML();
            } catch (Exception eInfo) {
                CYVETOErrors.UserErrors(eInfo, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Does nothing when no detail exists for uid; unlike the save method, exceptions from the
        /// read reach the caller.
        /// </summary>
        public void ReadOptionFromXML(string uid) {
            AvFramesSeznamDetail detail = VratFramesSeznamDetailAgendy(uid);
            if (detail != null) {
                detail.ReadOptionFromXML();
            }
        }

        #endregion


        #region automat

        /// <summary>
        /// Loads the listed tables again and again in an endless loop; each result overwrites
        /// tOsPoh, so only the act of loading matters.
        /// </summary>
        private void specialniAkceAutomatu()
        { 
            // explicitní reload tabulek podle iDIdentifier, aby se "zachytil" jejich case samply
            //  zde pro tabulky cROPravomoceNG, cVsOsobniKontoPohyb
            
            //   a doplnění dalších

            System.Data.DataTable tOsPoh = null;
            DBGuid dbGuid = CYVETO.CYVETOFramework.Session.Current.ID;
            
            while (true)
            {
                tOsPoh = cBaseDataCommunication.VratTabulkuZSQL("cROPravomoceNG", dbGuid);
                tOsPoh = cBaseDataCommunication.VratTabulkuZSQL("cVsOsobniKontoPohyb", dbGuid);
                Hashtable ht2 = new Hashtable();
                // Filter passed to the cDokladRadky load, selecting rows where typDoklad is
                // "ucetni".
                ht2.Add("typDoklad", "ucetni");
                tOsPoh = cBaseDataCommunication.VratTabulkuZSQL("cDokladRadky", dbGuid, null, ht2);

                tOsPoh = cBaseDataCommunication.VratTabulkuZSQL("cKartaMajetkuAgenda", dbGuid);
            }

        }

        //--automat akce
        private void nastartujAutomatickeSpousteniAgend()
        {
            // Used twice: as the number of EDIT clicks per agenda, and as the number of
            // round-robin passes in ComplexPostupne mode.
            int pocetOpravVAgende = CYVETO.Sys.AvTrace.Automat.PocetOpravVAgende;
            
            // Server time is used for the protocol and the summary; the run-time limit is measured
            // separately with local DateTime.Now in zacStartu.
            DateTime startZadosti = Enviroment.ServerInfo.Now;

            StreamWriter sw = null;
            // Tries automat0.txt to automat99.txt and keeps the first file that can be created, so
            // a log held open by another instance is skipped. If all 100 fail, the log output is discarded.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    // CreateText overwrites an existing file, so automat0.txt is reused whenever
                    // it is not locked.
                    sw = File.CreateText("automat" + i.ToString() + ".txt");
                }
                catch { if (i == 99) sw = StreamWriter.Null; continue; }
                // Reached only when CreateText succeeded; a failure jumps to the catch and tries
                // the next number.
                break;
            } 

            sw.WriteLine("********************* protokol automatu *********************"); 
                sw.WriteLine(" cas spusteni: " + startZadosti.ToString());
            sw.WriteLine();


            // Agenda IDs opened in this order in every cycle.
            this.agendyKTestu = CYVETO.Sys.AvTrace.Automat.Agendy;
            
            int pCyklu = CYVETO.Sys.AvTrace.Automat.PocetCyklu;
            sw.WriteLine(" PocetCyklu: " + pCyklu.ToString());
            // Prodleva is configured in seconds and turned into milliseconds for every Sleep, e.g.
            // 2 becomes 2000.
            int toProdlevaMS = CYVETO.Sys.AvTrace.Automat.Prodleva * 1000;
            sw.WriteLine(" Prodleva: " + toProdlevaMS.ToString());

            // The configured value is logged before the default is applied, so a protocol line
            // "MaxPocetAgend: 0" means the limit of 99 open agendas was used.
            int maxPocetAgend2Zavrit = CYVETO.Sys.AvTrace.Automat.MaxPocetAgend;
            sw.WriteLine(" MaxPocetAgend: " + maxPocetAgend2Zavrit.ToString());
            if (maxPocetAgend2Zavrit < 1)
                maxPocetAgend2Zavrit = 99;

            // Run-time limit in seconds; values below 1 become 3600, one hour.
            int dobaBehuAutomatu = CYVETO.Sys.AvTrace.Automat.DobaBehuAutomatu;
            sw.WriteLine(" DobaBehuAutomatu: " + dobaBehuAutomatu.ToString());
            if (dobaBehuAutomatu < 1)
                dobaBehuAutomatu = 3600;

            CYVETO.WinControls.Agendy.AvItem editMoznost = null;
            // Printed as "n/total" after each opened agenda; it is post-incremented, so the first
            // agenda prints 0.
            int pocitadloEditMoznosti = 0;

            // Local start time for all three run-time checks: after each agenda, after each
            // round-robin step and after each cycle.
            DateTime zacStartu = DateTime.Now;
            TimeSpan ts;
            
            for (int iCy = 0; iCy < pCyklu; iCy++)
            {
                // Passing true forces a collection before measuring, so the figure reflects memory
                // still held at the start of the cycle.
                sw.WriteLine(" pamet: " + GC.GetTotalMemory(true).ToString("N0"));
                CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                // Shown in the window title as progress, e.g. "c: 3/10" for the third of ten
                // cycles.
                this.prubehAutomatuProNadpisHLOkna = "c: " + (iCy + 1).ToString() + "/" + pCyklu.ToString();
                this.NastavSiNadpisNadForm();
                try
                {
                    foreach (string cid in this.agendyKTestu)
                    {
                        // nechat spustit max toto velky pocet agend naslepo, protoze nektere agendy jeste nejsou zmrazene takze necham spustit na agendy, ktere se zrakve zmrazi
                        if (Agendy.SpusteneAgendy.Count >= maxPocetAgend2Zavrit)
                        {
                            // With a limit of 5, the sixth iteration finds 5 agendas open, closes
                            // them all and waits one pause before opening the next.
                            ZavriAgendy();
                            System.Threading.Thread.Sleep(toProdlevaMS);
                        }

                        CYVETO.WinControls.Agendy.AvSeznamAgend.Item agID = 
                            (CYVETO.WinControls.Agendy.AvSeznamAgend.Item)CYVETO.WinControls.Agendy.AvSeznamDefinovanychAgend.VratDefiniciAgendy(cid);
                        try
                        {
                            // Start time passed to the automat log with the "spusteni" event.
                            DateTime dt = DateTime.Now;
                            SpustAgendu(agID);
                            CYVETO.Sys.AvTrace.WriteToAutomatLog(cid, "spusteni", dt);
                        }
                        catch (Exception ex)
                        {
                            // A failed start is logged to both the protocol and the automat log,
                            // and the loop carries on to the selection check.
                            sw.WriteLine();
                            sw.WriteLine(" Nepodarilo se spustit : " + cid + " !!! ");
                            sw.WriteLine(ex.ToString());
                            CYVETO.Sys.AvTrace.WriteToAutomatLog(cid, "Chyba:" + ex.ToString());
                        }
                        CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();

                        // The pause lets the agenda finish opening before the selection check.
                        System.Threading.Thread.Sleep(toProdlevaMS);

                        // The agenda just opened is expected to be the selected running agenda;
                        // when nothing is selected or a different ID is selected, this agenda is
                        // skipped.
                        if (this.SpusteneAgendy.SelectedItems.Length == 0 || this.SpusteneAgendy.SelectedItems[0].ID != cid)
                        {
                            sw.WriteLine(" V seznamu spustenych nenalezeno id= " + cid + " !!! ");
                            CYVETO.Sys.AvTrace.WriteToAutomatLog(cid, "Chyba:V seznamu spustenych nenalezeno");
                            continue;
                        }

                        CYVETO.CYVETOFramework.PraAgenda ag = Agendy.SpusteneAgendy[this.SpusteneAgendy.SelectedItems[0].ID];
                        sw.WriteLine();
                        DateTime nyni = DateTime.Now;
                        sw.WriteLine(" cas: " + nyni.ToString());
                        sw.Write(" Spustena agenda: " + ag.NadpisNadAgendou); sw.WriteLine(" (" + pocitadloEditMoznosti++ + "/" + agendyKTestu.Length + ")");

                        // Brings the agenda to the front before any automat action runs on it.
                        SwitchTo(ag.ID);
                        // Complex modes act only on agendas implementing IAutomatAgendaLowLevel
                        // and leave others untouched; all other modes run IAutomatAgenda and EDIT
                        // clicks.
                        switch (CYVETO.Sys.AvTrace.Automat.TypAutomatu)
                        {
                            case AvTrace.AutomatProperties.TypAutomatuEnum.Complex:
                            case AvTrace.AutomatProperties.TypAutomatuEnum.ComplexPostupne:
                                {
                                    if (ag is IAutomatAgendaLowLevel)
                                    {
                                        sw.WriteLine(" Spustena agenda: " + ag.NadpisNadAgendou + " implementuje IAutomatAgendaLowLevel, " + CYVETO.Sys.AvTrace.Automat.TypAutomatu.ToString());
                                        // complexLowLevelAutomat reads the list's data table, so
                                        // it needs a list of type ISeznamSCudlySeVsemaVlastnostma.
                                        if (ag.Seznam != null && ag.Seznam is ISeznamSCudlySeVsemaVlastnostma)
                                        {
                                            complexLowLevelAutomat cLLA = new complexLowLevelAutomat(ag);
                                            // ComplexPostupne only registers the helper for the
                                            // round-robin after this pass; Complex runs it at
                                            // once, limited by the same start time and duration.
                                            if (CYVETO.Sys.AvTrace.Automat.TypAutomatu == AvTrace.AutomatProperties.TypAutomatuEnum.ComplexPostupne)
                                            {
                                                if (seznamCLLAProA == null)
                                                    seznamCLLAProA = new Hashtable();
                                                cLLA.PripravNaPostupneSpousteniPo1(seznamCLLAProA);
                                            }
                                            else
                                                cLLA.SpustMetoduAutomatuNajednouVeSmycce(zacStartu, dobaBehuAutomatu);

                                        }
                                        else
                                        {
                                            // Without a suitable list, the agenda's own low-level
                                            // automat is called with null arguments.
                                            sw.WriteLine(" Spustena agenda: " + ag.NadpisNadAgendou + " neobsahuje seznam typu ISeznamSCudlySeVsemaVlastnostma...");
                                            ((IAutomatAgendaLowLevel)ag).SpustLowLevelAutomat(null, null);
                                        }
                                        System.Threading.Thread.Sleep(toProdlevaMS);
                                    }
                                    break;
                                }
                            default:
                                {
                                    // Start time of the edit actions, written with "editAkce" to
                                    // the automat log at the end of this case.
                                    DateTime nyniEditAkce = DateTime.Now;
                                    if (ag is IAutomatAgenda)
                                    {
                                        sw.WriteLine(" Spustena agenda: " + ag.NadpisNadAgendou + " implementuje IAutomatAgenda");
                                        // Errors from the agenda's own automat are reported and
                                        // the EDIT actions still follow.
                                        try
                                        {
                                            ((IAutomatAgenda)ag).SpustAutomat();
                                        }
                                        catch (Exception eInfo)
                                        {
                                            CYVETOErrors.UserErrors(eInfo, Session.Current.ID, Session.Current.LoginName, ag);
                                        }
                                        System.Threading.Thread.Sleep(toProdlevaMS);
                                    }
                                    try
                                    {
                                        // The item is looked up by the name "EDIT"; the as cast
                                        // yields null when the item is not an AvItem.
                                        if (ag.AvMenu != null)
                                            editMoznost = ag.AvMenu.UIDToItem("EDIT") as AvItem; // musí sedět name properties ag. menu
                                    }
                                    catch (Exception ex)
                                    {
                                        // The exact message text separates a missing EDIT item
                                        // from other lookup errors.
                                        if (ex.Message == "Menu neobsahuje polozku EDIT")
                                            sw.WriteLine(" Spustena agenda: " + ag.NadpisNadAgendou + " neobsahuje menu ag.AvMenu.UIDToItem(EDIT)");
                                        else
                                            sw.WriteLine(" Spustena agenda: " + ag.NadpisNadAgendou + " chyba: " + ex.Message.ToString() + ", zdroj: " + ex.Source + ", StackTrace: " + ex.StackTrace);
                                    }

                                    // Null here, whether from a failed cast, a missing menu or a
                                    // lookup exception, is written to the protocol as a
                                    // wrong-typed item.
                                    if (editMoznost != null)
                                    {
                                        try
                                        {
                                            // Clicks only an item that has a parent and is of type
                                            // Edit; any other item is logged and skipped.
                                            if (editMoznost.Parent != null
                                                && editMoznost.MenuItemType == MenuItemType.Edit)
                                            {                                                
                                                // Each repetition selects a random row first, so
                                                // every EDIT click works on a possibly different
                                                // record.
                                                for (int iCy2 = 0; iCy2 < pocetOpravVAgende; iCy2++)
                                                {
                                                    selectRandomRow(ag);
                                                    editMoznost.Automat = true;
                                                    editMoznost.AvItem_OnItemClick(editMoznost.ID);
                                                    sw.WriteLine(" Spustena agenda: " + ag.NadpisNadAgendou + ", akce EDIT");
                                                }
                                            }
                                            else
                                                sw.WriteLine(" Spustena agenda: " + ag.NadpisNadAgendou + " neobsahuje původní itemEdit (EDIT)");
                                        }
                                        catch (Exception ex)
                                        {
                                            sw.WriteLine(" Spustena agenda: " + ag.NadpisNadAgendou + " (akce EDIT) chyba: " + ex.Message.ToString() + ", zdroj: " + ex.Source + ", StackTrace: " + ex.StackTrace);
                                        }
                                    }
                                    else
                                        sw.WriteLine(" Spustena agenda: " + ag.NadpisNadAgendou + " obsahuje menuitem ag.AvMenu.UIDToItem(EDIT) spatneho typu");


                                    CYVETO.Sys.AvTrace.WriteToAutomatLog(cid, "editAkce", nyniEditAkce);
                                    break;
                                }
                        }
                        
                        // Flushed after each agenda, so the protocol holds results up to the last
                        // finished agenda if the run stops early.
                        sw.Flush();
                        // Elapsed seconds are built from the hours, minutes and seconds parts,
                        // e.g. 1:02:05 gives 3725 > 3600 and stops. The break ends only the agenda
                        // loop, and the later checks stop the rest.
                        ts = DateTime.Now - zacStartu;
                        if ((ts.Seconds + ts.Minutes * 60 + ts.Hours * 3600) > dobaBehuAutomatu)
                        {
                            break;
                        }
                    }
                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();


                    // roztrideni a hromadne spousteni
                    if (CYVETO.Sys.AvTrace.Automat.TypAutomatu == AvTrace.AutomatProperties.TypAutomatuEnum.ComplexPostupne && seznamCLLAProA != null && seznamCLLAProA.Count > 0)
                    {
                        // Counts down, so the flag passed below is true only on the last pass:
                        // with 3 repairs the helpers get false, false, true.
                        for (int o=pocetOpravVAgende; o > 0; o--)
                        {
                            try
                            {
                                // Each registered helper does one step per pass; a helper's error
                                // is reported against its agenda and the others still run.
                                foreach (complexLowLevelAutomat cLLA in seznamCLLAProA.Values)
                                {
                                    try
                                    {
                                        cLLA.Spust1xPostupneMetoduAutomatu(o == 1);
                                    }
                                    catch (Exception eInfo)
                                    {
                                        CYVETOErrors.UserErrors(eInfo, Session.Current.ID, Session.Current.LoginName, cLLA.Agenda);
                                    }
                                    ts = DateTime.Now - zacStartu;
                                    if (ts.Seconds + ts.Minutes * 60 + ts.Hours * 3600 > dobaBehuAutomatu)
                                    {
                                        // The break leaves only this foreach; any remaining
                                        // countdown passes still start, each running one helper
                                        // before this check stops it again.
                                        break;
                                    }
                                }
                            }
                            catch (Exception eInfo)
                            {
                                CYVETOErrors.UserErrors(eInfo, Session.Current.ID, Session.Current.LoginName);
                            }
                        }
                    }

                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();

                    System.Threading.Thread.Sleep(toProdlevaMS);

                }
                catch (Exception eInfo)
                {
                    CYVETOErrors.UserErrors(eInfo, Session.Current.ID, Session.Current.LoginName);
                }
                // Agendas are closed at the end of every cycle, including one that ended in an
                // exception.
                ZavriAgendy();
                ts = DateTime.Now - zacStartu;
                // Same elapsed-seconds check as above, here ending the whole run.
                if ((ts.Seconds + ts.Minutes * 60 + ts.Hours * 3600) > dobaBehuAutomatu)
                {
                    break;
                }
            }
            // Helpers were collected across all cycles; the registry is emptied so a later run
            // starts empty.
            if (seznamCLLAProA != null)
            {
                seznamCLLAProA.Clear();
                seznamCLLAProA = null;
            }
            DateTime ted = Enviroment.ServerInfo.Now;
            sw.WriteLine(" cas dokonceni: " + ted.ToString());
            sw.WriteLine(" delka testu: " + (ted - startZadosti).ToString());
            sw.WriteLine(" pamet: " + GC.GetTotalMemory(true).ToString("N0"));
            
            // The automat log is closed before the protocol file.
            CYVETO.Sys.AvTrace.CloseAutomatLog();
            sw.Close();

            // While configured restarts remain, the run ends by restarting the application and no
            // summary is shown in this process.
            if (CYVETO.Sys.AvTrace.Automat.PocetRestartAppPoDokonceni - NTaRestartApp > 0)
            { // v aplikaci je odměřeno automatické restartování -> restartuje se a nic se uz nedela, protoze neni potreba
                restartujApp();
            }
            else
            {
                // Summary shown only on the last run; the pause is converted back to seconds for
                // display.
                string mess = "Testovací scénář byl dokončen.";
                mess += "\r\n\r\nZačátek testu: " + startZadosti.ToString();
                mess += "\r\nKonec testu: " + Enviroment.ServerInfo.Now.ToString();
                mess += "\r\nDélka testu: " + (Enviroment.ServerInfo.Now - startZadosti).ToString();
                mess += "\r\nPočet cyklů automatu: " + pCyklu.ToString();
                mess += "\r\nPočet oprav v agendě: " + CYVETO.Sys.AvTrace.Automat.PocetOpravVAgende.ToString();
                mess += "\r\nProdleva [s]: " + (toProdlevaMS / 1000).ToString();
                mess += "\r\nPočet restartů aplikace: " + NTaRestartApp.ToString() + "/" + CYVETO.Sys.AvTrace.Automat.PocetRestartAppPoDokonceni.ToString();
                mess += "\r\nInstance aplikace: " + NTaSpustenaInstanceApp.ToString() + "/" + CYVETO.Sys.AvTrace.Automat.PocetInstanciApp.ToString();
                System.Windows.Forms.MessageBox.Show(mess, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Starts spustRestartApp on a background task after two seconds, then closes this form.
        /// When starting the task fails, it retries itself until pocPokRest reaches 10. Every
        /// attempt ends by throwing InvisibleException, which unwinds the automat call stack. Once
        /// the counter is at 10 it returns without doing anything.
        /// </summary>
        private void restartujApp()
        {
            bool spustena = false;

            if (this.pocPokRest < 10)
            {
                this.pocPokRest++;
                try
                {
                    Thread.Sleep(2000);
                    // The new process is launched from a thread-pool thread while this thread goes
                    // on to close the form.
                    Task.Factory.StartNew(() => spustRestartApp());
                    spustena = true;

                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                    Thread.Sleep(500);
                    Close();
                }
                catch (Exception eInfo)
                {
                    // Shown for every failure; spustena decides between closing anyway and
                    // retrying.
                    AvMessageBox.Show("Při restartu aplikace došlo k chybě:n\r\n\r" + eInfo.Message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (spustena)
                    {
                        CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                        Thread.Sleep(500);
                        Close();
                    }
                    else
                        restartujApp();
                }
                // Thrown after a successful start and after a handled failure alike, so nothing
                // after the restart call in the automat runs.
                throw new InvisibleException("ukoncitAplikaciPriRestartu");
            }
        }

        /// <summary>
        /// Shares pocPokRest with restartujApp, so a first restart already uses two of the ten
        /// attempts. On an error it retries itself until the limit.
        /// </summary>
        private void spustRestartApp()
        {
            if (this.pocPokRest < 10)
            {
                this.pocPokRest++;
                try
                {
                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();

                    Process p = new Process();
                    p.StartInfo.FileName = Application.ExecutablePath;
                    // Builds e.g. " nTaInstance:1 nTaRestartApp:2", handing the new process its
                    // instance number and next restart count.
                    p.StartInfo.Arguments = " nTaInstance:" + NTaSpustenaInstanceApp + " nTaRestartApp:" + (NTaRestartApp + 1);
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.Start();
                    p.CloseMainWindow();
                    // Close only releases this Process object's resources; it does not end the
                    // started process.
                    p.Close();


                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                }
                catch (ThreadAbortException)
                {
                    SharedFramework.ResetAbort();
                }
                catch (Exception eInfo)
                {
                    AvMessageBox.Show("Při spouštění restartované aplikace došlo k chybě:n\r\n\r" + eInfo.Message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    spustRestartApp();
                }
            }
        }


        /// <summary>
        /// Selects a random row of the agenda's list when that list is an
        /// ISeznamSCudlySeVsemaVlastnostma. An empty table selects nothing, and the returned flag
        /// is false in every case shown; the caller ignores it.
        /// </summary>
        private static bool selectRandomRow(CYVETO.CYVETOFramework.PraAgenda ag)
        {
            bool zvolenaAlezboRatolest = false;
            if (ag.Seznam is ISeznamSCudlySeVsemaVlastnostma)
            {
                ISeznamSCudlySeVsemaVlastnostma seznam = (ISeznamSCudlySeVsemaVlastnostma)ag.Seznam;
                int pocetRatolestiVMalinovnikovyAlezbe = seznam.GetDataTable().Rows.Count;
                if (pocetRatolestiVMalinovnikovyAlezbe > 0)
                {
                    Random rand = new Random();
                    // The upper bound is exclusive: with 7 rows the index is between 0 and 6.
                    int vybrano = rand.Next(0, pocetRatolestiVMalinovnikovyAlezbe);
                    seznam.SelectRows(new int[] { vybrano });
                }
            }
            return zvolenaAlezboRatolest;
        }
        
        #endregion


        #region Implementation of interface - CYVETO.WinControls.Interfaces.IMainMdiContainer - RefreshForm

        public event EventHandler ClientRefreshEvent;

        /// <summary>
        /// Optionally appends a trace line to a file, then raises ClientRefreshEvent on a
        /// thread-pool task, but only while logged in and with subscribers. kpaTimerInner_ticked
        /// records whether the event was attempted, for the error trace.
        /// </summary>
        private void timerProClientRefreshEvent_Tick(object sender, EventArgs e)
        {
            bool kpaTimerInner_ticked = false;
            try
            {
                try
                {   // trace pro nalezení odhlašujícího se clienta
                    // The trace goes to odhlasovani_client.txt under the application path's
                    // AdresarKterySeNemaze folder; AppendAllText creates the file if needed, and
                    // its own errors are swallowed so tracing cannot stop the refresh.
                    if (Enviroment.LogujOdhlasovani)
                    {
                        string pathToFile = Path.Combine(Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze), "odhlasovani_client.txt");
                        File.AppendAllText(pathToFile, string.Format(
                            "timerProClientRefreshEvent_Tick now: {0} | sessionid: {1} | this.ClientRefreshEvent != null: {2} | MachineName: {3} | UserName: {4} | GetAppPath: {5} | CurrentDirectory: {6}\r\n",
                            DateTime.Now,
                            Session.Current.ID.IsNull ? "null" : Session.Current.ID.ToString(),
                            this.ClientRefreshEvent != null,
                            Environment.MachineName,
                            Environment.UserName,
                            Enviroment.GetAppPath(),
                            Environment.CurrentDirectory));
                    }
                }
                catch { }

                
                // udelejLogOut clears isloggedSucc, so no refresh is raised after logout.
                if (this.isloggedSucc)
                    if (this.ClientRefreshEvent != null)
                    {
                        if (Enviroment.JsemNaProseku())
                        {
                            pnlVerze.Text = string.Format("{1} {0}", Application.ProductVersion.ToString(), DateTime.Now.ToShortTimeString());// aby bylo viditelný, že se to chytá
                        }

                        // Set before the task starts, so an error trace shows whether the event
                        // was attempted.
                        kpaTimerInner_ticked = true;
                        try
                        {
                            // Handlers run off the UI thread and the tick does not wait for them;
                            // their exceptions are reported inside the task.
                            Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                    this.ClientRefreshEvent(this, null); //really, this one can be asynchronous event, no return etc...
                                }
                                catch (Exception ex)
                                {
                                    CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
                                }
                            }
                                );
                        }
                        catch (Exception eInfo)
                        {
                            CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(eInfo);
                        }
                    }
            }
            catch (Exception eInfo)
            {
                // Same trace as above, plus whether the event was attempted, written before the
                // error is reported.
                try
                {   // trace pro nalezení odhlašujícího se clienta
                    if (Enviroment.LogujOdhlasovani)
                    {
                        string pathToFile = Path.Combine(Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze), "odhlasovani_client.txt");
                        File.AppendAllText(pathToFile, string.Format(
                            "ERROR timerProClientRefreshEvent_Tick now: {0} | sessionid: {1} | this.ClientRefreshEvent != null: {2} | pokus o ClientRefreshEvent: {3} | MachineName: {4} | UserName: {5} | GetAppPath: {6} | CurrentDirectory: {7}\r\n",
                            DateTime.Now,
                            Session.Current.ID.IsNull ? "null" : Session.Current.ID.ToString(),
                            this.ClientRefreshEvent != null,
                            kpaTimerInner_ticked,
                            Environment.MachineName,
                            Environment.UserName,
                            Enviroment.GetAppPath(),
                            Environment.CurrentDirectory));
                    }
                }
                catch { }
                CYVETOErrors.UserErrors(eInfo, Session.Current.ID, Session.Current.LoginName);
            }
        }


        #endregion



        #region Implementation of interface - ISeznamAgendMainWindow
        
        /// <summary>
        /// Hides the main menu and rebuilds the status bar with only the version and working-text
        /// panels.
        /// </summary>
        public virtual void SkryjCeleMenu()
        {
            this.hlavniMenuProApp.Visible = false;
            this.StatusBar1.Panels.Clear();
            this.pnlVerze.Text = "Lokální verze aplikace";
            this.StatusBar1.Panels.Add(this.pnlVerze);
            this.StatusBar1.Panels.Add(this.pnlWorkingText);
            // Cleared so that status bar updates guarded by this flag are skipped in this mode.
            nastavovatStatusBar = false;
        }

        /// <summary>
        /// Removes the agenda, report and login-related items from their parent menus, hides the
        /// separator and the Appearance menu, and rebuilds the status bar as SkryjCeleMenu does.
        /// </summary>
        public virtual void PrizpusobVzhledLokalu()
        {
            vyhodMenu(this.mnuOtevritAgendu);
            vyhodMenu(this.mnuZavritAgendu);

            vyhodMenu(this.mnuSestavy);

            vyhodMenu(this.mnuLogin);
            vyhodMenu(this.mnuLogout);
            vyhodMenu(this.mnuZmenaPrav);
            vyhodMenu(this.mnuZmenaHesla);
            if (this.mnuOddel1 != null)
                this.mnuOddel1.Visible = false;

            if (this.mnuVzhled != null)
                this.mnuVzhled.Visible = false;

            this.StatusBar1.Panels.Clear();
            this.pnlVerze.Text = "Lokální verze aplikace";

            this.StatusBar1.Panels.Add(this.pnlVerze);
            this.StatusBar1.Panels.Add(this.pnlWorkingText);
            nastavovatStatusBar = false;
        }

        /// <summary>
        /// Removes the item only when its owner is an AvMenuItem; a null item or another kind of
        /// owner leaves the menu unchanged.
        /// </summary>
        private void vyhodMenu(AvMenuItem item)
        {
            if (item != null)
                if (item.OwnerItem != null)
                {
                    if (item.OwnerItem is AvMenuItem)
                        ((AvMenuItem)item.OwnerItem).MenuItems.Remove(item);
                }
        }

        /// <summary>
        /// Empty body, so calls have no effect.
        /// </summary>
        public void SetStatusBarText(String _key, String _text)
        {
        }

        #endregion
        #region IUIThreadSafe Members

        public void DoEvents()
        {
            CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
        }

        /// <summary>
        /// Hands the action to AvInvoke.
        /// </summary>
        public void RunThreadSafe(Action a)
        {
            AvInvoke(a);
        }

        #endregion

        internal partial class complexLowLevelAutomat
        {
            /// <summary>
            /// Pause between steps in milliseconds, taken from the same Prodleva setting as the
            /// main automat.
            /// </summary>
            private int prodleva;
            /// <summary>
            /// Registry this helper was added to in PripravNaPostupneSpousteniPo1; it stays null
            /// for helpers run all at once.
            /// </summary>
            private Hashtable seznamCLLAProA;

            public string IdO
            {
                get
                {
                    return idO;
                }
            }

            /// <summary>
            /// New GUID per helper, used as its key in the registry.
            /// </summary>
            private string idO = null;
            private CYVETO.CYVETOFramework.PraAgenda agenda = null;
            /// <summary>
            /// Null means the list has not been read yet; ziskejTablu reads it only once.
            /// </summary>
            private string iDIdentifier = null;
            private System.Data.DataTable tableOfSeznam = null;
            private int indexOfRow = 0;

            public complexLowLevelAutomat(CYVETO.CYVETOFramework.PraAgenda agenda)
            {
                prodleva = CYVETO.Sys.AvTrace.Automat.Prodleva * 1000;
                this.agenda = agenda;
                idO = Guid.NewGuid().ToString();
            }

            public CYVETO.CYVETOFramework.PraAgenda Agenda
            {
                get
                {
                    return agenda;
                }
            }

            /// <summary>
            /// Adds this helper under its GUID key and remembers the registry; adding the same
            /// instance twice throws, because Hashtable.Add rejects duplicate keys.
            /// </summary>
            public void PripravNaPostupneSpousteniPo1(Hashtable sezCLLAProA)
            {
                sezCLLAProA.Add(idO, this);
                seznamCLLAProA = sezCLLAProA;
                CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
            }

            /// <summary>
            /// Drops the table and agenda references at the end of a batch run.
            /// </summary>
            private void dokonciHromadneSpousteni()
            {
                tableOfSeznam = null;
                agenda = null;
            }

            /// <summary>
            /// Reads the table on first use and then runs the whole loop, limited by the start time
            /// and the duration in seconds.
            /// </summary>
            public void SpustMetoduAutomatuNajednouVeSmycce(DateTime startTime, int dobaBehuAutomatu)
            {
                ziskejTablu();
                spustMetoduVeSmycce(startTime, dobaBehuAutomatu);
            }

            /// <summary>
            /// Reads the table on first use and runs one step; posledni is true only on the final
            /// round-robin pass.
            /// </summary>
            public void Spust1xPostupneMetoduAutomatu(bool posledni)
            {
                ziskejTablu();
                spust1xMetodu(posledni);
            }

            /// <summary>
            /// The placeholder is set before the cast, so when the cast or read throws,
            /// iDIdentifier is already non-null. Later calls then skip the read and keep the null
            /// table set in the catch.
            /// </summary>
            private void ziskejTablu()
            {
                try
                {
                    if (iDIdentifier == null)
                    {
                        iDIdentifier = "kuk";
                        ISeznamSCudlySeVsemaVlastnostma seznam = (ISeznamSCudlySeVsemaVlastnostma)agenda.Seznam;
                        iDIdentifier = seznam.IDIdentifier;
                        tableOfSeznam = seznam.GetDataTable();
                    }
                }
                catch (Exception eInfo)
                {
                    tableOfSeznam = null;
                    CYVETOErrors.UserErrors(eInfo, Session.Current.ID, Session.Current.LoginName, agenda);
                }
            }
        }
    }
}
