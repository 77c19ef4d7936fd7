using System;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.Sys;
using CYVETO.CYVETOFramework;


namespace CYVETO.Client
{
    /// <summary>
    /// Automatické přihlášení uživatele přes Oracle SSO.
    /// </summary>
    public class SSOOracleUtils
    {
        #region SSO

        #region Privatni
        private static string SSOUserGuid = null;
        private static string SSOUserName = null;
        #endregion

        public SSOOracleUtils()
        {
        }

        /// <summary>
        /// Pokud je uživatel přihlášen do oracle SSO serveru pak zajistí a vrací jeho jméno a jeho role v rámci nasí webové aplikace.
        /// </summary>
        /// <param name="userName">Přihlašovací jméno do oracle SSO serveru</param>
        /// <param name="role">Všechny role v rámci naší webové aplikace kterou uživatel může využívat</param>
        /// <returns>True - uživatel je přihlášen v rámci SSO protokolem, jinak false</returns>
        public static bool PrihlasitAutomaticky(ref string userName, ref string[] role)
        {
            bool jeAutomatickePihlaseni = false;

            userName = null;
            role = null;

            if (SSOUserGuid != null && SSOUserGuid.Length > 0)
            {

                CYVETO.Sys.ORACLE.SSOWebService.ZbapaModel clientForService =
                    new CYVETO.Sys.ORACLE.SSOWebService.ZbapaModel();
                string WebServiceUrl =
                    WebServicesUtils.VratAdresuWeServisu(clientForService);
                clientForService.Url = WebServiceUrl;
                clientForService.CookieContainer = new System.Net.CookieContainer();

                clientForService.bindApplication("X", "Y");
                role = clientForService.listUserRoles("X", SSOUserName);
                userName = SSOUserName;

                if (SSOUserName != null && role != null)
                {
                    string seznamRoli = "";
                    foreach (string roleItem in role)
                        seznamRoli += roleItem + ", ";

                    string msg = "Tato zpráva slouží pouze k ladícímu účelu: Uživatel: "
                                            + SSOUserName + ", nalezeno rolí "
                                            + role.Length.ToString() + " (" + seznamRoli + ").";
                    AvTrace.WriteToTrace(msg, null, "");
                    if (Enviroment.JsemNaProseku())
                    {
                        if (SplashScreen.IsShowed)
                            SplashScreen.HideForm();

                        AvMessageBox.Show(msg);
                    }
                }

                jeAutomatickePihlaseni = true;
            }


            return jeAutomatickePihlaseni;

        }

        private static string prevedCislaNaString(string vstup)
        {
            string ret = null;
            int index = 0;

            /// v html webove adrese muze zacinat vsechno za znakem #
            if (vstup.IndexOf("#") != -1)
                vstup = vstup.Substring(0, vstup.IndexOf("#"));

            byte[] retByte = new byte[vstup.Length / 3];
            while (index < vstup.Length)
            {
                string s = vstup.Substring(index, 3);
                if (s.IndexOf("#") != -1)
                    break;
                retByte[index / 3] = Convert.ToByte(s);
                index += 3;
            }
            ret = System.Text.Encoding.ASCII.GetString(retByte);


            return ret;
        }

        /// <summary>
        /// Zajistuje prevedeni responsu z webove aplikace, ted jsou type decimal jako jednotlive
        /// a rozdeli je na userGuid a useName
        /// </summary>
        /// <param name="ParametryProSSO">Text "parzwebu=" následovaný trojicemi číslic s ASCII kódy znaků</param>
        public static void ZpracujParametryZWebuSSO(string ParametryProSSO)
        {
            try
            {
                if (ParametryProSSO.Length > 50)
                {
                    if (SplashScreen.IsShowed)
                        SplashScreen.HideForm();

                    string strToc = ParametryProSSO.Replace("parzwebu=", "");
                    strToc = prevedCislaNaString(strToc);

                    /// OSSO-USERNAME
                    string strPrvyCast = strToc.Substring(strToc.IndexOf("OSSO-USERNAME_value_"));
                    strPrvyCast = strPrvyCast.Replace("OSSO-USERNAME_value_", "");
                    int indexZadikuNaZpravuOStavu = strPrvyCast.IndexOf("_key_");
                    if (indexZadikuNaZpravuOStavu != -1)
                        strPrvyCast = strPrvyCast.Substring(0, indexZadikuNaZpravuOStavu);

                    /// OSSO-USER-GUID
                    string strDruhyCast = strToc.Substring(strToc.IndexOf("OSSO-USER-GUID_value_"));
                    strDruhyCast = strDruhyCast.Replace("OSSO-USER-GUID_value_", "");
                    indexZadikuNaZpravuOStavu = strDruhyCast.IndexOf("_key_");
                    if (indexZadikuNaZpravuOStavu != -1)
                        strDruhyCast = strDruhyCast.Substring(0, indexZadikuNaZpravuOStavu);

                    SSOUserGuid = strDruhyCast;
                    SSOUserName = strPrvyCast;
                }
            }
            catch (Exception ex)
            {
                WinControls.Basic.AvMessageBox.Show(ex.ToString());
            }
        }
        #endregion

    }
}
