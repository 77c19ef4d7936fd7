/*
 * Drives the start-up of a WinForms client. InitApplication takes the command-line arguments and
 * wires assembly resolution, the WinForms UI service objects, TLS certificate checks and
 * unhandled-exception handlers, then parses the arguments and blocks until a configured start
 * time. InitApplicationPriSplashSc writes progress to the splash screen while it loads the
 * additional config, picks client/server or local mode from the client config file, fetches server
 * info, and sets the visual style and culture formats. It also updates the agent executable and
 * registers a fallback assembly resolver. Steps share static state (Enviroment, AvTrace,
 * MainMdiContainer counters), so order matters: the instance counters set by ZpracujArgumenty are
 * read later by SpustDalsiInstanceApp on a worker thread.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework.Exceptions;
using System.Runtime.Remoting;
using System.Data;

namespace CYVETO.Client
{
	public class StartUpUtils
	{
		/// <summary>
		/// The constructor is private, so the class is never instantiated and every member is used
		/// statically.
		/// </summary>
		private StartUpUtils() { }

		/// <summary>
		/// Nastaví se veškerá startovací nastavení aplikace.
		/// </summary>
		public static void InitApplication(string[] args)
		{

			#region Nastavení prizpusobeni
			// Nastavi defolní prizpusobeni
			if (HlavniTrida.Instance.GetType().ToString() == typeof(ViditelnePrvkyBase).ToString())
				HlavniTrida.Instance = new ViditelnePrvky();
			// The check above compares full type names, so HlavniTrida.Instance is replaced only
			// when it is exactly ViditelnePrvkyBase; an instance of a derived type assigned
			// earlier is kept. The working directory is then saved as it stands at this point.
			CYVETOAplication.Instance.OriginalCurrentDirectory = Environment.CurrentDirectory;
			#endregion //Nastavení prizpusobeni


			#region Nastaveni UI v HookAssembly třídě
			HookAssembly.HookAssemblyResolve();
			#endregion //Nastaveni UI v HookAssembly třídě

			#region Nastaveni IsClient
			//Nastavit, protože management studio je taky klient
			Session.IsClient = true;
			#endregion //Nastaveni IsClient

			// Installs the WinForms implementations of the message box, wait window, error, info,
			// tree and report objects on the application singleton before any later step shows UI
			// through it.
			SetUIVariablesWin();


			// Pokud se domouvá certifikát serveru, tak padaly Komunikace s Emailem a plánovačem úloh, protože mi nešel ovalidovat certifikát.
			// Následující řádky přijmou certifikát serveru, jen pokud jeho ověření projde bez chyby
			System.Net.ServicePointManager.CertificatePolicy = new Sys.CYVETOCertificatePolicy();
			// Accepts a server certificate only when sslPolicyErrors is None, so any name
			// mismatch, chain error or missing certificate rejects the connection. The += adds
			// this check alongside any callback already attached.
			System.Net.ServicePointManager.ServerCertificateValidationCallback += delegate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
			{
				return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
			};

			// Nastaví se vyjímky, které neošetřeny vedou k pádu aplikace
			AppDomain myDomain = AppDomain.CurrentDomain;
			// UnhandledException sees exceptions escaping any thread of the domain, while
			// Application.ThreadException (next line) sees those raised in the WinForms message
			// loop. Both lead to OnNeosetrenaVyjimka.
			myDomain.UnhandledException += new UnhandledExceptionEventHandler(OnNeosetrenaNeThreadVyjimka);
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnNeosetrenaThreadVyjimka);

			#region Otevření Log souboru
			AvTrace.WriteToTrace("Runing...", null, AvTrace.TraceType.UserOperation);
			#endregion //Otevření Log souboru

			#region Readonly Atribut musí být odstraněn
			try
			{
				// Setting Normal clears the read-only attribute on the database config file. Any
				// failure, such as missing rights or a locked file, is swallowed and start-up
				// continues.
				if (File.Exists(CYVETO.CYVETOFramework.Enviroment.GetAppPath() + "\\CYVETODbConfig.xml"))
					File.SetAttributes(CYVETO.CYVETOFramework.Enviroment.GetAppPath() + "\\CYVETODbConfig.xml", FileAttributes.Normal);
			}
			catch { }
			#endregion //Readonly Atribut musí být odstraněn

			Control.CheckForIllegalCrossThreadCalls = false;

			// Must run before InitApplicationPriSplashSc starts its worker thread, because the
			// nTaInstance and nTaRestartApp values set here decide whether SpustDalsiInstanceApp
			// starts more instances.
			ZpracujArgumenty(args);

			// Čeká se na nastavený čas spuštění aplikace
			if (AvTrace.Automat.CasSpusteniApplikace > DateTime.Now)
			{
				// Resets the cursor, then blocks the calling thread, polling every 5 seconds until
				// CasSpusteniApplikace has passed. A start time 12 seconds ahead gives three
				// sleeps, so the wait can overshoot by up to 5 seconds.
				Cursor.Current = Cursors.Default;
				while (AvTrace.Automat.CasSpusteniApplikace > DateTime.Now)
					System.Threading.Thread.Sleep(5000);
			}
		}

		/// <summary>
		/// Public, so the same UI objects can be installed outside InitApplication; each call
		/// replaces the objects with fresh instances.
		/// </summary>
		public static void SetUIVariablesWin()
		{
			CYVETOAplication.Instance.SetMessageBoxObject(new WinControls.Prizpusobeni.WinMessageBox());
			CYVETOAplication.Instance.SetCekaciOknoObject(new WinControls.Prizpusobeni.WinCekaciOkno());
			CYVETOAplication.Instance.SetCYVETOErrorsObject(new WinControls.Prizpusobeni.WinCYVETOErrors());
			CYVETOAplication.Instance.SetInfoWindowObject(new WinControls.Prizpusobeni.WinInfoWindow());
			CYVETOAplication.Instance.SetTreeViewAgenda(new WinControls.Prizpusobeni.WinTreeViewAgenda());
			CYVETOAplication.Instance.SetShowReportObject(new WinControls.Prizpusobeni.WinReportGrid());
		}


		public static void InitApplicationPriSplashSc()
		{
			#region CC načtení additionalConfigu a jeho nastavení
			ZpracujAdditionalConfig();
			CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
			#endregion //CC načtení additionalConfigu a jeho nastavení

			#region CC Načtení remotingu a zkotrola, zda-li se aplikace připojuju na ClientServer nebo nikoliv.
			// AvTrace.OneProxyWCF selects which config section marks client/server mode; see
			// NactiRemotingAZkontrolujClientServer.
			NactiRemotingAZkontrolujClientServer(AvTrace.OneProxyWCF);
			#endregion //CC Načtení remotingu a zkotrola, zda-li se aplikace připojuju na ClientServer nebo nikoliv.

			#region Otestovat proxy - musí tady být, protože zde je jistota, že to projde - plánovač už má na server jít přes Proxy.

			// BezimClientServer has just been set by the step above, so the proxy is tested only
			// when the client talks to an application server.
			if (Enviroment.BezimClientServer)
				NetKredence.OtestujProxy(null);

			#endregion

			#region CD stažení startovací kolekce

			HlavniTrida.Instance.GetServerInfo();

			#endregion

			#region Nastavení vzhledu, při restartu aplikace zpomalovací

			SetVisualStyle();

			#endregion // Nastavení vzhledu, při restartu aplikace zpomalovací

			#region Spuštění idle schedulingu

			// Loads the print and grid components and may start more scheduler instances off the
			// calling thread, so start-up goes on meanwhile. IsBackground is not set, so this is a
			// foreground thread and the process stays alive until it ends.
			System.Threading.Thread zdrzovackyVjinemVlakne = new System.Threading.Thread(zdrzovackyVJinymVlakne);
			zdrzovackyVjinemVlakne.Start();

			#endregion //Spuštění idle schedulingu

			#region Inicializace Nastaveni Enviroment.ClientCultureFormat

			// useUserOverride false ignores the user's Windows regional overrides. The number
			// decimal separator then comes from MathEx, and the percent separator is copied from
			// it so both always match.
			Enviroment.ClientCultureFormat = new System.Globalization.CultureInfo(1029, false);
			Enviroment.ClientCultureFormat.NumberFormat.NumberDecimalSeparator = MathEx.GetOddelovacDesMist();
			Enviroment.ClientCultureFormat.NumberFormat.PercentDecimalSeparator = Enviroment.ClientCultureFormat.NumberFormat.NumberDecimalSeparator;
			Enviroment.ServerCultureFormat = new System.Globalization.CultureInfo(1029, false);

            // The short date pattern gives day and month without leading zeros and a four-digit
            // year, separated by dots.
            Enviroment.DateTimeFormat.DateSeparator = ".";
            Enviroment.DateTimeFormat.ShortDatePattern = "d.M.yyyy";
			#endregion //Inicializace Nastaveni Enviroment.ClientCultureFormat

			#region CJ kontrola verze agenta

			ZkontrolujAgenta();
			#endregion //CJ kontrola verze agenta


			#region BUGID :13194 - naloudování assembly z nesprávné verze

			// This resolver is attached only after the start-up checks, so it applies to
			// assemblies that HookAssembly cannot resolve from here on.
			HookAssembly.AssemblyNonResolveEvent += new HookAssembly.AssemblyNonResolveDelegate(hookAssembly_AssemblyNonResolveEvent);
			#endregion //BUGID :13194 - naloudování assembly z nesprávné verze

            #region Test na konfig db, zda je na server develop
            kontrolaDBStateServer();            
            #endregion //Test na konfig db, zda je na server develop
        }

        /// <summary>
        /// Takes the name from HookAssembly.GetAssemblyBezVerze and cuts it at the first comma, so
        /// "Foo.Bar, Culture=neutral" becomes "Foo.Bar". It then returns whatever
        /// Agendy.ZkontrolujExistenciDllka yields for that simple name.
        /// </summary>
        static Assembly hookAssembly_AssemblyNonResolveEvent(ResolveEventArgs reArgs)
		{
			string assemblyNoVersion = HookAssembly.GetAssemblyBezVerze(reArgs);
			if (assemblyNoVersion.IndexOf(",") != -1)
				assemblyNoVersion = assemblyNoVersion.Substring(0, assemblyNoVersion.IndexOf(","));

			return Agendy.ZkontrolujExistenciDllka(assemblyNoVersion, true);
		}

        /// <summary>
        /// 23327 Kontroluje na DEV serveru, zda-li je v konfigu uveden develop a ne něco jiného
        /// </summary>
        private static void kontrolaDBStateServer()
        {
            // Runs only when JsemNaProseku holds and the user type is Isp. Only the first
            // CYVETODataProviderConnectionParams element counts. Its Alias is matched
            // case-insensitively by lower-casing, and any XML or IO error is reported through
            // UserErrors rather than thrown.
            if (Enviroment.JsemNaProseku() && CYVETO.Sys.AvTrace.UserType == AvTrace.UserTypeEnum.Isp)
            {
                try
                {
                    string path = System.IO.Path.Combine(SharedFramework.GetAppPath(), "CYVETODb.config.xml");
                    if (System.IO.File.Exists(path))
                    {
                        XmlDocument xmlconfig = new XmlDocument();
                        // With no resolver, loading fetches no external DTDs or entities
                        // referenced by the file.
                        xmlconfig.XmlResolver = null;
                        xmlconfig.Load(path);
                        XmlNodeList traceDataProv = xmlconfig.GetElementsByTagName("CYVETODataProviderConnectionParams");
                        if (traceDataProv.Count > 0 && traceDataProv[0].Attributes != null
                            && traceDataProv[0].Attributes["Alias"] != null)
                        {
                            string aliasDBStateServer = traceDataProv[0].Attributes["Alias"].Value;
                            // The warning is skipped when JsemNaKrecku holds, even if the alias
                            // lacks "develop".
                            if (aliasDBStateServer.ToLower().IndexOf("develop") == -1)
                                if (!Enviroment.JsemNaKrecku())
                                    System.Windows.Forms.MessageBox.Show("Vypadá to, že máš v konfigu jako první databázi něco jinýho než DEVELOP. To může způsobovat problémy se state serverem.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    CYVETOErrors.UserErrors(ex);
                }
            }
        }

		/// <summary>
		/// Body of the start-up worker thread. An abort is caught and reset through
		/// SharedFramework.ResetAbort; any other error is logged with the current session's ID and
		/// login, so Session.Current must be set by then.
		/// </summary>
		private static void zdrzovackyVJinymVlakne()
		{
			try
			{
				NaloudujDllKTiskuAGrid();

				SpustDalsiInstanceApp();
			}
			catch (System.Threading.ThreadAbortException)
			{
				CYVETO.Sys.SharedFramework.ResetAbort();
			}
			catch (Exception e)
			{
				CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);
			}
		}

	
        /// <summary>
        /// Ošetří chybu typu TypeInitializationException
        /// </summary>
        public static void OsetriTypeInitializationException(TypeInitializationException e)
        {
            // Hides the splash first so the message box is not covered. The text takes the inner
            // exception's message when there is one, and a final period is added if missing. The
            // fixed prefix keeps the text non-empty, so the Substring call always has a last
            // character.
            Cursor.Current = Cursors.Default;
            CYVETO.WinControls.BasicForms.SplashScreen.HideForm();
            string prvniText = "Nepodařilo se navázat spojení se serverem :\n\r";
            prvniText += e.InnerException != null ? e.InnerException.Message.Trim() : e.Message.Trim();
            if (prvniText.Substring(prvniText.Length - 1) != ".") prvniText += ".";

            if (CYVETO.WinControls.Basic.AvMessageBox.Show(prvniText + "\n\r\n\rAplikace bude ukončena.\n\r\n\rChcete zobrazit podrobnosti?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                // On Yes, a second box shows the message, source, target site and stack trace of
                // the same exception that the first text used.
                prvniText = e.InnerException != null ?
                    e.InnerException.Message + "\n\r\n\r" + e.InnerException.Source + "\n\r" + e.InnerException.TargetSite + "\n\r" + e.InnerException.StackTrace :
                    e.Message + "\n\r\n\r" + e.Source + "\n\r" + e.TargetSite + "\n\r" + e.StackTrace;

                CYVETO.WinControls.Basic.AvMessageBox.Show(prvniText, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Adapts the WinForms UI-thread event to the shared handler.
        /// </summary>
        public static void OnNeosetrenaThreadVyjimka(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            OnNeosetrenaVyjimka(sender, e.Exception);
        }

        /// <summary>
        /// Adapts the domain-wide event to the shared handler by casting ExceptionObject.
        /// </summary>
        public static void OnNeosetrenaNeThreadVyjimka(object sender, UnhandledExceptionEventArgs e)
        {
            OnNeosetrenaVyjimka(sender, (Exception)e.ExceptionObject);
        }

        /// <summary>
        /// Shows and logs the exception only when JsemNaProseku holds; otherwise it returns without
        /// any report. A failure inside the handler is shown with the plain WinForms MessageBox,
        /// not AvMessageBox.
        /// </summary>
        public static void OnNeosetrenaVyjimka(object sender, Exception e)
        {
            try
            {
                if (Enviroment.JsemNaProseku())
                {
                    string sS = "";
                    if (e != null)
                        sS = e.ToString();
                    CYVETO.WinControls.Basic.AvMessageBox.Show("Toto hlášení vyskakuje pouze v doméně Prosek. Nastala neošetřená vyjímka, je potřeba nahlásit na vývoj!\r\n" + sS);
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);
                }
            }
            catch (Exception eA)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Nepodařilo se zachytit vyjímku a to vyvolalo další vyjímku: {0}.",eA.ToString()),"Chyba"
                    ,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }

        public static void ZkontrolujANainstalujCrystalReports()
        {
            try
            {
                // Passes the running executable's path to ReportUtility. A FileNotFoundException
                // gets its own message about missing installer files; any other exception shows
                // its message. Nothing is rethrown.
                ReportUtility.ZjistiVerziCrystaluANainstalujVyssi(Application.ExecutablePath);
            }
            catch (System.IO.FileNotFoundException)
            {
                CYVETO.WinControls.Basic.AvMessageBox.Show("Soubory potřebné pro instalaci CrystalReports nebyly nalezeny.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                CYVETO.WinControls.Basic.AvMessageBox.Show("Při instalaci CrystalReports nastala výjimka: " + ex.Message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

		#region decrypt
		//Dešifrování pomocí Triple DES algoritmu
		private static string decrypt(string data)
		{

			// Null or empty input returns String.Empty without touching the cipher.
			if (data != null && data != "")
			{
				// Initialize
				System.Text.ASCIIEncoding streamEncoder = new System.Text.ASCIIEncoding();
				byte[] key = streamEncoder.GetBytes("KEY_PLACEHOLDER_");
				byte[] iv = streamEncoder.GetBytes("IV_PLACE");
				int keysize = 128;

				//decrypt it
				byte[] textAsBytes = System.Convert.FromBase64String(data);
				System.IO.MemoryStream ms = new System.IO.MemoryStream(textAsBytes.Length);
				TripleDES DES = new TripleDESCryptoServiceProvider();
				DES.KeySize = keysize;

				CryptoStream cst = new CryptoStream(ms, DES.CreateDecryptor(key, iv), CryptoStreamMode.Read);
				// The CryptoStream reads from ms lazily, so writing the decoded Base64 bytes after
				// creating it works. Writing leaves ms at its end, so Position must return to 0 or
				// ReadToEnd would read nothing.
				ms.Write(textAsBytes, 0, textAsBytes.Length);
				ms.Position = 0;
				//get it back as a real string
				string decryptedString = new StreamReader(cst).ReadToEnd();
				cst.Close();

				return decryptedString;

			}
			else
				return String.Empty;

		}
		#endregion //decrypt

		public static void NactiRemotingAZkontrolujClientServer(bool beziNaWCF)
		{
			// Client/server mode is chosen in three cases. With no client config file, or a file
			// lacking the section for the chosen transport (system.serviceModel for WCF,
			// system.runtime.remoting otherwise), the app runs without client/server. When the
			// section is present under remoting, RemotingConfiguration is loaded from the file;
			// under WCF nothing is configured here.
			CYVETO.WinControls.BasicForms.SplashScreen.PisText("Načítání síťové konfigurace pro aplikaci.");
			CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
			try
			{
				if (!File.Exists(Path.Combine(CYVETO.CYVETOFramework.Enviroment.GetAppPath(), CYVETO.Sys.AvTrace.FileNameClientConfigApplicationIdentifier)))
					CYVETO.CYVETOFramework.Enviroment.NastavNEBEZIMClientServer();
				else
				{
					#region Test - jestli tam je system.service, pokud ano, pak je aplikace v režimu BEZIMCS, ale přestavěné na WCF.
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.Load(Path.Combine(CYVETO.CYVETOFramework.Enviroment.GetAppPath(), CYVETO.Sys.AvTrace.FileNameClientConfigApplicationIdentifier));
					XmlNodeList nodes = doc.GetElementsByTagName(beziNaWCF ? "system.serviceModel" : "system.runtime.remoting");
					if (nodes == null || nodes.Count == 0)
					{
						CYVETO.CYVETOFramework.Enviroment.NastavNEBEZIMClientServer();
					}
					#endregion //Test - jestli tam je system.service, pokud ano, pak je aplikace v režimu BEZIMCS, ale přestavěné na WCF.
					else
					{
						if (beziNaWCF == false)
							System.Runtime.Remoting.RemotingConfiguration.Configure(Path.Combine(CYVETO.CYVETOFramework.Enviroment.GetAppPath(), CYVETO.Sys.AvTrace.FileNameClientConfigApplicationIdentifier));
					}
				}

				// A user who is neither Isp nor Plan, in client/server mode, with
				// CYVETOServerClasses.dll in the current directory, is stopped: the message is
				// shown and InvisibleException ends start-up. The relative paths here resolve
				// against the current directory.
				if (CYVETO.Sys.AvTrace.UserType != AvTrace.UserTypeEnum.Isp && CYVETO.Sys.AvTrace.UserType != AvTrace.UserTypeEnum.Plan && CYVETO.CYVETOFramework.Enviroment.BezimClientServer && File.Exists("CYVETOServerClasses.dll"))
				{
					CYVETO.WinControls.Basic.AvMessageBox.Show("Při načítání síťové konfigurace došlo k chybě.\n\rLokální verze aplikace nemůže být připojena k aplikačnímu serveru.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
					throw new CYVETO.CYVETOFramework.Exceptions.InvisibleException("konec");
				}
				if (!CYVETO.CYVETOFramework.Enviroment.BezimBezDatabaze)
				{
					// When a database is used, at least one mode must apply: client/server, or a
					// local CYVETO.exe in the current directory. Otherwise start-up ends the same
					// way.
					if (!CYVETO.CYVETOFramework.Enviroment.BezimClientServer && !File.Exists("CYVETO.exe"))
					{
						CYVETO.WinControls.Basic.AvMessageBox.Show("Při načítání síťové konfigurace došlo k chybě.\n\rAplikace není nastavena pro připojení k aplikačnímu serveru ani pro lokální provoz, bude tedy ukončena.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
						throw new CYVETO.CYVETOFramework.Exceptions.InvisibleException("konec");
					}

                    
                    // The Crystal Reports check runs only for non-Isp users in local mode with a
                    // database, and not when the app path contains \outputdlls. The splash loses
                    // topmost for the duration, so windows opened by the install are not covered.
                    if (CYVETO.Sys.AvTrace.UserType != AvTrace.UserTypeEnum.Isp && !CYVETO.CYVETOFramework.Enviroment.BezimClientServer && !CYVETO.CYVETOFramework.Enviroment.BezimBezDatabaze && CYVETO.CYVETOFramework.Enviroment.GetAppPath(true).ToLower().IndexOf("\\outputdlls") == -1)
					{
						CYVETO.WinControls.BasicForms.SplashScreen.IsTopMost = false;
						ZkontrolujANainstalujCrystalReports();
						CYVETO.WinControls.BasicForms.SplashScreen.IsTopMost = true;
					}
				}
			}
			catch (RemotingException ex)
			{
				// Only RemotingException is caught here. InvisibleException and other errors
				// propagate to the caller. Topmost is restored because the exception may have come
				// during the Crystal step.
				CYVETO.WinControls.BasicForms.SplashScreen.IsTopMost = true;
				if (CYVETO.Sys.AvTrace.UserType != AvTrace.UserTypeEnum.Isp && CYVETO.Sys.AvTrace.UserType != AvTrace.UserTypeEnum.Plan)
					CYVETO.WinControls.Basic.AvMessageBox.Show("Při načítání síťové konfigurace došlo k chybě.\n\r" + ex.Message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region ZpracujAdditionalConfig

		/// <summary>
		/// Zkontroluje výchozí additional config a následně načte a nastaví jeho hodnoty.
		/// </summary>
		public static void ZpracujAdditionalConfig()
		{
			// The default additional config is checked before its values are read and applied.
			AvAdditionalConfig.ZkontrolujDefaultniAddConfig();
			AvAdditionalConfig.NactiANastavAdditionalConfig();
		}

		#endregion //ZpracujAdditionalConfig

		public static void SetVisualStyle()
		{
			try
			{
				// Default enables visual styles, Opper2000 leaves everything unchanged, and
				// SockOrange only recolours grid warning and even-line colours. Any other enum
				// value falls through with no change. Errors are logged, and DoEvents runs in
				// every case.
				switch (Enviroment.VisualStyleClient)
				{
						// Default
					case Enviroment.VisualStyleEnum.Default:
						#region Default
						CYVETO.WinControls.Utils.Utils.AvApplicationEnableVisualStyles();

						#endregion


						break;
					case Enviroment.VisualStyleEnum.Opper2000:
						//Nemelo by tu delat nic.
						break;
						// SockOrange
					case Enviroment.VisualStyleEnum.SockOrange:
						#region SockOrange

						WinControls.Custom.AvisGridStyle.SoftWarning = System.Drawing.Color.LightCyan;
						WinControls.Custom.AvisGridStyle.Warning = System.Drawing.Color.Teal;
						WinControls.Custom.AvisGridStyle.EvenLines = System.Drawing.Color.Silver;
						#endregion

						break;

				}
			}
			catch (Exception e)
			{
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);
			}

			CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();

		}

		/// <summary>
		/// Spustí  vyvolaný BATAK,
		/// a jeho předá Login a Ticket
		/// </summary>
		/// <param name="batakName">název BATAKU</param>
		/// <param name="root">Login</param>
		/// <param name="path">Ticket</param>
		public static void SpustBatak(string batakName, string root, string path)
		{
			try
			{
				// Runs the file only if it exists. root and path are passed unquoted after a
				// space, so a value containing a space arrives as two arguments. The call blocks
				// until the process exits, and any error is swallowed.
				FileInfo fi = new FileInfo(batakName);
				if (fi.Exists)
				{
					System.Diagnostics.Process p = new System.Diagnostics.Process();
					p.StartInfo.FileName = batakName;
					p.StartInfo.Arguments = " " + root + " " + path;
					p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
					p.Start();
					p.WaitForExit();
					p.CloseMainWindow();
					p.Close();
				}
			}

			catch
			{

			}
		}

		/// <summary>
		/// Spustí další instance aplikace pro plánovač
		/// </summary>
		public static void SpustDalsiInstanceApp()
		{
			try
			{
				// Starts extra instances only from instance 1 with NTaRestartApp equal to 1, for
				// Plan users, when PocetInstanciApp exceeds 1. With PocetInstanciApp = 3, the loop
				// starts "nTaInstance:3", sleeps 5 seconds, starts "nTaInstance:2" and sleeps
				// again. The new processes are hidden and not waited for.
				if (MainMdiContainer.NTaSpustenaInstanceApp == 1 && MainMdiContainer.NTaRestartApp == 1
					&& CYVETO.Sys.AvTrace.UserType == AvTrace.UserTypeEnum.Plan && Sys.AvTrace.Automat.PocetInstanciApp > 1)
				{
					int i = Sys.AvTrace.Automat.PocetInstanciApp - 1;
					while (i > 0)
					{
						System.Diagnostics.Process p = new System.Diagnostics.Process();
						p.StartInfo.FileName = Application.ExecutablePath;
						p.StartInfo.Arguments = " nTaInstance:" + (i + 1).ToString();
						p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
						p.Start();
						p.CloseMainWindow();
						p.Close();
						i--;
						System.Threading.Thread.Sleep(5000);
					}
				}
			}
			catch (Exception e)
			{
				CYVETO.WinControls.Basic.AvMessageBox.Show("Při spouštění dalších instancí aplikace došlo k chybě:n\r\n\r" + e.Message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}

		/// <summary>
		/// For non-Isp users with Crystal Reports, renders a throw-away report; then creates and at
		/// once disposes an AvSeznamSCudly, where only the construction matters. Errors from either
		/// step are ignored.
		/// </summary>
		public static void NaloudujDllKTiskuAGrid()
		{
			WinControls.BasicForms.SplashScreen.PisText("Načítání zobrazovacích prvků.");

            if (!(CYVETO.Sys.AvTrace.UserType == AvTrace.UserTypeEnum.Isp))
			{
				if (CYVETO.CYVETOFramework.ReportUtility.IsCrystalReports())
				{
					try
					{
						WinControls.BasicForms.SplashScreen.PisText("Načítám .NET komponenty pro  tiskové sestavy.");
						WinControls.Utils.Utils.AvApplicationDoEvents();
						TryLoadReport();
					}
					catch
					{
					}
				}
			}
			try
			{
				using (WinControls.Agendy.AvSeznamSCudly temp = new AvSeznamSCudly())
				{
				}
			}
			catch
			{
			}
		}

		private static void TryLoadReport()
		{
			// Locates General.rpt through ReadServerFiles and feeds it a one-row, one-column data
			// set so MakeStatUpReport has data to work with. The table, set and preview form are
			// disposed afterwards.
			ReadServerFiles readServerFiles = new ReadServerFiles();
			CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
			rd.Load(readServerFiles.ReturnLocation("General.rpt", "TempRPT", "SablonyRPT"));
			DataSet ds = new DataSet();
			DataTable dt = new DataTable();
			// Přidani sloupcu
			dt.Columns.Add("0", System.Type.GetType("System.String"));
			System.Data.DataRow inRow = dt.NewRow();
			inRow["0"] = ("di tam");
			dt.Rows.Add(inRow);
			ds.Tables.Add(dt);
			rd.SetDataSource(ds);
			WinControls.Report.frmReportPreviewRpt rp = new WinControls.Report.frmReportPreviewRpt();
            rp.MakeStatUpReport(ref rd);
			rp.Dispose();
			rp = null;
			dt.Dispose();
			ds.Dispose();
			ds = null;
			dt = null;
			inRow = null;
		}

		/// <summary>
		/// Načte texty z XML.
		/// </summary>
		public static void NactiTextyXML()
		{
			WinControls.Utils.Texty.InitNacitaniPopZTextyXml();
		}

		public static void ZkontrolujAgenta()
		{
			// verze is the lowest accepted major file version of the agent executable, which is
			// looked for in the parent of the app directory.
			int verze = 2;
			try
			{
				string path = CYVETO.CYVETOFramework.Enviroment.GetAppPath();
				// The parent is used only when the last backslash sits past index 3. For
				// "C:\Apps\Client" it is at 7, giving "C:\Apps"; for "C:\App" it is at 2 and the
				// check is skipped.
				if (path.LastIndexOf("\\") > 3)
				{
					path = path.Substring(0, path.LastIndexOf("\\"));
					if (File.Exists(path + "\\LanbeVanAgent.exe"))
					{
						string fileName = path + "\\LanbeVanAgent.exe";
						int verzeAgenta = System.Diagnostics.FileVersionInfo.GetVersionInfo(fileName).FileMajorPart;
						if (verzeAgenta < verze)
						{
							ReadServerFiles rF = new ReadServerFiles();
							rF.ReturnLocation("LanbeVanAgent.exe", "Temp", "");
							string novyAgent = CYVETO.CYVETOFramework.Enviroment.GetAppPath() + "\\Temp\\LanbeVanAgent.exe";
							// Up to three attempts, 1 second apart: clear read-only, delete the
							// old file only when both files exist, then move the downloaded one
							// into place. If the download is missing, Move throws and the attempt
							// is retried. After three failures the old agent stays.
							for (int i = 0; i < 3; i++)
							{
								try
								{
									//K aktualizaci programu se vezme readonly atribut
									CYVETO.CYVETOFramework.FileUtils.OdstranROAtribut(fileName);
									if (File.Exists(fileName) && File.Exists(novyAgent))
										File.Delete(fileName);
									File.Move(novyAgent, fileName);
									break;
								}
								catch
								{
									System.Threading.Thread.Sleep(1000);
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CYVETO.WinControls.Basic.AvMessageBox.Show("Při kontrole verze agenta došlo k chybě. Tato chyba nemá vliv na běh programu.\r\n"+e.Message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Čtení zaváděcích parametrů aplikace
		/// a jejich nastavení do MDI a jinam.
		/// </summary>
		public static void ZpracujArgumenty(string[] args)
		{
			if (args != null && args.Length > 0)
			{
				try
				{
					for (int i = 0; i < args.Length; i++)
					{
						try
						{
							// Each argument is lower-cased and trimmed, and the key is the text
							// before the first colon. The value is the whole argument with every
							// "key:" removed, so "nTaInstance:3" gives key "ntainstance" and value
							// "3". The value is lower-cased too, which also applies to parzwebu.
							string parType = args[i].ToLower().Trim();
							if (parType.IndexOf(":") > -1)
								parType = parType.Substring(0, parType.IndexOf(":")).Trim();
							string value = args[i].ToLower().Trim().Replace(parType + ":", "").Trim();

							switch (parType)
							{

								case "ntainstance": //Spustenie zadaniho poctu INSTANCI na STARTU aplikace
									// If Convert.ToInt32 throws, the value set on the line before
									// stays: NTaSpustenaInstanceApp keeps -1, and NTaRestartApp
									// (below) keeps 1.
									MainMdiContainer.NTaSpustenaInstanceApp = -1;
									MainMdiContainer.NTaSpustenaInstanceApp = Convert.ToInt32(value);
									break;

								case "ntarestartapp":
									MainMdiContainer.NTaRestartApp = 1;
									MainMdiContainer.NTaRestartApp = Convert.ToInt32(value);
									break;

                                case "parzwebu":
									SSOOracleUtils.ZpracujParametryZWebuSSO(value);
									break;

							}
						}
						catch (Exception ex)
						{
							// Each argument has its own try, so one bad value is reported, except
							// for Web users, and the rest are still processed. Unknown keys are
							// ignored.
							if (CYVETO.Sys.AvTrace.UserType != AvTrace.UserTypeEnum.Web)
								CYVETO.WinControls.Basic.AvMessageBox.Show("Při čtení zaváděcích parametrů došlo k chybě:n\r\n\r" + ex.Message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
				catch (Exception e)
				{
					if (CYVETO.Sys.AvTrace.UserType != AvTrace.UserTypeEnum.Web)
						CYVETO.WinControls.Basic.AvMessageBox.Show("Při čtení zaváděcích parametrů došlo k chybě:n\r\n\r" + e.Message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
	}
}
