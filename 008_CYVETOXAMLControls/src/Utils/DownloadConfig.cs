using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Interop;

using CYVETO.Sys;

namespace CYVETO.XAMLControls.Utils
{
    /// <summary>
    /// Ziskani klientske konfigurace (client.config) pro WPF klienta.
    /// </summary>
    public static class DownloadConfig
    {
        /// <summary>
        /// Vrati text client.config. Aplikace v prohlizeci (XBAP) nema vlastni adresar, soubor se
        /// proto stahne ze stejneho mista, odkud byla aplikace spustena; jinak se precte z adresare
        /// aplikace. Kdyz soubor v adresari aplikace neni, vrati null.
        /// </summary>
        public static string ClientConfig()
        {
            if (BrowserInteropHelper.IsBrowserHosted && BrowserInteropHelper.Source != null)
            {
                using (WebClient webClient = new WebClient())
                {
                    webClient.Encoding = Encoding.UTF8;
                    return webClient.DownloadString(new Uri(BrowserInteropHelper.Source, "client.config"));
                }
            }

            string soubor = Path.Combine(SharedFramework.GetAppPath(), AvTrace.FileNameClientConfigApplicationIdentifier);
            if (!File.Exists(soubor))
                return null;
            return File.ReadAllText(soubor);
        }
    }
}
