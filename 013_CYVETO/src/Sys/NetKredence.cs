using System;
using System.IO;
using System.Net;
using System.Xml;

namespace CYVETO.Sys
{
    /// <summary>
    /// Sitove prihlasovaci udaje klienta pro web proxy, pres kterou jde spojeni na aplikacni server.
    /// </summary>
    public static class NetKredence
    {
        /// <summary>
        /// Zkusi spojeni na aplikacni server pres vychozi web proxy. Kdyz proxy chce prihlaseni (407),
        /// nastavi ji udaje z client.config (misc proxyUserName/proxyPassword/proxyDomain), jinak udaje
        /// prihlaseneho uzivatele Windows. adresa null: adresa prvniho endpointu (WCF) nebo wellknown
        /// (remoting) z client.config; bez ni neni co testovat.
        /// </summary>
        public static void OtestujProxy(string adresa)
        {
            if (adresa == null)
                adresa = adresaServeru();
            if (string.IsNullOrEmpty(adresa) || !adresa.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                return;

            IWebProxy proxy = WebRequest.DefaultWebProxy;
            if (proxy == null || proxy.IsBypassed(new Uri(adresa)))
                return;

            try
            {
                HttpWebRequest pozadavek = (HttpWebRequest)WebRequest.Create(adresa);
                pozadavek.Proxy = proxy;
                pozadavek.Timeout = 15000;
                using (pozadavek.GetResponse())
                {
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse odpoved = ex.Response as HttpWebResponse;
                if (odpoved == null || odpoved.StatusCode != HttpStatusCode.ProxyAuthenticationRequired)
                    return;
                if (!string.IsNullOrEmpty(AvTrace.ProxyUserName))
                    proxy.Credentials = new NetworkCredential(AvTrace.ProxyUserName, AvTrace.ProxyPassword, AvTrace.ProxyDomain);
                else
                    proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            }
        }

        private static string adresaServeru()
        {
            string soubor = Path.Combine(SharedFramework.GetAppPath(), AvTrace.FileNameClientConfigApplicationIdentifier);
            if (!File.Exists(soubor))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(soubor);
            XmlNode uzel = doc.SelectSingleNode("/configuration/system.serviceModel/client/endpoint/@address")
                ?? doc.SelectSingleNode("/configuration/system.runtime.remoting/application/client/wellknown/@url");
            return uzel != null ? uzel.Value : null;
        }
    }
}
