using System;
using System.Security.Cryptography.X509Certificates;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.Rights
{
    /// <summary>
    /// Prihlaseni certifikatem: platny certifikat (overeny retezec, volajici overil privatni klic) prihlasi
    /// uzivatele, jehoz prihlasovaci jmeno je jmeno drzitele certifikatu (CN), bez hesla.
    /// </summary>
    public class cLoginSingl_Proxy
    {
        private cLoginSingl_Proxy()
        {
        }

        /// <summary>
        /// Vrati ID nove relace; neplatny certifikat nebo neznamy uzivatel skonci chybou.
        /// </summary>
        public static DBGuid ZalogujUzivatelePresCertifikat(X509Certificate2 certifikat, cLogin login)
        {
            if (certifikat == null)
                throw new ArgumentNullException("certifikat");
            if (DateTime.Now < certifikat.NotBefore || DateTime.Now > certifikat.NotAfter || !certifikat.Verify())
                throw new Exception("Certifikát " + certifikat.Subject + " není platný.");

            string jmeno = certifikat.GetNameInfo(X509NameType.SimpleName, false);
            if (string.IsNullOrEmpty(jmeno))
                throw new Exception("Certifikát " + certifikat.Subject + " neobsahuje jméno držitele.");

            login.Login = new Cipher().Encrypt(jmeno);
            login.Heslo = DBString.Null;
            login.Trusted = true;
            login.Identity = certifikat.Thumbprint;
            return login.ClientSave();
        }
    }
}
