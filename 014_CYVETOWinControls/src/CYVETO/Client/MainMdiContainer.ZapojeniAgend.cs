/*
 * Mounts agendas into the main MDI form's shared panel and switches which of them are shown. It
 * also keeps the window title current and runs the throttled periodic jobs that the form's timers
 * call. ZapojAgenduDoObehu registers an agenda in SpusteneAgendy. When the agenda has a list,
 * addToSeznam builds an AvFramesSeznamDetail frame and stores it in tabulkaObjektu under the key
 * uid + "SD", which is the form SwitchTo compares against. addToDetail and
 * addToGridMenuAUkonceniOteviraniAg then fetch that frame again by agenda ID. SwitchTo walks
 * tabulkaObjektu to show, hide and dock frames, and it ends by rebuilding the title with
 * NastavSiNadpisNadForm. Menus of agendas without their own frame are cached in menuAgendBezRamce.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using XtraTabControl = DevExpress.XtraTab.XtraTabControl;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Custom;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.Framework;
using SharedFramework = CYVETO.Sys.SharedFramework;
using AvTrace = CYVETO.Sys.AvTrace;
using CYVETO.CYVETOFramework.TransparentProxy;						  
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;
using System.Windows.Forms.Integration;
using CYVETO.LanbeVan.PodvojneUcetnictvi;
using System.Threading.Tasks;
using Utils = CYVETO.WinControls.Utils;

namespace CYVETO.Client
{
	public partial class MainMdiContainer : AvForm, IMainMdiContainer, IMainAppForm, IMemoryTestFormProAgendu, IFormProAgendu
	{
		/// <summary>
		/// Makes the clock a square whose side is two thirds of the background picture's shorter
		/// side, then centres it. Example: a 450x300 picture gives a side of 300*2/3 = 200, Top =
		/// 150-100 = 50 and Left = 225-100 = 125.
		/// </summary>
		private void nastavVelikostAPoziciHodin()
		{
			try
			{
				if (aClock != null && pictureDoPozadi != null)
				{
					// Math.Max keeps the side at least 1 pixel, because a collapsed picture would
					// otherwise give 0.
					aClock.Height = (Math.Max(1, Math.Min(pictureDoPozadi.Height, pictureDoPozadi.Width) * 2 / 3));
					aClock.Width = aClock.Height;

					aClock.Top = (pictureDoPozadi.Height / 2) - (aClock.Height / 2);
					aClock.Left = (pictureDoPozadi.Width / 2) - (aClock.Width / 2);

					pictureDoPozadi.Refresh();
				}
			}
			catch (Exception ex)
			{
				// The error is reported and not rethrown, so a layout failure does not break the
				// resize that triggered this.
				CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
			}
		}

		public virtual string JmenoAplikace
		{
			get { return "LanbeVan"; }
		}

		/// <summary>
		/// Runs at most once per 30 minutes. The timestamp is set before the database call, so a
		/// call that throws is not retried until the next 30-minute window.
		/// </summary>
		private void zalogujPerformanceTips(object o, EventArgs e)
		{
			if ((DateTime.Now - posledniZalogujPerformanceTips).TotalMinutes > 30)
			{
				posledniZalogujPerformanceTips = DateTime.Now;
				var perfTipy = cPerformanceTip.GetSeznamTipuKUlozeni();

				cPerformanceTipSingle_Proxy.ZalogujPerformanceTipsDoDatabaze(Session.Current.ID, perfTipy);
			}
		}

		/// <summary>
		/// Heartbeat: sends the session to the server and syncs the local clock with the database
		/// time that UpdateUser returns. Runs at most once per
		/// UserFunction.IntervalProClientActiveUserRevivalSeconds. It is skipped when running
		/// without a database, when there is no session, or while a previous run is still in
		/// progress.
		/// </summary>
		public virtual void ActiveUserRevival(object o, EventArgs e)
		{
			DateTime dbDatum;
			if ((DateTime.Now - lastActiveUserRevival).TotalSeconds > UserFunction.IntervalProClientActiveUserRevivalSeconds)
			{
				// The stamp is set before the other checks, so a skipped or failing run also waits
				// a full interval.
				lastActiveUserRevival = DateTime.Now;

				if (!Enviroment.BezimBezDatabaze && !Session.Current.ID.IsNull && !activeUserRevival_isRunning)
				{
					try
					{
						// Guards against re-entry if the handler fires again before the server
						// call returns; the finally block always clears it.
						activeUserRevival_isRunning = true;

						try
						{
							// Optional trace in a file under Enviroment.AdresarKterySeNemaze. Each
							// write has its own empty catch, so a file problem never interrupts
							// the heartbeat.
							if (Enviroment.LogujOdhlasovani)
							{
								var soubor = System.IO.Path.Combine(System.IO.Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze), "odhlasovani_client.txt");
								System.IO.File.AppendAllText(soubor, string.Format("Begin ActiveUserRevival now: {0} | sessionid: {1} | MachineName: {2} | UserName: {3} | GetAppPath: {4} | CurrentDirectory: {5}\r\n", DateTime.Now, Session.Current.ID.ToString(), Environment.MachineName, Environment.UserName, Enviroment.GetAppPath(), Environment.CurrentDirectory));
							}
						}
						catch { }

						try
						{
							dbDatum = cActiveUsersSingl_Proxy.UpdateUser(Session.Current.ID.ToGuid(), Session.Current.CUzivatel_id, Session.Current.CZamestnanec_id, Session.Current.LoginName);
							// The clock is synced only when UpdateUser succeeds; on failure the
							// local time is left as is.
							Enviroment.ServerInfo.SesynchronizujCasSeServerem(dbDatum);

							try
							{
								if (Enviroment.LogujOdhlasovani)
								{
									var soubor = System.IO.Path.Combine(System.IO.Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze), "odhlasovani_client.txt");
									System.IO.File.AppendAllText(soubor, string.Format("End ActiveUserRevival now: {0} | sessionid: {1} | MachineName: {2} | UserName: {3} | GetAppPath: {4} | CurrentDirectory: {5}\r\n", DateTime.Now, Session.Current.ID.ToString(), Environment.MachineName, Environment.UserName, Enviroment.GetAppPath(), Environment.CurrentDirectory));
								}
							}
							catch { }
						}
						catch (Exception ex)
						{					
							// The server error is neither rethrown nor reported. Only when
							// LogujOdhlasovani is on does its message, plus any inner message,
							// reach the trace file; otherwise it is dropped.
							try
							{
								if (Enviroment.LogujOdhlasovani)
								{
									var soubor = System.IO.Path.Combine(System.IO.Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze), "odhlasovani_client.txt");
									System.IO.File.AppendAllText(soubor, string.Format("ERROR ActiveUserRevival now: {0} | sessionid: {1} | ex.Message: {2} | MachineName: {3} | UserName: {4} | GetAppPath: {5} | CurrentDirectory: {6}\r\n", DateTime.Now, Session.Current.ID.ToString(), ex.Message + (ex.InnerException == null ? "" : "; " + ex.InnerException.Message), Environment.MachineName, Environment.UserName, Enviroment.GetAppPath(), Environment.CurrentDirectory));
								}
							}
							catch { }
						}
					}
					finally
					{
						activeUserRevival_isRunning = false;
					}
				}
			}
		}

		/// <summary>
		/// Saves client settings periodically, reusing the heartbeat interval, with its own stamp.
		/// Without a session only the stamp moves.
		/// </summary>
		public virtual void UlozNastaveniPrubezne(object o, EventArgs e)
		{
			if ((DateTime.Now - lastUlozNastaveniPrubezne).TotalSeconds > UserFunction.IntervalProClientActiveUserRevivalSeconds)
			{
				lastUlozNastaveniPrubezne = DateTime.Now;

				if (!Session.Current.ID.IsNull)
					cXmlConfigClientCache.UlozNastaveni();
			}
		}

		/// <summary>
		/// Puts the session's accounting period on the status bar at once and also starts a
		/// background task that asks the server with a forced refresh. Both paths write the label
		/// through AvInvoke, so the text finally shown is whichever write runs last.
		/// </summary>
		public virtual void RefreshUcetniObdobiStatusBar()
		{
			try
			{						
				Task.Factory.StartNew(() => { try { refreshUcetniObdobiStatusBar(true); } 
					catch (Exception ex) { if (!Enviroment.ZaviraniAplikaceZahajenoB) CYVETOAplication.CYVETOErrors.UserErrors(ex); } });

				// Starts as "-". With only UcetniRok_platiDo set, the result is "- - " followed by
				// that date; with both dates set it is "from - to".
				string text = "-";

				if (!Session.Current.ID.IsNull)
				{
					if (!Session.Current.UcetniRok_platiOd.IsNull)
						text = Session.Current.UcetniRok_platiOd.ToDateTime().CYVETOToShortDateString(true);

					if (!Session.Current.UcetniRok_platiDo.IsNull)
						text += " - " + Session.Current.UcetniRok_platiDo.ToDateTime().CYVETOToShortDateString(true);
				}

				// The label is written through AvInvoke, the same route the background refresh
				// uses.
				Action act = () => pnlUcetniObdobi.Text = text;
				AvInvoke(act);
			}
			catch (System.Threading.ThreadAbortException) { SharedFramework.ResetAbort(); }
			catch (Exception ex) { if (!Enviroment.ZaviraniAplikaceZahajenoB) CYVETOAplication.CYVETOErrors.UserErrors(ex); }
		}

		public virtual void RefreshUcetniObdobiStatusBar(object o, EventArgs e)
		{
			refreshUcetniObdobiStatusBar();
		}

		/// <summary>
		/// Refreshes at most once per 240 seconds (3600/15) unless refreshVzdy is set, as it is
		/// from the background task. The server's GetObdobi returns both the display text and a
		/// server time used to sync the clock.
		/// </summary>
		public virtual void refreshUcetniObdobiStatusBar(bool refreshVzdy = false)
		{
			try
			{
				if (refreshVzdy || (DateTime.Now - lastRefreshUcetniObdobiStatusBar).TotalSeconds > (3600/15))
				{
					// Stamped before the server call, so a failing call is not repeated within the
					// window.
					lastRefreshUcetniObdobiStatusBar = DateTime.Now;

					// Without a database the label is not touched at all.
					if (!Enviroment.BezimBezDatabaze)
					{
						string text = "-";

						if (!Session.Current.ID.IsNull)
						{
							// DateTime.MaxValue is passed as the date argument; the server's own
							// time comes back in dat.DataDateTime.
							DateTime dbDatum = DateTime.MaxValue;
							var dat = cUcObdobiSingletOnSingl_Proxy.GetObdobi(Session.Current.CUcetniRok_id, Session.Current.ID, dbDatum);
							text = dat.DataString;
							Enviroment.ServerInfo.SesynchronizujCasSeServerem(dat.DataDateTime);
						}

						Action act1 = () => pnlUcetniObdobi.Text = text;
						AvInvoke(act1);
					}
				}
			}
			catch (System.Threading.ThreadAbortException) { SharedFramework.ResetAbort(); }
			catch (Exception ex) { if (!Enviroment.ZaviraniAplikaceZahajenoB) CYVETOAplication.CYVETOErrors.UserErrors(ex); }
		}

		/// <summary>
		/// Forwards a list's loading flag to the marker in the running-agenda list; the text
		/// argument is ignored.
		/// </summary>
		private void MainMdiContainer_ProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
		{
			SpusteneAgendy.NastavNacitaniProAgendu(uid, probihaNacitaniDat);
		}

		/// <summary>
		/// Ignores events for agendas with no frame or whose frame is already torn down. The
		/// loading marker in SpusteneAgendy changes only when highlighting is requested, while the
		/// frame always receives the new state.
		/// </summary>
		private void agenda_ZmenaProbihaZpracovaniDatEvent(string agenda_id, bool probiha, string text, bool lzeUkoncitAgendu, bool zvyraznitTextAOstatni)
		{
			try
			{
				AvFramesSeznamDetail agImpl = VratFramesSeznamDetailAgendy(agenda_id);

				if ((agImpl != null) && !agImpl.OdstranSiObjektyVolano)
				{
					if (zvyraznitTextAOstatni)
					{
						SpusteneAgendy.NastavNacitaniProAgendu(agenda_id, probiha);
					}

					agImpl.NastavProbihaZpracovaniDat(probiha, text, zvyraznitTextAOstatni);
				}
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors(ex);
			}
		}

		/// <summary>
		/// The order matters: register in SpusteneAgendy, build the frame if there is a list, add
		/// the detail, then the menu and the finishing step. OdstranSiObjektyVolano is rechecked
		/// before each step because the agenda can be torn down while the calls in between run, for
		/// example during AvApplicationDoEvents.
		/// </summary>
		public void ZapojAgenduDoObehu(PraAgenda agenda)
		{
			if (!agenda.OdstranSiObjektyVolano)
			{
				try
				{
					SpusteneAgendy.AddItem(agenda);
					if (!agenda.OdstranSiObjektyVolano)
						if (agenda.Seznam != null)
							addToSeznam(agenda);

					Utils.Utils.AvApplicationDoEvents();

					if(!agenda.OdstranSiObjektyVolano)
						addToDetail(agenda);

					if (!agenda.OdstranSiObjektyVolano)
						addToGridMenuAUkonceniOteviraniAg(agenda, false);

					if(!agenda.OdstranSiObjektyVolano)
						nastavMenuItemEnabled(mnuZavritAgendu, (Agendy.SpusteneAgendy.Count != 0));

				}
				catch (Exception ex)
				{
					// On failure the finishing step still runs, with volanoZCatche = true, so
					// loading and unfinished markers are cleared before rethrowing. If the agenda
					// has already been torn down, the exception is swallowed.
					if (!agenda.OdstranSiObjektyVolano)
					{
						addToGridMenuAUkonceniOteviraniAg(agenda, true);

						throw;
					}
				}
			}
		}

		// A WPF list is wrapped in an ElementHost inside a WinForms UserControl, because the frame
		// accepts only WinForms controls. WPF types stay in this method: under Mono WPF is missing
		// and a method that names them does not compile.
		private static UserControl hostujWpfSeznam(object seznam)
		{
				var elementHost = new CYVETOElementHost();
				var userControlWinForms = new UserControl();

				elementHost.Dock = DockStyle.Fill;
				// The cast throws unless seznam is a UIElement; the only caller passes a list that
				// has already been checked by name as a System.Windows.Controls.Control.
				elementHost.Child = (System.Windows.UIElement)seznam;

				userControlWinForms.Controls.Add(elementHost);
				return userControlWinForms;
		}

		/// <summary>
		/// Builds the agenda's frame, adds it to panelProAgendy filling the panel, and makes it the
		/// active control. It registers the frame under uid + "SD", hooks the agenda's events and
		/// mounts the list control.
		/// </summary>
		private void addToSeznam(PraAgenda agenda)
		{
			string uid = agenda.ID;

			AvFramesSeznamDetail agImpl = new AvFramesSeznamDetail(agenda);
			// The frame stays marked unfinished until addToGridMenuAUkonceniOteviraniAg calls
			// AgendaJeHotova(true).
			agImpl.AgendaJeHotova(false);

			if (agenda.NadpisNadAgendou != null)
				agImpl.NadpisNadAgendou = agenda.NadpisNadAgendou;

			panelProAgendy.Controls.Add(agImpl);

			agImpl.Dock = DockStyle.Fill;
			agImpl.Visible = true;

			agImpl.BringToFront();
			agImpl.Focus();
			this.ActiveControl = agImpl;

			tabulkaObjektu.Add(uid + "SD", agImpl);

			//prenastavim jeste zde ,diky ProxyAdapteru muzou ruzne agendy pouzit stejne
			// seznamy, ovsem uz globalne najednou, krome toho mi to jeste poslouzi pro
			// zchybovani zavirrani aplikace pokud by se 2x nahodila stejna sada co prohlizi
			// interface i webove sluzby
			agenda.ZmenaProbihaZpracovaniDatEvent += new PraAgenda.ZmenaProbihaZpracovaniDatDelegate(agenda_ZmenaProbihaZpracovaniDatEvent);
			// Processing that began before the handler was attached is raised again, so the new
			// frame picks up the current state and text.
			if (agenda.ProbihaZpracovaniDat)
				agenda.NahodProbihaZpracovaniDat(agenda.TextProbihaZpracovaniDat, agenda.LzePriZpracDatUkoncitAgendu, true);

			// Lists that report loading get their event hooked, and then their current loading
			// flag is copied at once, because the event only reports later changes.
			if (agenda.Seznam != null && agenda.Seznam is ISeznamSCudlySeVsemaVlastnostma)
			{
				((ISeznamSCudly)(ISeznamSCudlySeVsemaVlastnostma)agenda.Seznam).ProbihaNacitaniDatEvent += new ProbihaNacitaniDatDelegate(MainMdiContainer_ProbihaNacitaniDatEvent);

				try
				{
					Utils.Utils.AvApplicationDoEvents();
				}
				catch { }

				SpusteneAgendy.NastavNacitaniProAgendu(uid, ((ISeznamSCudlySeVsemaVlastnostma)agenda.Seznam).ProbihaNacitaniDat);
			}

			agImpl.UIDXML = agenda.IDForUserSettings;
			agImpl.UID = uid;
			agImpl.thisform = this;
			agImpl.ControlProAddToToolbar = panelProAgendy;

			// Three kinds of list are mounted: a WinForms control as is, a WPF control wrapped by
			// hostujWpfSeznam, and an IUlozAPridejKompatibility through its GetOldControl. The WPF
			// check goes by type name, so this method itself names no WPF type. Any other list
			// object is not added to the frame.
			if (agenda.Seznam is Control)
			{
				agImpl.AddToSeznam((Control) agenda.Seznam, uid);
			}
			else if (WinControls.Utils.Utils.JeTypu(agenda.Seznam, "System.Windows.Controls.Control"))
			{
				agImpl.AddToSeznam(hostujWpfSeznam(agenda.Seznam), uid);
			}
			else if (agenda.Seznam is IUlozAPridejKompatibility)
            {
				agImpl.AddToSeznam(((IUlozAPridejKompatibility)(agenda.Seznam)).GetOldControl(), uid);
			}

			// The frame's end button closes the agenda through ZavriAgenduSeVsimVsudy, and the
			// agenda writes to the frame's status bar.
			agImpl.EndButtonClick += new AvSeznamMenu.ClickDelegate(ZavriAgenduSeVsimVsudy);
			agenda.ConnectionForStatusBar = agImpl.StatusBar;
		}

		/// <summary>
		/// Uses the agenda's ready-made detail if it has one; otherwise the frame builds it. Errors
		/// are reported and not rethrown, so mounting goes on to the menu step.
		/// </summary>
		private void addToDetail(PraAgenda agenda)
		{
			try
			{
				//detail
				AvFramesSeznamDetail agImpl = VratFramesSeznamDetailAgendy(agenda.ID);

				if (agenda.Detail != null)
				{
					agImpl.AddToDetail(agenda.Detail, agenda.ID);
				}
				else
				{
					agImpl.SestavDetail(agenda, false);
				}
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors(ex);
			}
		}

		/// <summary>
		/// Adds the agenda's menu to the frame only on the normal path. The finally block then runs
		/// three steps, each in its own try, so one failure does not skip the others: refresh the
		/// loading flag, mark the agenda done in SpusteneAgendy, and mark the frame done.
		/// </summary>
		private void addToGridMenuAUkonceniOteviraniAg(PraAgenda agenda, bool volanoZCatche)
		{
			if (!agenda.OdstranSiObjektyVolano)
			{
				string uid = agenda.ID;
				AvFramesSeznamDetail agImpl = null;

				try
				{
					agImpl = VratFramesSeznamDetailAgendy(uid);

					if (!volanoZCatche && agenda.AvMenu != null)
						agImpl.AddToGridMenu(agenda.AvMenu, uid);

					Utils.Utils.AvApplicationDoEvents();
				}
				catch (Exception ex)
				{
					CYVETOErrors.UserErrors(ex);
				}
				finally
				{
					try
					{
						if (agenda.Seznam != null && agenda.Seznam is ISeznamSCudlySeVsemaVlastnostma)
							SpusteneAgendy.NastavNacitaniProAgendu(uid, ((ISeznamSCudlySeVsemaVlastnostma)agenda.Seznam).ProbihaNacitaniDat);
					}
					catch (Exception ex)
					{
						CYVETOErrors.UserErrors(ex);
					}

					try
					{
						SpusteneAgendy.AgendaJeHotova(uid);
					}
					catch (Exception ex)
					{
						CYVETOErrors.UserErrors(ex);
					}

					try
					{
						// On the normal path the frame call is made unconditionally; from the
						// catch path it is made only when the frame was found.
						if (!volanoZCatche || agImpl != null)
							agImpl.AgendaJeHotova(true);
					}
					catch (Exception ex)
					{
						CYVETOErrors.UserErrors(ex);
					}
				}
			}
		}

		/// <summary>
		/// Shows a waiting window during the switch, and the finally block closes it and rebuilds
		/// the title. A plain click shows only the chosen frame filling the panel. A Ctrl click
		/// toggles the chosen agenda within the multi-selection and lays the visible frames out
		/// side by side with stylDockovaniPodagend.
		/// </summary>
		public void SwitchTo(string uid)
		{
			string textOknaCekaciho = CekaciOkno.NahodOkno("Probíhá přepnutí agendy.");

			try
			{
				// The test is for Ctrl alone; a Ctrl+Shift click fails this equality and behaves
				// as a plain click that shows only the chosen module.
				bool ctrlStisknut = (ModifierKeys == Keys.Control);
				bool nazevAgendyJeVSeznamu = false;
				// Counts the chosen agenda as added. When a Ctrl click hits an already selected
				// one, it is being removed instead, so 2 are subtracted. Example: with 3 selected,
				// a Ctrl click on one of them gives 3+1-2 = 2; with 2 selected, a Ctrl click on a
				// new one gives 3.
				int pocetSpusteAg = (SpusteneAgendy.SelectedItems.Length + 1);

				if (ctrlStisknut)
				{
					for (int i = 0; i < SpusteneAgendy.SelectedItems.Length; i++)
						if (SpusteneAgendy.SelectedItems[i].ID == uid)
						{
							nazevAgendyJeVSeznamu = true;
							pocetSpusteAg -= 2; //--> v podstatě zvětším počet agend o 1 (2-1=1) a uživ. pořeší výběr z agend při shift+klik
						}
				}

				System.Collections.IDictionaryEnumerator en = tabulkaObjektu.GetEnumerator();
				while (en.MoveNext())
				{
					// Only frame entries take part; other values in tabulkaObjektu are skipped.
					if (en.Value is AvFramesSeznamDetail)
					{
						AvFramesSeznamDetail ag = (AvFramesSeznamDetail) en.Value;

						if (uid + "SD" == en.Key.ToString())
						{
							if (nazevAgendyJeVSeznamu)
							{
								//--> nebudu ji prepinat, zrusim jeji vyber a schovam...
								ag.SwitchTo("NONSENSE"); //a tak ji schovej
								ag.Hide();
								SpusteneAgendy.UnSelectItem(uid);
							}
							else
							{
								ag.SwitchTo(uid);
								ag.Dock = DockStyle.Fill; ;
								ag.Visible = true;
								ag.Focus();
								this.ActiveControl = ag;

								SpusteneAgendy.SelectItem(uid, !ctrlStisknut);

								//nastavi se pri kazdem prepnuti (tedy postupne by
								//to melo zasahnout i rozhrani-webove sluzby/cleintserver ...
								Agendy.SpusteneAgendy[uid].PrepnutiDoAgendyProbehlo_internal();
							}
						}
						else
						{
							// With Ctrl the other frames keep their current visibility, so agendas
							// already shown stay on screen next to the chosen one.
							if (!ctrlStisknut)
							{
								ag.SwitchTo("NONSENSE"); //a tak ji schovej
								ag.Hide();
							}
						}

						if (ctrlStisknut && ag.Visible)
						{
							ag.Dock = stylDockovaniPodagend;
							int odecteniKonstanta = 0;

							// Trims a few pixels per frame: 4 when two are selected, 2 when three
							// are, and none otherwise. SelectedItems is read here after this call
							// may already have changed the selection.
							switch (SpusteneAgendy.SelectedItems.Length)
							{
								case 2:
									odecteniKonstanta = 4;
									break;

								case 3:
									odecteniKonstanta = 2;
									break;
							}

							// In stretch mode each frame takes nearly the whole panel, 100 pixels
							// less but at least 200, and the panel scrolls. Example: a 900-wide
							// panel gives a width of 800, and a 250-wide panel gives 200.
							if (roztahnoutPresCele == true)
							{
								panelProAgendy.AutoScroll = true;

								if (ag.Dock == System.Windows.Forms.DockStyle.Left)
								{
									ag.Width = Math.Max(this.panelProAgendy.Width - 100, 200);
									ag.Height = this.panelProAgendy.Height;
								}

								if (ag.Dock == System.Windows.Forms.DockStyle.Top)
								{
									ag.Width = this.panelProAgendy.Width;
									ag.Height = Math.Max(this.panelProAgendy.Height - 100, 200);
								}
							}
							else
							{
								panelProAgendy.AutoScroll = false;

								// Otherwise the form width is shared among pocetSpusteAg frames.
								// The width of SpusteneAgendy is deducted first when it sits
								// inside the MDI form and is docked to a side. Example: form 1200,
								// list 200, pocetSpusteAg 2 with two selected gives 1000/2 - 4 =
								// 496.
								if (ag.Dock == System.Windows.Forms.DockStyle.Left)
								{
									if (SpusteneAgendy.JsemCtrlUmistVMDICtrl && SpusteneAgendy.Dock != DockStyle.Top && SpusteneAgendy.Dock != DockStyle.Bottom)
                                    {
										ag.Width = ((this.Width - SpusteneAgendy.Width) / pocetSpusteAg - odecteniKonstanta);
									}
									else
                                    {
										ag.Width = (this.Width / pocetSpusteAg - odecteniKonstanta);
									}
								}

								// Same sharing for heights when frames stack top-down; here the
								// list's height is deducted only when it is docked top or bottom.
								if (ag.Dock == System.Windows.Forms.DockStyle.Top)
								{
									if (SpusteneAgendy.JsemCtrlUmistVMDICtrl && (SpusteneAgendy.Dock == DockStyle.Top || SpusteneAgendy.Dock == DockStyle.Bottom))
									{
										ag.Height = ((this.Height - SpusteneAgendy.Height) / pocetSpusteAg - odecteniKonstanta);
									}
									else
									{
										ag.Height = (this.Height / pocetSpusteAg - odecteniKonstanta);
									}
								}
							}
						}
						else
						{
							// Without Ctrl, and for hidden frames, the frame goes back to filling
							// the panel.
							ag.Dock = DockStyle.Fill;
						}

						// Every processed frame is brought to front and focused in turn, so the
						// last one enumerated ends up holding the focus.
						ag.BringToFront();
						ag.Focus();
						this.ActiveControl = ag;
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				CekaciOkno.ShodOkno(textOknaCekaciho);

				//---> Posledni Switch, prenastavi MDI FORMULAR a napise do titulku vsechny otevrene agendy
				NastavSiNadpisNadForm();
			}
		}

		// Menu agend, ktere nemaji vlastni ramec (podagendy otevrene v panelu stromove agendy),
		// podle ID agendy; v hlavnim menu se zobrazuji vedle menu ramce vybrane agendy.
		private readonly System.Collections.Generic.Dictionary<string, AvMenuItem> menuAgendBezRamce = new System.Collections.Generic.Dictionary<string, AvMenuItem>();

		/// <summary>
		/// Zapoji menu agendy do hlavniho menu a zobrazi ho; menu agendy s vlastnim ramcem uz je
		/// zapojene ramcem.
		/// </summary>
		public void ZapojAgendaMenu(IAvSeznamMenu menu, bool ctrlKeyPressed)
		{
			// Handles only an AvSeznamMenu that has an ID and no frame of its own, because a frame
			// mounts its own menu. The menu item is built once per ID and cached; later calls only
			// put it back into the main menu if it is missing.
			AvSeznamMenu avMenu = menu as AvSeznamMenu;
			if (avMenu == null || avMenu.ID == null || VratFramesSeznamDetailAgendy(avMenu.ID) != null)
				return;
			AvMenuItem polozkaMenu;
			if (!menuAgendBezRamce.TryGetValue(avMenu.ID, out polozkaMenu))
			{
				polozkaMenu = new AvMenuItem(avMenu.Caption);
				polozkaMenu.UID = avMenu.ID;
				foreach (AvSeznamMenu.Item item in avMenu.Items)
				{
					// A "-" label becomes a separator and gets no click handler.
					if (item.Label == "-")
					{
						polozkaMenu.MenuItems.Add(new AvToolStripSeparator());
						continue;
					}
					// The ID is copied when the menu is built, so each delegate keeps its own
					// item's ID.
					string idPolozky = item.ID;
					polozkaMenu.MenuItems.Add(new AvMenuItem(item, delegate(object sender, EventArgs e)
					{
						try
						{
							// The click goes to the menu first and then to the item's own handler.
							// Errors are reported here so they do not escape the menu event.
							avMenu.Click(idPolozky);
							avMenu.UIDToItem(idPolozky).ItemClick(idPolozky);
						}
						catch (Exception ex)
						{
							CYVETOErrors.UserErrors(ex);
						}
					}));
				}
				menuAgendBezRamce.Add(avMenu.ID, polozkaMenu);
			}
			if (!hlavniMenuProApp.MenuItems.Contains(polozkaMenu))
				PrihodItemDoMenu(polozkaMenu);
		}

		/// <summary>
		/// Zobrazi zapojene menu agendy; bez Ctrl odebere z hlavniho menu menu ostatnich agend bez ramce.
		/// </summary>
		public void PrepniAgendaMenu(string agenda_id, bool ctrlKeyPressed)
		{
			// Without Ctrl every cached frameless menu is removed first, so only the chosen one
			// stays; with Ctrl the others remain. An unknown or null ID results in removal only.
			if (!ctrlKeyPressed)
				foreach (AvMenuItem polozka in menuAgendBezRamce.Values)
					if (hlavniMenuProApp.MenuItems.Contains(polozka))
						OdeberItemZMenu(polozka);
			AvMenuItem polozkaMenu;
			if (agenda_id != null && menuAgendBezRamce.TryGetValue(agenda_id, out polozkaMenu) && !hlavniMenuProApp.MenuItems.Contains(polozkaMenu))
				PrihodItemDoMenu(polozkaMenu);
		}

		/// <summary>
		/// Odebere menu zavirane agendy z hlavniho menu a uvolni ho.
		/// </summary>
		public void UvolniAgendaMenu(string agenda_id)
		{
			// Does nothing for a null or unknown ID. Otherwise it removes the item from the main
			// menu and the cache before releasing it, so a later ZapojAgendaMenu builds it again
			// from scratch.
			AvMenuItem polozkaMenu;
			if (agenda_id == null || !menuAgendBezRamce.TryGetValue(agenda_id, out polozkaMenu))
				return;
			if (hlavniMenuProApp.MenuItems.Contains(polozkaMenu))
				OdeberItemZMenu(polozkaMenu);
			menuAgendBezRamce.Remove(agenda_id);
			polozkaMenu.OdstranSiObjekty();
		}

		/// <summary>
		/// Shares the width among selected frames with the same trim and list deduction as
		/// SwitchTo, but it divides by the selection count itself, and only when more than one
		/// agenda is selected. Example: three selected on a 900-wide form with no side list gives
		/// 300 - 2 = 298.
		/// </summary>
		private void nastavVelikostViceAgend()
		{
			try
			{
				if (SpusteneAgendy != null && SpusteneAgendy.SelectedItems.Length > 1)
				{
					AvFramesSeznamDetail agImpl;
					IDefiniceAgendy def;

					foreach (IDefiniceAgendy def_loopVariable in SpusteneAgendy.SelectedItems)
					{
						def = def_loopVariable;
						agImpl = VratFramesSeznamDetailAgendy(def.ID);
						int odecteniKonstanta = 0;

						switch (SpusteneAgendy.SelectedItems.Length)
						{
							case 2:
								odecteniKonstanta = 4;
								break;

							case 3:
								odecteniKonstanta = 2;
								break;
						}

						if (SpusteneAgendy.JsemCtrlUmistVMDICtrl && SpusteneAgendy.Dock != DockStyle.Top && SpusteneAgendy.Dock != DockStyle.Bottom)
							agImpl.Width = ((this.Width - SpusteneAgendy.Width) / SpusteneAgendy.SelectedItems.Length - odecteniKonstanta);
						else
							agImpl.Width = (this.Width / SpusteneAgendy.SelectedItems.Length - odecteniKonstanta);
					}
				}
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
			}
		}

		/// <summary>
		/// Rebuilds the title only once no selected agenda remains, so it falls back to the base
		/// text with no agenda names.
		/// </summary>
		public void RefreshniZahlaviAplikacePriZavPoslAg()
		{
			if (SpusteneAgendy.SelectedItems.Length == 0)
				NastavSiNadpisNadForm();
		}

		private void InitHelpEngine()
		{
			mainHelpProvider = new System.Windows.Forms.HelpProvider();
		}

		/// <summary>
		/// Expects the agenda's frame to exist, since agImpl is used without a null check.
		/// </summary>
		private void nadpisNadAgendou(PraAgenda agenda)
		{
			string uid = agenda.ID;
			AvFramesSeznamDetail agImpl = VratFramesSeznamDetailAgendy(uid);
			agImpl.NadpisNadAgendou = agenda.NadpisNadAgendou;
		}

		/// <summary>
		/// User type, additional configuration and configuration changes all feed parts of the
		/// title, so each of them only rebuilds it.
		/// </summary>
		private void AvTrace_ZmenaUserTypeEvent_MDI(object sender, EventArgs e)
		{
			NastavSiNadpisNadForm();
		}

		private void AvAdditionalConfig_ZmenaAdditionalConfig(object sender, EventArgs e)
		{
			NastavSiNadpisNadForm();
		}

		private void Config_ZmenaConfigEvent(object sender, EventArgs e)
		{
			NastavSiNadpisNadForm();
		}

		/// <summary>
		/// The title is the base text, then the selected agendas' headings, a status group in
		/// brackets, the session ID, the user type and the transport. Headings are joined with ", "
		/// and Substring(2) drops the leading separator. Example: headings A and B give ", A, B",
		/// and the title becomes "Hlavní okno aplikace - A, B".
		/// </summary>
		public void NastavSiNadpisNadForm()
		{
			lock (this) //jeste jsem nebezpecny s jejim volanim, kdy z nej libovolny thread muze menit control na thread ownerovi
			{
				try
				{
					string titulek = "Hlavní okno aplikace";

					if (SpusteneAgendy.SelectedItems.Length > 0)
					{
						string nazvyAgend = "";
						AvFramesSeznamDetail agImpl;
						IDefiniceAgendy def;

						foreach (IDefiniceAgendy def_loopVariable in SpusteneAgendy.SelectedItems)
						{
							def = def_loopVariable;
							agImpl = VratFramesSeznamDetailAgendy(def.ID);
							nazvyAgend = nazvyAgend + ", " + agImpl.NadpisNadAgendou;
						}

						if (nazvyAgend.Length > 2)
							titulek = titulek + " - " + nazvyAgend.Substring(2);
					}
					
					// The bracket opens if any status applies, and items are joined with " | ".
					// Example: probihaKontrolaVerziADBDiag 1 in local mode gives " [probíhá
					// kontrola verzí | lokální provoz]". A positive value other than 1–3, with
					// nothing else, gives " []".
					if (probihaKontrolaVerziADBDiag > 0 || !Enviroment.BezimClientServer || Enviroment.ZaviraniAplikaceZahajeno < DateTime.Now)
					{
						titulek += " [";

						switch (probihaKontrolaVerziADBDiag)
						{
						case 1:
							titulek += "probíhá kontrola verzí";
							break;
						case 2:
							titulek += "diagnostika databáze";
							break;
						case 3:
							titulek += "probíhá kontrola verzí a diagnostika databáze";
							break;
						}
						if (!Enviroment.BezimClientServer)
						{
							if (!titulek.EndsWith("[")) titulek += " | ";
							titulek += "lokální provoz";
						}
                        if (Enviroment.ZaviraniAplikaceZahajeno < DateTime.Now)
                        {
                            if (!titulek.EndsWith("[")) titulek += " | ";
                            titulek += "applikace se ukončuje";
                        }

						titulek += "]";
					}

					// Each of the three blocks below adds text only when the user type is not
					// PriRuznychPouzivatelichVubecNeni.
					if (AvTrace.UserType != AvTrace.UserTypeEnum.PriRuznychPouzivatelichVubecNeni)
					{
						if (Enviroment.JsemNaProseku() && !Session.Current.ID.IsNull)
							titulek += " [sId: " + Session.Current.ID.ToString() + "]";
					}

					if (AvTrace.UserType != AvTrace.UserTypeEnum.PriRuznychPouzivatelichVubecNeni)
					{
						switch (AvTrace.UserType)
						{
							case AvTrace.UserTypeEnum.Admin: titulek += " [Administrátor]"; break;
							case AvTrace.UserTypeEnum.Vyvojar: titulek += " [režim ladění pro vývojáře]"; break;
							case AvTrace.UserTypeEnum.Tester: titulek += " [testovací režim (pro testery)]"; break;
							case AvTrace.UserTypeEnum.Automat:
								// An automat shows its type, NoEx when all errors are suppressed,
								// any progress text, and restart and instance counters as
								// current/total.
								string autpr = AvTrace.Automat.TypAutomatu.ToString() + " automat" + (AvTrace.Automat.PotlacitVeskereChyby ? " NoEx" : "");
								if (prubehAutomatuProNadpisHLOkna != null && prubehAutomatuProNadpisHLOkna != "")
									autpr += " " + prubehAutomatuProNadpisHLOkna + ",";
								autpr += " r: " + NTaRestartApp.ToString() + "/" + AvTrace.Automat.PocetRestartAppPoDokonceni.ToString() + ", i: " + NTaSpustenaInstanceApp.ToString() + "/" + AvTrace.Automat.PocetInstanciApp.ToString();
								titulek += " [testovací režim (" + autpr + ")]";
								break;
							default:
								titulek += " [režim: " + AvTrace.UserType.ToString() + "]";
								break;
						}
					}

					if (AvTrace.UserType != AvTrace.UserTypeEnum.PriRuznychPouzivatelichVubecNeni)
					{
						if (Enviroment.JsemNaProseku())
						{
							titulek += (AvTrace.OneProxyWCF ? " [WCF]" : " [Remoting]");
						}
					}

					// The title is written through AvInvoke, and then pending events are
					// processed.
					Action act3 = () => this.Text = titulek;
					AvInvoke(act3);

					Utils.Utils.AvApplicationDoEvents();
				}
				catch (Exception ex)
				{
					// On any failure the title falls back to the base text, and the error is
					// reported only when JsemNaProseku is true.
					Action act5 = () => this.Text = "Hlavní okno aplikace";
					AvInvoke(act5);

					if (Enviroment.JsemNaProseku())
						CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
				}
			}
		}

		/// <summary>
		/// Stops the refresh timer and unhooks its Tick before disposing it, so no tick reaches a
		/// form being disposed. The field is set to null so a second Dispose skips this, and
		/// base.Dispose always runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.timerProClientRefreshEvent != null)
				{
					this.timerProClientRefreshEvent.Stop();
					this.timerProClientRefreshEvent.Tick -= new System.EventHandler(this.timerProClientRefreshEvent_Tick);

					CYVETO.CYVETOFramework.KontrolaPameti.DisposeNotNull(timerProClientRefreshEvent);
					timerProClientRefreshEvent = null;
				}

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
