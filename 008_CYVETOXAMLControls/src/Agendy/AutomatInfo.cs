using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CYVETO.Sys;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Parametry a zaznam behu automatu (Automat): pocet cyklu, prodleva, agendy a limit spustenych agend
    /// jsou z nastaveni AvTrace.Automat; zpravy o krocich se sbiraji a na konci ulozi do souboru.
    /// </summary>
    public static class AutomatInfo
    {
        private static readonly List<string> zpravy = new List<string>();

        public static int PocetCyklu
        {
            get { return AvTrace.Automat.PocetCyklu; }
        }

        /// <summary>
        /// Prodleva mezi kroky automatu v milisekundach.
        /// </summary>
        public static int Prodleva
        {
            get { return AvTrace.Automat.Prodleva; }
        }

        public static int MaxPocetAgend
        {
            get { return AvTrace.Automat.MaxPocetAgend; }
        }

        /// <summary>
        /// ID agend, ktere automat postupne otevira; bez nastaveni zadne.
        /// </summary>
        public static string[] Agendy
        {
            get { return AvTrace.Automat.Agendy ?? new string[0]; }
        }

        /// <summary>
        /// Smaze zpravy predchoziho behu.
        /// </summary>
        public static void Reset()
        {
            lock (zpravy)
                zpravy.Clear();
        }

        /// <summary>
        /// Zapise zpravu o kroku id (s casem a pripadnou chybou); doLoguAutomatu zapise zpravu
        /// i do logu automatu v trasovani (AvTrace.WriteToAutomatLog).
        /// </summary>
        public static void ZapisZpravu(string id, string text, bool doLoguAutomatu, Exception ex)
        {
            string zprava = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " | " + id + " | " + text;
            if (ex != null)
                zprava += " | " + ex.GetType().FullName + ": " + ex.Message;
            lock (zpravy)
                zpravy.Add(zprava);
            if (doLoguAutomatu)
                AvTrace.WriteToAutomatLog(id, ex == null ? text : text + ": " + ex.Message);
        }

        /// <summary>
        /// Ulozi zpravy do souboru nazevSouboru v adresari; bez nazvu do Automat_rrrrMMdd_HHmmss.txt.
        /// </summary>
        public static void UlozZpravyDoSouboru(string nazevSouboru, string adresar)
        {
            if (string.IsNullOrEmpty(nazevSouboru))
                nazevSouboru = "Automat_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
            lock (zpravy)
                File.WriteAllLines(Path.Combine(adresar, nazevSouboru), zpravy.ToArray(), Encoding.UTF8);
        }
    }
}
