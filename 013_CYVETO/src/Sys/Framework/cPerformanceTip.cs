using System;
using System.Collections.Generic;

namespace CYVETO.Sys.Framework
{
    /// <summary>
    /// Tip na zrychleni: pomala operace klienta (co, kdy, jak dlouho trvala). Tipy se sbiraji v klientovi
    /// a hlavni okno je obcas ulozi do databaze (cPerformanceTipSingle_Proxy).
    /// </summary>
    [Serializable]
    public class cPerformanceTip
    {
        private static readonly List<cPerformanceTip> tipy = new List<cPerformanceTip>();

        public cPerformanceTip(string popis, long dobaMs)
        {
            Popis = popis;
            DobaMs = dobaMs;
            Cas = DateTime.Now;
            lock (tipy)
            {
                tipy.Add(this);
            }
        }

        public string Popis { get; private set; }

        public long DobaMs { get; private set; }

        public DateTime Cas { get; private set; }

        /// <summary>
        /// Tipy zaznamenane od posledniho ulozeni (a zapomene je).
        /// </summary>
        public static List<cPerformanceTip> GetSeznamTipuKUlozeni()
        {
            lock (tipy)
            {
                List<cPerformanceTip> vysledek = new List<cPerformanceTip>(tipy);
                tipy.Clear();
                return vysledek;
            }
        }
    }
}
