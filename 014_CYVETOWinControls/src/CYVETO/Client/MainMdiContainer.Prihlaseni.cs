/*
 * Logs the user in when the main MDI form loads, then fans the post-login setup out to background
 * tasks: the rights reload, notifications, options, date and number formats, texts, startup
 * checks, status bar and automatic actions. The load handler waits only for the notifications,
 * options and rights tasks before it checks that rights loaded, raises UserLogin and opens the
 * startup agendas or the agenda picker. The date setup derives client and server date patterns and
 * decimal separators from strings that cDataCommunication returns. The rights-change menu renews
 * the session and repeats part of that setup through afterLogin, and OdhlasSeOdkudMuzes raises
 * UserLogout.
 */
using System;
using System.Collections;
using System.IO;



using System.Management;
using System.Threading;

using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Web.Services;

using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Basic;
using CYVETO.Sys;
using CYVETO.Sys.CykloInterfaces;
using CYVETO.WinControls.Agendy;
using DevExpress.XtraEditors;
using CYVETO.WinControls.Interfaces;

using CYVETO.CYVETOFramework;

using CYVETO.Prizpusobeni;
using CYVETO.Rights;
using CYVETO.WinControls;
using Exceptions = CYVETO.CYVETOFramework.Exceptions;
using Utils = CYVETO.WinControls.Utils;

namespace CYVETO.Client
{	
	public partial class MainMdiContainer : AvForm, IMainMdiContainer, IMainAppForm, IMemoryTestFormProAgendu, IFormProAgendu
	{
		/// <summary>
		/// Backing delegate for UserLogin, read directly by MainMdiContainer_Load, which raises it
		/// on a background task only after rights have loaded.
		/// </summary>
		private EventHandler iy;
		/// <summary>
		/// Backing delegate for UserLogout, raised synchronously by OdhlasSeOdkudMuzes on the
		/// caller's thread.
		/// </summary>
		private EventHandler iz;

		public event EventHandler UserLogin
		{
			add { iy += value; }
			remove { iy -= value; }
		}

		public event EventHandler UserLogout
		{
			add { iz += value; }
			remove { iz -= value; }
		}

