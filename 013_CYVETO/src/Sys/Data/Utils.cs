using System;
using System.Net;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;

namespace CYVETO.Sys.Data
{
    /// <summary>
    /// Drobne pomucky: cekaci kurzor, prihlaseni k web proxy, vypis velikosti pameti.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Zapne/vypne cekaci kurzor pro celou aplikaci (WinForms, u WPF rozhrani i WPF kurzor).
        /// </summary>
        public static void UseWaitCursor(bool pouzit)
        {
            Application.UseWaitCursor = pouzit;
            Cursor.Current = pouzit ? Cursors.WaitCursor : Cursors.Default;
            if (CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.WPF
                || CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.XBAP)
                useWaitCursorWpf(pouzit);
        }

        // oddeleno, aby se WPF typy nenacitaly ve WinForms klientovi
        private static void useWaitCursorWpf(bool pouzit)
        {
            System.Windows.Input.Mouse.OverrideCursor = pouzit ? System.Windows.Input.Cursors.Wait : null;
        }

        /// <summary>
        /// Nastavi prihlasovaci udaje vychozi web proxy (server, nastaveni misc/proxyUserName v configu).
        /// </summary>
        public static void SetWebProxyCreditial(string userName, string password, string domain)
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            if (proxy != null)
                proxy.Credentials = new NetworkCredential(userName, password, domain);
        }

        /// <summary>
        /// Pocet bajtu citelne (B, kB, MB, GB).
        /// </summary>
        public static string BytesCountToString(long pocetBajtu)
        {
            string[] jednotky = { "B", "kB", "MB", "GB", "TB" };
            double hodnota = pocetBajtu;
            int i = 0;
            while (Math.Abs(hodnota) >= 1024 && i < jednotky.Length - 1)
            {
                hodnota /= 1024;
                i++;
            }
            return hodnota.ToString(i == 0 ? "0" : "0.00") + " " + jednotky[i];
        }
    }
}
