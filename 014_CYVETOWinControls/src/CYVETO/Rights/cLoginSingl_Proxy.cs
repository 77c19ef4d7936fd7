using System;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.Rights
{
    /// <summary>
    /// Prihlaseni certifikatem: platny certifikat (overeny retezec, volajici overil privatni klic), jehoz
    /// otisk je v databazi prirazen uzivateli (cUzivatelCertifikat), prihlasi tohoto uzivatele bez hesla.
    /// </summary>
    public class cLoginSingl_Proxy
    {
        private cLoginSingl_Proxy()
        {
        }

        /// <summary>
        /// Vrati ID nove relace; neplatny nebo neprirazeny certifikat skonci chybou.
        /// </summary>
        public static DBGuid ZalogujUzivatelePresCertifikat(X509Certificate2 certifikat, cLogin login)
        {
            if (certifikat == null)
                throw new ArgumentNullException("certifikat");
            if (DateTime.Now < certifikat.NotBefore || DateTime.Now > certifikat.NotAfter || !certifikat.Verify())
                throw new Exception("Certifikát " + certifikat.Subject + " není platný.");

            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cUzivatelCertifikat", DBGuid.Null,
                parms: new CYVETODataCommunication.CYVETODataProviderParameters("thumbprint", certifikat.Thumbprint));
            if (dt.Rows.Count == 0)
                throw new Exception("User does not exists or invalid password");

            login.Login = new Cipher().Encrypt(dt.Rows[0]["login"].ToString());
            login.Heslo = DBString.Null;
            login.Trusted = true;
            login.Identity = certifikat.Thumbprint;
            return login.ClientSave();
        }
    }
}