		private void nastavDatum()
		{
			// One-shot guard: the flag is cleared before any other check, so a second call does
			// nothing, even when running without a database.
			if (datumPanna)
			{
				datumPanna = false;
				AvTrace.WriteToTrace("Begin nastavovani_formatu_datumu", null, Session.Current.ID.ToString());
				
				if (!Enviroment.BezimBezDatabaze)
				{
					try
					{
						Enviroment.ClientCultureFormat = new CultureInfo(1029, false);
						Enviroment.ClientCultureFormat.NumberFormat.NumberDecimalSeparator = MathEx.GetOddelovacDesMist();
						Enviroment.ClientCultureFormat.NumberFormat.PercentDecimalSeparator = Enviroment.ClientCultureFormat.NumberFormat.NumberDecimalSeparator;

						Enviroment.ServerCultureFormat = new CultureInfo(1029, false);
						// These defaults stay in force if the server layout below yields the "-1"
						// sentinel or the server query throws.
						Enviroment.DateTimeFormat.DateSeparator = ".";
                        Enviroment.DateTimeFormat.ShortDatePattern = "d.M.yyyy";

                        AvTrace.WriteToTrace("Begin nacteni_a_replace_GetTableStringFromSrv", null, Session.Current.ID.ToString());
                        string[] datum = cBaseDataCommunication.VratDatumNaSQLServeruVeStringu(Session.Current.ID);
						AvTrace.WriteToTrace("End nacteni_a_replace_GetTableStringFromSrv", null, Session.Current.ID.ToString());
						string rokSer = "yyyy";
						// datum[1] is probed for fixed substrings to pick the pattern widths: a
						// missing four-digit year gives "yy", and a missing zero-padded month or
						// day gives "M" or "d".
						if (datum[1].IndexOf("2003") == -1) rokSer = "yy";

						string mesSer = "MM";
						if (datum[1].IndexOf("01") == -1) mesSer = "M";

						string denSer = "dd";
						if (datum[1].IndexOf("07") == -1) denSer = "d";

						string oddelovac;

						// The separator is the character just before "12" when "12" sits past
						// index 0; otherwise it is the character before "31". If "31" is at index
						// 0 that index is -1, the indexer throws, and the generic catch reports
						// it.
						if (datum[0].IndexOf("12") > 0)
							oddelovac = datum[0][datum[0].IndexOf("12") - 1].ToString();
						else
							oddelovac = datum[0][datum[0].IndexOf("31") - 1].ToString();
						
						string rrrOddelovac;

						rrrOddelovac = "dd.MM.yyyy";
						// Field order is inferred from the positions of "03" and "31" in datum[0].
						// For example, "03" at index 8 with "31" at index 0 gives day, month,
						// year. "03" at index 3 or 4 gives the "-1" sentinel. "03" at index 0 to 2
						// puts the year first.
						if (datum[0].IndexOf("03") > 5)
						{
							if (datum[0].IndexOf("31") == 0)
								rrrOddelovac = denSer + oddelovac + mesSer + oddelovac + rokSer;
							else
								rrrOddelovac = mesSer + oddelovac + denSer + oddelovac + rokSer;
						}
						else
						{
							if (datum[0].IndexOf("03") > 2)
								rrrOddelovac = "-1";
							else
							{
								if (datum[0].IndexOf("31") == 3 || datum[0].IndexOf("31") == 5)
									rrrOddelovac = rokSer + oddelovac + denSer + oddelovac + mesSer;
								else
									rrrOddelovac = rokSer + oddelovac + mesSer + oddelovac + denSer;
							}
						}

						// Only a recognised layout overwrites the defaults; the sentinel instead
						// warns the user and leaves the client pattern unchanged.
						if (rrrOddelovac != "-1")
						{
							Enviroment.DateTimeFormat.DateSeparator = oddelovac;
							Enviroment.DateTimeFormat.ShortDatePattern = rrrOddelovac;
						}
						else
							AvMessageBox.Show("SQL Server má nastaven formát datumu, který není možno konvertovat.\n\rSystém může pokračovat nekorektně.\n\r\n\rInformujte správce systému.\n\r\n\rProblém lze odstranit nastavením jiného formátu datumu na serveru nebo clientu (nejlépe na stejný),\n\rpopřípadě natavením načítání dat na DataSet.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						// The server decimal separator is the single character two positions after
						// "92" in datum[2]. The percent separator is then copied from it so both
						// always match.
						Enviroment.ServerCultureFormat.NumberFormat.NumberDecimalSeparator = datum[2][datum[2].IndexOf("92") + 2].ToString();
						Enviroment.ServerCultureFormat.NumberFormat.PercentDecimalSeparator = Enviroment.ServerCultureFormat.NumberFormat.NumberDecimalSeparator;
					}
					catch (System.Data.SqlClient.SqlException ex)
					{
						// Error number 2812 gets the dedicated warning about the missing procedure
						// named in the message. Other SQL errors go to UserErrors with an empty
						// DBString rather than the login name.
						if (ex.Number == 2812)
							AvMessageBox.Show("Při optimalizaci nastavení formátu datumu a čísel došlo k chybě :\n\rnenalezena SQL procedura 'dsp_ZjistiNastaveniDatumuACisla_select'\n\r\n\rSystém může pokračovat nekorektně.\n\r\n\rInformujte správce systému.\n\r\n\rProblém lze odstranit nastavením jiného formátu datumu na serveru nebo clientu (nejlépe na stejný),\n\rpopřípadě natavením načítání dat na DataSet.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						else
							CYVETOErrors.UserErrors(ex, Session.Current.ID, (DBString)"");
					}
					catch (Exception ex)
					{
						CYVETOErrors.UserErrors(ex,Session.Current.ID, Session.Current.LoginName);
					}
					AvTrace.WriteToTrace("End nastavovani_formatu_datumu", null, Session.Current.ID.ToString());
				}
			}
		}

		void nastavimeStatusBarVeVlakne()
		{
			Action a;
			try
			{
				// Runs on background threads (the rights-task continuation and afterLogin), so
				// label updates are collected into strings first and applied together through
				// AvInvoke.
				if (nastavovatStatusBar)
				{
					if (!Enviroment.BezimBezDatabaze)
                    {
                        // The accounting-period and custom panels refresh on their own task, so a
                        // slow query there does not delay the user, version and connection labels
                        // below.
                        Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                this.RefreshUcetniObdobiStatusBar();
                                this.RefreshCustomStatusBar(null, null);
                            }
                            catch (Exception ex)
                            {
                                if (!CYVETOFramework.Enviroment.ZaviraniAplikaceZahajenoB)
                                    CYVETOAplication.CYVETOErrors.UserErrors(ex);
                            }
                        });
                    }

                    string uzivatel = "Uživatel: " + Session.Current.LoginName.ToString() +
							" (" + Session.Current.JmenoZamestnance.ToString() + ")";
					
					string verzeProgramu = "Verze: " + Application.ProductVersion.ToString();
					string dbPripojeni = "žádné SQL připojení";
					string zastup = "";
					string lastBackup = "";
					if (Session.Current.Zastup == CYVETO.CYVETOFramework.InnerSession.TypZastupu.Ano)
						zastup = "Zastupovaný uživatel: " + Session.Current.LoginName_zastupovany.ToString() +
							" (" + Session.Current.JmenoZamestnance_zastupovany.ToString() + ")";
					
					if (!Enviroment.BezimBezDatabaze)
					{
						// Database version and alias are read only with a database. Without one,
						// the connection label keeps its no-connection text.
						if (!Session.Current.VerzeDB.IsNull) verzeProgramu += " (" + Session.Current.VerzeDB.ToString() + ")";
						if (Session.Current.DbAlias.IsNull)
							dbPripojeni = "neznámé SQL připojení";
						else
							dbPripojeni = Session.Current.DbAlias.ToString();
					}

					a = () => { pnlUzivatel.Text = uzivatel; pnlVerze.Text = verzeProgramu; pnlDBInfo.Text = dbPripojeni; pnlZastup.Text = zastup; pnlLastBackupDate.Text = lastBackup; };

                    AvInvoke(a);
				}
			}
            catch (ThreadAbortException)
            {
                // A thread abort is reset rather than rethrown. Other errors are reported only
                // while ZaviraniAplikaceZahajenoB is false.
                SharedFramework.ResetAbort();
            }
			catch (Exception ex)
			{
                if (!CYVETOFramework.Enviroment.ZaviraniAplikaceZahajenoB) 
                    CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
		}


