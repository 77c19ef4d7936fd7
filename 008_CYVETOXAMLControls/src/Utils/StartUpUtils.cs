/*
 * Startup helpers for a WPF client that may be hosted in a browser. NahodPromenneAplikace installs
 * the assembly and exception hooks, marks the session as a client, registers the XAML UI objects
 * and the main form on the application singleton, and adds a fallback assembly resolver. When the
 * client runs in a browser, it also resets the working directory. ReadRemotingConfig passes client
 * config XML to Sys.AvTrace, and ParametryXAML parses the browser query string.
 */
using System;
using System.Reflection;
using System.Windows.Interop;
using System.Xml;
using System.Collections.Specialized;
using System.Web;
using System.Windows;

using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Prizpusobeni;
using CYVETO.XAMLControls.Utils;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Sys;
using CYVETO.Sys.Data;
using CYVETO.Rights;
using CYVETO.Client;


namespace CYVETO.XAMLControls.Utils {
	public class StartUpUtils {		
		public static void NahodPromenneAplikace() {
			HookAssembly.HookAssemblyResolve();
			CYVETOUnhandledException.HandleUnhandledExceptions();
			// Turns off WinForms cross-thread checks for the whole process, so controls touched
			// from other threads do not raise InvalidOperationException.
			System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
			
			//tohle je hyzdna, SEKVENCE nesmi byt menena, jinak se dosahne zcela nulovych vysledku
			CYVETOFramework.Session.IsClient = true;
			SetUIVariablesXaml();

			CYVETOAplication.Instance.SetMainAppFormObject(Agendy.MainFrame.RefToME);
			CYVETO.CYVETOFramework.Enviroment.NastavNEBEZIMClientServer();
			
			Sys.HookAssembly.AssemblyNonResolveEvent += new CYVETO.Sys.HookAssembly.AssemblyNonResolveDelegate(hookAssembly_AssemblyNonResolveEvent);

			//nastaveni aktualniho adresare na XBAP
			if(BrowserInteropHelper.IsBrowserHosted) {
				// If the directory cannot be read or set, a debug message box shows the error and
				// startup continues.
				try {
					string myFolder = CYVETO.Sys.SharedFramework.GetAppPath();
					if(Environment.CurrentDirectory != myFolder)
						Environment.CurrentDirectory = myFolder;
				}
				catch(Exception ex) {
					TempUtils.UkazChybuProLadeni(ex);
				}
			}
		}

		static Assembly hookAssembly_AssemblyNonResolveEvent(ResolveEventArgs reArgs) {
			string dllName = Sys.HookAssembly.GetAssemblyBezVerze(reArgs);
			// Cuts the name at its first comma; for example, "A, Culture=neutral" becomes "A"
			// before Client.Agendy looks up the DLL.
			if(dllName.IndexOf(",") != -1)
				dllName = dllName.Substring(0, dllName.IndexOf(","));
			return Client.Agendy.ZkontrolujExistenciDllka(dllName, true);
		}

		/// <summary>
		/// Sets one XAML object per UI service on the singleton; the customization object, when one
		/// is set, runs only after all of them are in place.
		/// </summary>
		static void SetUIVariablesXaml() {
			CYVETOAplication.Instance.SetMessageBoxObject(new XAMLMessageBox());
			CYVETOAplication.Instance.SetProgressBarObject(new XAMLProgressBar());
			CYVETOAplication.Instance.SetCekaciOknoObject(new XAMLCekaciOkno());
			CYVETOAplication.Instance.SetInfoWindowObject(new XAMLInfoWindow());
			CYVETOAplication.Instance.SetTreeViewAgenda(new XAMLTreeViewAgenda());
			CYVETOAplication.Instance.SetShowReportObject(new XAMLReportGrid());
			CYVETOAplication.Instance.SetCYVETOErrorsObject(new XAMLSSWErrors());

			if(CYVETOAplication.Instance.CYVETOPrizpusobeniAplikace != null) {
				CYVETOAplication.Instance.CYVETOPrizpusobeniAplikace.SetCustomApplicationUIVariables();
			}
		}

		public static void ReadRemotingConfig() {
			// A parse or download failure is shown and swallowed, and an empty config string
			// leaves tracing untouched.
			try {
				string clientConfigFile = DownloadConfig.ClientConfig();
				if(!string.IsNullOrEmpty(clientConfigFile)) {
					Sys.AvTrace.NactiConfigZXML(new XmlDocument { InnerXml = clientConfigFile });
				}
			}
			catch(Exception ex) {
				TempUtils.UkazChybuProLadeni(ex);
			}
		}

		public static NameValueCollection ParametryXAML {
			get {
				// Returns null, not an empty collection, when there is no source URI or its query
				// is empty.
				NameValueCollection nameValueCollection = null;
				if(BrowserInteropHelper.Source != null) {
					if (!string.IsNullOrEmpty(BrowserInteropHelper.Source.Query)) {
						nameValueCollection = HttpUtility.ParseQueryString(BrowserInteropHelper.Source.Query);
					}
				}
				return nameValueCollection;
			}
		}
	}
}
