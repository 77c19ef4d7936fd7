using System;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Prizpusobeni;
using CYVETO.Rights;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Automaticke prihlaseni (napr. servisniho uzivatele webove sluzby) podle aliasu z nastaveni
    /// automatickeho prihlaseni (SSWAL.config.xml): jmeno, heslo a databaze jsou v nastaveni, prihlaseni
    /// jde na server stejne jako z prihlasovaciho dialogu (cLogin).
    /// </summary>
    public static class AutoLogin
    {
        /// <summary>
        /// Prihlasi uzivatele nastaveni alias a vrati ID nove relace; DBGuid.Null, kdyz alias v nastaveni neni.
        /// Neplatne jmeno nebo heslo skonci chybou serveru.
        /// </summary>
        public static DBGuid Login(string alias)
        {
            CYVETODataProvidersAutologinParamsCollection nastaveni = new CYVETODataProvidersAutologinParamsCollection();
            if (!nastaveni.Exists(alias))
                return DBGuid.Null;
            CYVETODataProviderAutoLoginParams parametry = nastaveni.Get(alias);

            Cipher cipher = new Cipher();
            cLogin login = new cLogin();
            login.Login = cipher.Encrypt(parametry.UserName);
            login.Heslo = cipher.Encrypt(new Password(parametry.Password).Hash);
            login.Trusted = false;
            login.DbName = parametry.DBName;
            login.DbServerName = parametry.DBServerName;
            login.ApplicationIdentifier = CYVETOAplication.Instance.ApplicationIdentifier;
            login.ServerSave();
            return login.ID;
        }
    }
}
