using System.IO;
using System.Web.Services.Protocols;
using System.Xml;

namespace CYVETO.Sys
{
    /// <summary>
    /// Adresy webovych sluzeb klienta.
    /// </summary>
    public static class WebServicesUtils
    {
        /// <summary>
        /// Adresa sluzby: endpoint client.config pojmenovany jmenem tridy sluzby
        /// (system.serviceModel/client/endpoint[@name]), jinak adresa, kterou ma proxy sluzby.
        /// </summary>
        public static string VratAdresuWeServisu(SoapHttpClientProtocol sluzba)
        {
            string soubor = Path.Combine(SharedFramework.GetAppPath(), AvTrace.FileNameClientConfigApplicationIdentifier);
            if (File.Exists(soubor))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(soubor);
                XmlNode adresa = doc.SelectSingleNode("/configuration/system.serviceModel/client/endpoint[@name=\"" + sluzba.GetType().Name + "\"]/@address");
                if (adresa != null && adresa.Value != "")
                    return adresa.Value;
            }
            return sluzba.Url;
        }
    }
}