        /// <summary>
        /// Empty hook that derived forms can override. It is called with null sender and args from
        /// the status-bar task.
        /// </summary>
        protected virtual void RefreshCustomStatusBar(object o, EventArgs e)
        {

        }

		

		void kontrolaPoSpusteniVeVlakne()
		{
			// guid records the session that started the check. The catch below compares it with
			// the then-current session ID, so a dialog is shown only if the same session is still
			// active.
			string guid = null;
			frmAbout frABout = null;
			
			try
			{
				try
				{
					guid = Session.Current.ID.ToString();
					if (guid.ToLower() == Session.Current.ID.ToString().ToLower())
					{
						frABout = getFrmAbout("");
						// probihaKontrolaVerziADBDiag is set before NastavSiNadpisNadForm so the
						// caption reflects the running check. Client-server mode sets 3 and calls
						// KontrolaPoSpusteni only when VersionHardCheck is on, otherwise it sets
						// 2. Other modes set 1 and call ZkontrolujVerze.
						if (Enviroment.BezimClientServer)
						{
							if (CYVETO.Sys.AvTrace.VersionHardCheck)
							{
								probihaKontrolaVerziADBDiag = 3;
								NastavSiNadpisNadForm();

								frABout.KontrolaPoSpusteni();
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

							frABout.ZkontrolujVerze();
						}
					}
				}
				catch (Exceptions.OnlyMessageBoxException ex)
				{
                    if (!Enviroment.ZaviraniAplikaceZahajenoB)
                    {
                        if (!Session.Current.ID.IsNull)
                        {
                            if (guid.ToLower() == Session.Current.ID.ToString().ToLower())
                            {
                                // Working windows are hidden so the info window and modal About
                                // dialog are not covered. The returned table restores them
                                // afterwards, even if showing the dialog failed.
                                Hashtable o = CekaciOkno.HideAllWorkingWindow();
                                try
                                {
                                    probihaKontrolaVerziADBDiag = 0;
                                    NastavSiNadpisNadForm();
                                    InfoWindow.UserInfo(ex.Message, "\n\r Podrobné informace naleznete v okně O aplikaci.", Session.Current.ID, true);
                                    if (frABout != null)
                                    {
                                        frABout.TopMost = true;
                                        frABout.ShowDialog();
                                    }
                                }
                                catch (Exception ex2)
                                {
                                    CYVETOErrors.UserErrors(ex2);
                                }
                                CekaciOkno.ShowAllWorkingWindow(o);
                            }
                        }
                    }
				}
                catch (ThreadAbortException)
                {
                    SharedFramework.ResetAbort();
                }
				catch (Exception ex)
				{
                    if (!Enviroment.ZaviraniAplikaceZahajenoB)
                        CYVETOErrors.UserErrors(ex, Session.Current.ID , Session.Current.LoginName);
				}
			}
			finally
			{
                // Any nonzero check state is reset to 0 and the caption refreshed, unless
                // ZaviraniAplikaceZahajenoB is set.
                if (!Enviroment.ZaviraniAplikaceZahajenoB)
                {
                    if (probihaKontrolaVerziADBDiag > 0)
                    {
                        probihaKontrolaVerziADBDiag = 0;
                        NastavSiNadpisNadForm();
                    }
                }
			}
		
		}

		private void MainMdiContainer_Load(object sender, EventArgs e)
		{
			// Kept only for the optional logout log line, to compare the session ID before and
			// after login.
			DBGuid guidOldGuidToCompare = Session.Current.ID;
			bool canshow = false;

			isloggedSucc = false;
            CekaciOkno.ZobrazovatFrmWorking = true;
			guidProFrmWorkingPriPrihlaseni = CekaciOkno.NahodOkno("Probíhá přihlášení...");
			if (guidProFrmWorkingKonstruktor != null && guidProFrmWorkingKonstruktor != "")
				HideFrmWorkingForLogin(guidProFrmWorkingKonstruktor);

			try
			{
				// Login is offered interactively only when the sender is exactly this form's type,
				// or for the automatic account-import user with auto-login enabled.
				// cLoginTools.Login's result then drives the menus and the rest of the setup.
				canshow = (GetType() == sender.GetType());

				if (AvTrace.UserType == AvTrace.UserTypeEnum.AutomaticngImportUctu && AvTrace.Automat.AutomatickyZalogovat == true) canshow = true;
				canshow = cLoginTools.Login(canshow);

				// Login stays enabled only when login failed, while logout and the
				// session-dependent items are enabled only after success.
				nastavMenuItemEnabled(mnuLogin, !canshow);
				nastavMenuItemEnabled(mnuLogout, canshow);
				nastavMenuItemEnabled(mnuZmenaPrav, canshow);
                nastavMenuItemEnabled(mnuZmenaHesla, canshow);
				nastavMenuItemEnabled(mnuOProgramu, canshow);
                nastavMenuItemEnabled(mnuUserClipboard, canshow);

				nastavMenuItemEnabled(mnuOtevritAgendu, canshow);
				nastavMenuItemEnabled(mnuSestavy, canshow);
				
                Enviroment.MainMdiContainerSize = new Rectangle(this.Location, this.Size);
				if (canshow)
				{
                    PregenerujCacheAPrenactiPravaClientOnly PPP = new PregenerujCacheAPrenactiPravaClientOnly();

					try
					{
                        // The success flag is cleared before the rights task starts, so the check
                        // after Wait sees true only if PPP.Load set it.
                        PPP.pregenerujCacheAPrenactiPravaClientOnly_succ = false;
                        Task ProbihaPrenacitaniPrav = Task.Factory.StartNew(PPP.Load);

                        try
                        {
                            // Diagnostic append is best-effort: any I/O error is swallowed so
                            // logging cannot break the login.
                            if (Enviroment.LogujOdhlasovani)
                                System.IO.File.AppendAllText(Path.Combine(Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze), "odhlasovani_client.txt"), String.Format("MainMdiContainer_Load now: {0} | sessionid: {1} | old sessionid: {2} | MachineName: {3} | UserName: {4} | GetAppPath: {5} | CurrentDirectory: {6}\r\n", DateTime.Now, Session.Current.ID.IsNull ? "null" : Session.Current.ID.ToString(), guidOldGuidToCompare.IsNull ? "null" : guidOldGuidToCompare.ToString(), System.Environment.MachineName, System.Environment.UserName, Enviroment.GetAppPath(), System.Environment.CurrentDirectory));
                        }
                        catch { }


                        CekaciOkno.ZmenText("Probíhá inicializace uživatelského rozhraní...");
                        // startUpSeznam is reset before the notification task starts. It is read
                        // only after that task is awaited, as a '|'-separated list of agendas to
                        // open.
                        PPP.startUpSeznam = "";
                        Task VyhledavamNovaUpozorn = Task.Factory.StartNew(PPP.HledejVNovychUpozorneni);
						Task NactiOptions = Task.Factory.StartNew(() =>
						{
							try
							{
								ReadOptionFromXML();
							}
							catch (Exception ex)
							{
								CYVETOAplication.CYVETOErrors.UserErrors(ex);
							}
						});

						// The date and number format setup is never awaited here, so the load can
						// continue before the formats are set.
						Task NastavDatum = Task.Factory.StartNew(() =>
						{
							try
							{
								nastavDatum();
							}
							catch (Exception ex)
							{
								CYVETOAplication.CYVETOErrors.UserErrors(ex);
							}
						});
                        // Texts are loaded from XML only on the first load of this form instance.
                        // loadBeziPoprve is cleared further down.
                        if (loadBeziPoprve)
                        Task.Factory.StartNew(() =>
                            {
                            try
                            {
                                StartUpUtils.NactiTextyXML();
                            }
                            catch (Exception ex)
                            {
                                CYVETOAplication.CYVETOErrors.UserErrors(ex);
                            }
                        }
                        );
							
						// The post-start version and database check runs only for the ordinary
						// user type with a database.
						if (AvTrace.UserType  == AvTrace.UserTypeEnum.Uzivatel && !Enviroment.BezimBezDatabaze)
						{
							Task.Factory.StartNew(()=>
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
						// The status bar is filled after the rights task ends, whether it
						// completed, faulted or was cancelled, because ContinueWith is given no
						// condition.
						ProbihaPrenacitaniPrav.ContinueWith(t =>
						{
							try
							{
								nastavimeStatusBarVeVlakne();
							}
							catch (Exception ex)
							{
							    CYVETOAplication.CYVETOErrors.UserErrors(ex);
							}
						});
					
						Task.Factory.StartNew(()=>
						{
							try
							{
								zkontrolujExistenciFrameworku4();
							}
							catch (Exception ex)
							{
								CYVETOAplication.CYVETOErrors.UserErrors(ex);
							}
						});
					
						Task.Factory.StartNew(()=>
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
					
						// The non-threaded automatic actions run on the loading thread while the
						// tasks above are still running.
						spustAutomatickeAkce_nonThreading();

						if (SpusteneAgendy.JeSchovan)
							SpusteneAgendy.SkryjSe();

						nastavMenuItemChecked(mnuSchovavatSezSpustAgend, SpusteneAgendy.JeSchovan);
						NastavSiNadpisNadForm();
						
						// Only these three tasks are joined. The rights wait comes last so the
						// working-window text changes to the rights message first.
						VyhledavamNovaUpozorn.Wait();
                        NactiOptions.Wait();
                        CekaciOkno.ZmenText("Probíhá regenerace přístupových práv uživatele...");
                        ProbihaPrenacitaniPrav.Wait();
                        Utils.Utils.AvApplicationDoEvents();

                        // Any sign that rights are unusable logs the user out and throws
                        // InvisibleException. The inner catch rethrows it when its message is
                        // empty, so only the outer catch reports it and the startup agendas are
                        // skipped.
                        if (!PPP.pregenerujCacheAPrenactiPravaClientOnly_succ
                            || ProbihaPrenacitaniPrav.IsCanceled || ProbihaPrenacitaniPrav.IsFaulted
                            || Session.Current.Rights == null || !Session.Current.Rights.Loaded)
                        {
                            CYVETOAplication.MessageBox.Show("Načtení uživatelských práv se nezdařilo, pokuste se přihlásit znovu.");
                            udelejLogOut();
                            throw new Exceptions.InvisibleException();
                        }
                        // UserLogin handlers run on a separate task, so a slow or failing
                        // subscriber cannot block the rest of the load. Their exceptions are
                        // reported there.
                        this.isloggedSucc = true;
						if (iy != null) 
                            Task.Factory.StartNew( ()=> 
                            {
                                try
                                {
                                    iy(this, new EventArgs());  
                                }
                                catch (Exception ex)
                                {
                                    CYVETOErrors.UserErrors(ex);
                                }
                            }
                            );
                        
                        CekaciOkno.ZmenText("Probíhá načítání seznamu agend...");

                        loadZobrazovatCasSpusteniAgendy();

                        // agPz counts agendas whose opening was attempted, including failed ones.
                        // It is incremented before the call, so a failure still suppresses the
                        // picker below.
                        int agPz = 0;
                        if (CYVETOFramework.MemoryTestLauncher.IsMemoryTestDefined)
                            testMemory();
                        else
                            if (PPP.startUpSeznam.Length > 0)
                            {
                                string[] startUpSezList = PPP.startUpSeznam.Split('|');
						
                                foreach (string Agenda in startUpSezList)
                                {
                                    // Agendas the user has no access to are skipped silently and
                                    // do not count toward agPz.
                                    if (Session.Current.Rights.IsAccessDeny(Agenda))
                                    {
                                    }
                                    else
                                    {
                                        try
                                        {
                                            agPz++;
                                            spustNeboPrepniNaAgendu(Agenda, AvSeznamDefinovanychAgend.VratDefiniciAgendy(Agenda));
                                            Utils.Utils.AvApplicationDoEvents();
                                        }
                                        catch (Exception ex)
                                        {
                                            AvMessageBox.Show("Při pokusu o otevření agendy ze záložky po spuštění došlo k chybě.\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
						loadBeziPoprve = false;
						UpdateStatusBar();

                        if (AvTrace.UserType == AvTrace.UserTypeEnum.AutomaticngImportUctu )
                        {
                            nastartujAutomatickeSpousteniAgend();
                        }
                        else
                        {
                            // Other users get the agenda picker only when no startup agenda was
                            // attempted. The automatic import user starts automatic agenda
                            // launching instead.
                            if (agPz == 0)
                                mnuOtevritAgendu_Click(null, null);
                        }
                    }
                    catch (Exception ex)
					{
                        if (ex is Exceptions.InvisibleException && ex.Message == "")
                            throw ex;
                        
                        CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
					}
				}
			}
			catch (Exception ex)
			{
                CYVETOErrors.UserErrors(ex);
			}
			finally
			{
				// The login working window is always hidden. The returned null clears the field,
				// but if hiding throws, the field keeps its value.
				guidProFrmWorkingPriPrihlaseni = MainMdiContainer.HideFrmWorkingForLogin(guidProFrmWorkingPriPrihlaseni);
			}
		}

		void zkontrolujExistenciFrameworku4()
		{
			// The system folder path is lowercased with "\system32" removed before the framework
			// subfolder is appended. For example, "C:\Windows\System32" becomes "c:\windows" plus
			// the framework subfolder.
			string pathCestyfw4 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System).ToLower().Replace(@"\system32","") + @"\Microsoft.NET\Framework\v4.0.30319";
			bool jeFW4Nahran = false;
			try
			{
				// The framework counts as installed only when that folder exists and holds more
				// than 100 files. Otherwise an OnlyErrorLogException is passed to UserErrors, and
				// every exception from the check is swallowed.
				if (Directory.Exists(pathCestyfw4))
					if (Directory.GetFiles(pathCestyfw4).Length > 100)
						jeFW4Nahran = true;
				
				if (!jeFW4Nahran)
				{
                    CYVETO.CYVETOFramework.Exceptions.OnlyErrorLogException ex = new CYVETO.CYVETOFramework.Exceptions.OnlyErrorLogException(String.Format("PC {0} - .Net Framework 4.0 absence. Os: {1}",
                        System.Environment.MachineName, System.Environment.OSVersion));
					CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
				}
			}
			catch{}
		}
		
		private static void loadZobrazovatCasSpusteniAgendy()
		{
			// Both conditions must hold: the user is the local-debug type or has the execute
			// right, and the config property reads "true" case-insensitively. "false" is passed to
			// GetProperty as the second argument.
			if ((AvTrace.UserType == AvTrace.UserTypeEnum.LocalDebug || Session.Current.Rights.IsAccessExecute("cParametrLanbeVan_ZobrazCasSpusteniAgendy_change")) &&
				CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(@"ApplicationSettings\ZobrazovatCasSpusteniAgendy", "false").ToString().ToLower() == "true")
				Agendy.ZobrazovatCasSpusteniAgendy = true;
			else
				Agendy.ZobrazovatCasSpusteniAgendy = false;
		}

		/// <summary>
		/// Temporarily forces ZobrazovatFrmWorking on so ShodOkno acts, then restores the previous
		/// value. It returns null on success so callers can clear their stored ID. If hiding
		/// throws, the ID is returned unchanged.
		/// </summary>
		public static string HideFrmWorkingForLogin(string guidProFrmWorkingPriPrihlaseni)
		{
			try
			{
				if (guidProFrmWorkingPriPrihlaseni != null)
				{
					bool zobrazovatFrmWorking = CekaciOkno.ZobrazovatFrmWorking;
					CekaciOkno.ZobrazovatFrmWorking = true;
					CekaciOkno.ShodOkno(guidProFrmWorkingPriPrihlaseni);
					CekaciOkno.ZobrazovatFrmWorking = zobrazovatFrmWorking;
				}

				guidProFrmWorkingPriPrihlaseni = null;

				return guidProFrmWorkingPriPrihlaseni;
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors(ex);
				return guidProFrmWorkingPriPrihlaseni;
			}
		}


		/// <summary>
		/// EventHandler-shaped overload so the check can be attached to an event.
		/// </summary>
		private void zkontrolujNoveInformacniZpravy(object o, EventArgs e)
		{
			zkontrolujNoveInformacniZpravy();
		}

		private void zkontrolujNoveInformacniZpravy()
		{
            if (!Enviroment.BezimBezDatabaze && !nekontrolovatZprtavy)
			{
				try
				{
                    ZpravaInfoCall.NoveZpravy();
				}
                catch (Exception ex)
                {
                    // The first failure disables all later checks for this form instance.
                    // EndpointNotFoundException is the only failure that is not reported.
                    nekontrolovatZprtavy = true;
                    if (!(ex is System.ServiceModel.EndpointNotFoundException))
                        CYVETOAplication.CYVETOErrors.UserErrors(ex);
                }
			}
		}

		private void MainMdiContainer_Closed(object sender, EventArgs e)
		{
			
		}

		protected virtual void OdhlasSeOdkudMuzes()
		{
			// Raises UserLogout synchronously on the calling thread, unlike UserLogin, which Load
			// raises on a task.
			if (iz != null) iz(this, new EventArgs());
		}

        

		private void mnuZmenaPrav_Click(object sender, EventArgs e)
		{
			try
			{
				// The session is renewed from its own current ID with onZastupInfoNeed as the
				// callback for the substitution choice. afterLogin then repeats the status bar,
				// agenda list and automatic actions for the new rights.
				Session.Current.NastavSiNoveSessionID(Session.Current.ID, "CYVETO.Client.MainMdiContainer.mnuZmenaPrav_Click", onZastupInfoNeed, true, true);
				afterLogin();
			}
			catch(Exception ex)
			{
				CYVETOAplication.CYVETOErrors.UserErrors(ex);
			}
		}

		void afterLogin()
		{
			try
			{
				
				// The status bar goes to a background task, but here the agenda list and both
				// automatic-action calls run on the caller's thread, unlike in the load handler.
				Task.Factory.StartNew(()=>
					{
						try
                        {
                            nastavimeStatusBarVeVlakne();
                        }
                        catch (Exception ex)
                        {
                            CYVETOAplication.CYVETOErrors.UserErrors(ex);
                        }
                });

                Agendy.NactiSeznamAgend(Session.Current.ID);

				spustAutomatickeAkce();

				spustAutomatickeAkce_nonThreading();

                mnuOtevritAgendu_Click(null, null);
			}
            catch (ThreadAbortException)
            {
                SharedFramework.ResetAbort();
            }
			catch (Exception ex)
			{
                if (!Enviroment.ZaviraniAplikaceZahajenoB) 
                    CYVETOAplication.CYVETOErrors.UserErrors(ex);
			}
		}

		private CYVETOFramework.InnerSession.ZastupInfo onZastupInfoNeed(CYVETOFramework.InnerSession sender, bool jeKohoZastupovat)
		{

			// Passes the current session's LDAP roles and Trusted flag to frmLogin's handler so
			// the substitution prompt uses the existing login context.
			return frmLogin.OnZastupInfoNeed(sender, jeKohoZastupovat, Session.Current.LdapRoles, Session.Current.Trusted);
		}

		private void MainMdiContainer_Logout(object sender, EventArgs e)
		{
			udelejLogOut();
		}
	}
}
