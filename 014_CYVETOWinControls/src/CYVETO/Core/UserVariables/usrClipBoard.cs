using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.CYVETOFramework.TransparentProxy;

namespace CYVETO.Core.UserVariables
{
    /// <summary>
    /// Uzivatelske schranky: pojmenovane hodnoty prihlaseneho uzivatele. Ukladaji se do jeho
    /// uzivatelskych nastaveni (AvClientUserConfigSingl, klic UzivatelskeSchranky\nazev), v pameti
    /// se drzi jen jejich kopie, kterou odhlaseni zahodi (FlushCache). Nazev se uklada zakodovany
    /// (Uri.EscapeDataString), aby oddelovac seznamu '|' ani zpetne lomitko klice nebyly v nazvu omezenim.
    /// </summary>
    public static class usrClipBoard
    {
        private const string klicSchranek = "UzivatelskeSchranky";
        private const char oddelovac = '|';

        private static readonly object locker = new object();
        private static Dictionary<string, string> schranky = null;

        /// <summary>
        /// Nazvy schranek uzivatele.
        /// </summary>
        public static string[] Nazvy
        {
            get
            {
                lock (locker)
                {
                    return nactene().Keys.ToArray();
                }
            }
        }

        /// <summary>
        /// Hodnota schranky nazev, nebo null, kdyz schranka neni.
        /// </summary>
        public static string Vrat(string nazev)
        {
            lock (locker)
            {
                string hodnota;
                return nactene().TryGetValue(nazev, out hodnota) ? hodnota : null;
            }
        }

        /// <summary>
        /// Nastavi hodnotu schranky nazev (null schranku smaze) v nastavenich uzivatele.
        /// </summary>
        public static void Nastav(string nazev, string hodnota)
        {
            if (string.IsNullOrEmpty(nazev))
                throw new ArgumentException("Neplatný název schránky: " + nazev);
            lock (locker)
            {
                Dictionary<string, string> dic = nactene();
                if (hodnota == null)
                    dic.Remove(nazev);
                else
                    dic[nazev] = hodnota;
                AvClientUserConfigSingl.SetProperty(klicSchranek + "\\" + Uri.EscapeDataString(nazev), hodnota);
                AvClientUserConfigSingl.SetProperty(klicSchranek, string.Join(oddelovac.ToString(), dic.Keys.Select(Uri.EscapeDataString).ToArray()));
            }
        }

        /// <summary>
        /// Zahodi schranky drzene v pameti (pri odhlaseni); dalsi uzivatel si nacte sve.
        /// </summary>
        public static void FlushCache()
        {
            lock (locker)
            {
                schranky = null;
            }
        }

        private static Dictionary<string, string> nactene()
        {
            if (schranky == null)
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                string nazvy = AvClientUserConfigSingl.GetProperty(klicSchranek, "");
                foreach (string ulozeny in nazvy.Split(new char[] { oddelovac }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string hodnota = AvClientUserConfigSingl.GetProperty(klicSchranek + "\\" + ulozeny, (string)null);
                    if (hodnota != null)
                        dic[Uri.UnescapeDataString(ulozeny)] = hodnota;
                }
                schranky = dic;
            }
            return schranky;
        }
    }
}
