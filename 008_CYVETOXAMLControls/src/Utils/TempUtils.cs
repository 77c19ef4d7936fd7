/*
 * Static client helpers for the session lifecycle. loginUser builds a cLogin with encrypted
 * credentials and either saves it or logs in with a certificate. Whatever the outcome, it then
 * records the resulting ID, the login name and the alias on the current session. Logout removes
 * the login and the active-user entry on the server and clears the session. The other members
 * forward agenda loading and launching to Client.Agendy, show debug messages, detach menu Click
 * handlers through reflection, and read the accounting period and year text for the current
 * session.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media.Animation;

using CYVETO.Client;
using CYVETO.Prizpusobeni;
using CYVETO.Rights;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.CYVETOFramework.Security;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Prizpusobeni;

namespace CYVETO.XAMLControls.Utils {
	public class TempUtils {
		/// <summary>
		/// Reads the non-public static ClickEvent key and the non-public Events handler list
		/// through reflection, then removes the whole delegate stored under that key, which
		/// detaches every Click handler at once.
		/// </summary>
		public static void RemoveClickEvent(CYVETOMenuItem toolStripItem) {
			//Get the event field
			System.Reflection.FieldInfo f1 = typeof(CYVETOMenuItem).GetField("ClickEvent",
			                                                              System.Reflection.BindingFlags.Static |
			                                                              System.Reflection.BindingFlags.NonPublic |
			                                                              System.Reflection.BindingFlags.FlattenHierarchy);
			object obj = f1.GetValue(toolStripItem);

			//Get the property
			System.Reflection.PropertyInfo pi = toolStripItem.GetType().GetProperty("Events",
			                                                                        System.Reflection.BindingFlags.NonPublic
			                                                                        | System.Reflection.BindingFlags.Instance
			                                                                        | System.Reflection.BindingFlags.FlattenHierarchy);
			System.ComponentModel.EventHandlerList list =
				(System.ComponentModel.EventHandlerList) pi.GetValue(toolStripItem, null);
			list.RemoveHandler(obj, list[obj]);
		}

		public static bool LoginFU(string _jmeno, string _heslo, string _databaze, string _server, string _alias, bool _winUser, 
			System.Security.Cryptography.X509Certificates.X509Certificate2 _certificate) {
			return loginUser(_jmeno, _heslo, _databaze, _server, _alias, _winUser, _certificate);
		}

		/// <summary>
		/// Returns true only when the server call succeeds. Failures of that call are shown as
		/// warnings and return false.
		/// </summary>
		private static bool loginUser(string _jmeno, string _heslo, string _databaze, string _server, string _alias, bool _winUser,
			System.Security.Cryptography.X509Certificates.X509Certificate2 _certificate) {
			bool vratHodnotu = false;
			try {
				// For a Windows login, the supplied name is replaced by the operating-system user
				// name.
				if(_winUser)
					_jmeno = Environment.UserName;

				cLogin login = new cLogin();
				Cipher cipher = new Cipher();
				string pomHeslo = _heslo;
				Password heslo = new Password(pomHeslo);
				// login.Heslo receives the encrypted text form of the Password hash, not the
				// encrypted plain password.
				pomHeslo = heslo.Hash.ToString();
				pomHeslo = cipher.Encrypt(pomHeslo);
				string hesloZD = cipher.Encrypt(_heslo);

				string jmenoLogovaneho = _jmeno;
				// The login name is set only when there is no certificate. For a trusted login
				// outside CYVETOCalc, an authenticated Windows identity's name replaces it, and
				// the identity entry is attached whether or not that identity is authenticated.
				if(_certificate == null) {
					login.Login = cipher.Encrypt(_jmeno);
					if(_winUser && CYVETOAplication.Instance.ApplicationIdentifier != CYVETOAplication.ApplicationIdentifierEnum.CYVETOCalc) {
						System.Security.Principal.WindowsIdentity currentwindowsIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();
						if(currentwindowsIdentity.IsAuthenticated) {
							login.Login = cipher.Encrypt(currentwindowsIdentity.Name);
							jmenoLogovaneho = currentwindowsIdentity.Name;
						}
						login.Identity = CYVETO.Rights.cLogin.GetMeEntry(System.Security.Principal.WindowsIdentity.GetCurrent());
					}
				}
				login.Heslo = pomHeslo;
				login.Trusted = _winUser;
				login.DbName = _databaze;
				login.ApplicationIdentifier = CYVETOAplication.Instance.ApplicationIdentifier;
				login.DbServerName = _server;
				try {
					// ClientSave returns the new login ID; with a certificate, the certificate
					// proxy returns it. Known server errors get specific warnings, matched by
					// substring in the exception message.
					if (_certificate == null) {
						login.ID = login.ClientSave();
					} else {
						login.ID = cLoginSingl_Proxy.ZalogujUzivatelePresCertifikat(_certificate, login).ToString();
					}
					vratHodnotu = true;
				} catch (Exception ex) {
					if(ex.Message.IndexOf("User does not exists or invalid password") > -1)
						CYVETOAplication.MessageBox.Show("Přihlášení nebylo úspěšné: špatně zadané uživatelské jméno nebo heslo.", "Chyba při přihlášení", CYVETOMessageBoxButtons.Ok, CYVETOMessageBoxIcon.Warning);
					else if(ex.Message.IndexOf("SQL Server does not exist or access denied") > -1)
						CYVETOAplication.MessageBox.Show("Přihlášení nebylo úspěšné: SQL server neexistuje nebo k němu nemáte přístup.", "Chyba při přihlášení", CYVETOMessageBoxButtons.Ok, CYVETOMessageBoxIcon.Warning);
					else if(ex.Message.IndexOf("Timeout expired") > -1)
						CYVETOAplication.MessageBox.Show("Přihlášení nebylo úspěšné: časový limit pro odezvu ze serveru vypršel.", "Chyba při přihlášení", CYVETOMessageBoxButtons.Ok, CYVETOMessageBoxIcon.Warning);
					else
						CYVETOAplication.MessageBox.Show("Přihlášení nebylo úspěšné: " + ex.Message, "Chyba při přihlášení", CYVETOMessageBoxButtons.Ok, CYVETOMessageBoxIcon.Warning);
				}
				finally {
					// Runs on success and on failure, so the session always takes login.ID as it
					// stands after the attempt, together with the login name and alias.
					CYVETOFramework.Session.Current.NastavSiNoveSessionID(
						login.ID, "CYVETO.XAMLControls.Utils.TempUtils.LoginFU.finally", null, false);

					CYVETOFramework.Session.Current.SetLoginName(jmenoLogovaneho);

					Session.Current.SetDBAlias(_alias);
				}
			}
			catch(Exception ex) {
				// Reached when an exception escapes the inner block, for example while building
				// the login or in the finally block; it clears the session ID and shows the full
				// exception.
				CYVETOFramework.Session.Current.NastavSiNoveSessionID((string)null, "CYVETO.XAMLControls.Utils.TempUtils.LoginFU.catch", null, false, true);
				CYVETOAplication.MessageBox.Show(ex.ToString());
			}
			return vratHodnotu;
		}
		
		public static void Logout() {
			try {
				//smazani hodnot lokalni cache, nebot se zalogoval novy uzivatel
				//a tak by stare data byla nesmyslna
				CiselnikCacheTabulky.SmazCache();

				// Server cleanup runs only with a database and a non-null session ID. The order
				// is: notify active users, clear the session, load and delete the login record,
				// then delete the active user.
				if(!CYVETOFramework.Enviroment.BezimBezDatabaze) {
					if (!Session.Current.ID.IsNull)
					{
						cActiveUsersSingl_Proxy.AkcePriDeleteKillUser(Session.Current.ID, false);

						// Kept in a local variable because the session ID is cleared next, while
						// the later deletions still need it.
						DBGuid id = Session.Current.ID;

						CYVETOFramework.Session.Current.NastavSiNoveSessionID((string)null,
							"CYVETO.XAMLControls.Utils.TempUtils.Logout", null, false, true);
						cLogin login = new cLogin();
						login = (cLogin) login.ClientLoad(id.ToString());
						login.ClientDelete(id.ToString());
						login = null;
						cActiveUsersSingl_Proxy.DeleteUser(id);
					}
				}
			}
			catch(Exception ex) {
				// An unreachable endpoint is ignored silently; any other error goes to the user
				// error handler.
				if(!(ex is EndpointNotFoundException))
					CYVETOAplication.CYVETOErrors.UserErrors(ex);
			}
		}

		public static void NactiSeznamAgendBezVlakna(DBGuid sId) {
			Client.Agendy.NactiSeznamAgend(sId);
		}


		public static void ZapojAgenduDoFormu(string id) {
			Client.Agendy.SpustAgendu(CYVETOSeznamDefinovanychAgend.VratDefiniciAgendy(CYVETOFramework.Session.Current.ID, id),
			                   MainFrame.RefToME);
		}

		/// <summary>
		/// The cast requires the main app form to implement IFormProAgendu, or it throws
		/// InvalidCastException.
		/// </summary>
		public static void SpustPodAgendu(PraAgenda podag) {
			IMainAppForm frm = CYVETOAplication.Instance.GetMainAppFormObject();
			Client.Agendy.SpustAgendu(podag, (IFormProAgendu)frm);
		}

		public static PraAgenda VytvorPodAgenduZDefinice(IDefiniceAgendy definice, PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou) {
			return Client.Agendy.VytvorPodAgenduZDefinice(definice, nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou);
		}

		/// <summary>
		/// Shows the full exception text in a plain WPF message box rather than
		/// CYVETOAplication.MessageBox.
		/// </summary>
		public static void UkazChybuProLadeni(Exception ex) {
			System.Windows.MessageBox.Show(ex.ToString());
		}

		public static void LadiciHlaska(string zprava) {
			CYVETOAplication.MessageBox.Show(zprava);
		}

		/// <summary>
		/// Returns an empty string when there is no session. Otherwise it fetches the period text
		/// for the current year and also syncs the client clock with the server time returned
		/// alongside it.
		/// </summary>
		public static string VratUcetniObdobi() {
			string ucetniObdobi = "";
			if(!CYVETOFramework.Session.Current.ID.IsNull) {
				NH_String_DateTime cas = LanbeVan.PodvojneUcetnictvi.cUcObdobiSingletOnSingl_Proxy.GetObdobi(Session.Current.CUcetniRok_id, Session.Current.ID, DateTime.MaxValue);
				ucetniObdobi = cas.DataString;
				CYVETOFramework.Enviroment.ServerInfo.SesynchronizujCasSeServerem(cas.DataDateTime);
			}
			return ucetniObdobi;
		}

		public static string VratUcetniRok() {
			string ucetniRok = "";
			if(!CYVETOFramework.Session.Current.ID.IsNull) {
				System.Data.DataTable dt = CYVETOFramework.CYVETODataCommunication.GetDataTableFromDataStore("cVybranyUcetniRok", CYVETOFramework.Session.Current.ID, null);
				// Formats the first row's platiOd and platiDo as "from - to" short dates.
				ucetniRok = Convert.ToDateTime(dt.Rows[0]["platiOd"], CYVETOFramework.Enviroment.DateTimeFormat).CYVETOToShortDateString(true) + " - " + 
					Convert.ToDateTime(dt.Rows[0]["platiDo"], CYVETOFramework.Enviroment.DateTimeFormat).CYVETOToShortDateString(true);
			}
			return ucetniRok;
		}
	}
}
