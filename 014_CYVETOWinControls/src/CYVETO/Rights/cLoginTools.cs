/*
 * Logs the application in and out. Without a database, Login just assigns a random session ID.
 * Otherwise it repeatedly shows the login form, fed with any automatic single sign-on result, and
 * judges success by whether the session ID is set. It then registers the active user. Logout
 * clears the session ID, then deletes the login record and the active-user entry under the old ID.
 */
using System;
using CYVETO;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.BasicForms;

namespace CYVETO.Rights
{
	/// <summary>
	/// Summary description for cLoginTools.
	/// </summary>
	public class cLoginTools
	{
		public cLoginTools()
		{
		}

		/// <summary>
		/// Login, vraci exit status login operace
		/// </summary>
		/// <returns></returns>
		public static bool Login(bool autologin)
		{
			bool result = false;
			// Offline mode needs no credentials: a fresh Guid becomes the session ID, and login
			// always succeeds.
			if (Enviroment.BezimBezDatabaze)
			{
				CYVETO.CYVETOFramework.Session.Current.NastavSiNoveSessionID(System.Guid.NewGuid(), "CYVETO.Rights.cLoginTools.Login.BezimBezDatabaze[NewGuid]", null);
				SplashScreen.HideForm();
				result = true;
			}
			else
			{
				string loggedUser = null;
				string[] loggedRoles = null;
				// When automatic sign-on succeeds, its user and roles (joined with commas) are
				// handed to the login form.
				bool loggedIn = Client.SSOOracleUtils.PrihlasitAutomaticky(ref loggedUser, ref loggedRoles);

				try
				{
					bool again = false;
					int retry = 0;
					again = true;
					// The dialog is shown again while the user presses OK, no session exists and
					// retry is below 3. retry is 0, 1, 2 and then 3 on successive passes, so the
					// dialog can appear up to four times.
					while (again)
					{
						using (frmLogin frm = new frmLogin())
						{
							frm.AutoLogin = autologin;
							frm.LDAPLogin = loggedIn;
							if (loggedIn)
							{
								frm.LDAPUser = loggedUser;
								frm.LDAPRoles = String.Join(",", loggedRoles);
							}

							frm.NactiLogin();
							// For automatic login or an automat user, NactiLogin may already have
							// opened a session; if it did, no dialog is shown.
							if (frm.IsAutoLogin || (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Automat && CYVETO.Sys.AvTrace.Automat.AutomatickyZalogovat))
								result = (! Session.Current.ID.IsNull);

							again = (! result);

							// login dialog ukazu opakovane, dokud se uzivatel neprihlasi
							if (again)
								again = ((frm.ShowAsDialog() == System.Windows.Forms.DialogResult.OK) && Session.Current.ID.IsNull && retry < 3);
						}
						retry++;
					}

					// uspesne zaloging
					result = (! Session.Current.ID.IsNull);
					if (result)
					{
						string softID = CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString();
						CYVETO.CYVETOFramework.cActiveUsersSingl_Proxy.NewUser(
							Session.Current.ID.ToString(),
							Session.Current.LoginName.ToString(),
							Session.Current.CUzivatel_id.ToString(),
							Session.Current.JmenoZamestnance.ToString(),
							Session.Current.CisloStrediska.ToString(),
							Session.Current.NazevStrediska.ToString(),
							System.Environment.UserDomainName,
							System.Environment.MachineName,
							System.Environment.UserName,
							softID);
					}
				}
				catch(Exception ex)
				{
					// Errors are reported along with the session details; result keeps whatever
					// value it had when the exception was thrown.
					CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
				}

			
			}

			return result;
		}

		public static void Logout()
		{
			if (! Enviroment.BezimBezDatabaze)
			{
				if (! Session.Current.ID.IsNull)
				{
					//znovu nastavim na aktivniho po delete, probehne chyba, ze chci vymazat sam sebe
					//tak delam tohle
					cActiveUsersSingl_Proxy.AkcePriDeleteKillUser(Session.Current.ID, false);
					// The old ID is kept because the session ID is cleared next, but the load,
					// delete and removal below still need it.
					DBGuid oldID = Session.Current.ID;
					CYVETO.CYVETOFramework.Session.Current.NastavSiNoveSessionID((DBGuid)(string)null, "CYVETO.Rights.cLoginTools.Logout", null);
					cLogin cLDel = new cLogin();
					cLDel = (cLogin)cLDel.ClientLoad(oldID.ToString());
					cLDel.ClientDelete(oldID.ToString());
					cLDel = null;
					cActiveUsersSingl_Proxy.DeleteUser(oldID);
				}
			}
		}
	}
}
