using System;
using System.Collections.Generic;

namespace CYVETO.Sys
{
    /// <summary>
    /// Mereni doby akci klienta pro okno frmCYVETOOptimalizationLog (Ctrl+Alt+O+P). Hlavicka (BeginHeader)
    /// sdruzuje akce (BeginAction) spustene ve stejnem vlakne, dokud je otevrena; zaznamy jsou v poradi
    /// spusteni, uroven (odsazeni) je pocet otevrenych zaznamu vlakna pri spusteni.
    /// </summary>
    public static class CYVETOOptimalizationLog
    {
        public enum ActionTypeEnum
        {
            Other,
            Init,
            FormLoad,
            AgendaForm,
            NacitaniPodkladu,
            Activity,
            Synchronize
        }

        /// <summary>
        /// Akce ukoncena s skrytRychlou = true, ktera trvala kratceji, se v logu neukazuje.
        /// </summary>
        public const int MinimalniCasZobrazeniMs = 20;

        private static readonly object zamek = new object();
        private static Dictionary<Guid, CYVETOLogItem> log = new Dictionary<Guid, CYVETOLogItem>();

        [ThreadStatic]
        private static List<Guid> otevrene;

        /// <summary>
        /// Okno logu je otevrene (nastavuje okno).
        /// </summary>
        public static bool IsFrmCYVETOOptimalizationLogVisible { get; set; }

        /// <summary>
        /// Cas posledni zmeny logu (zahajeni, ukonceni, smazani); okno podle nej pozna, ze ma co obnovit.
        /// </summary>
        public static DateTime LastRecord { get; private set; }

        public static Guid BeginHeader(object sender, string metoda, string text)
        {
            return BeginHeader(sender, metoda, text, false);
        }

        /// <summary>
        /// Zahaji hlavicku; skryta hlavicka se v okne neukazuje, jeji akce ano.
        /// </summary>
        public static Guid BeginHeader(object sender, string metoda, string text, bool skryta)
        {
            return zahaj(sender, metoda, text, ActionTypeEnum.Other, true, skryta);
        }

        public static void EndHeader(Guid id)
        {
            ukonci(id, -1, false);
        }

        public static Guid BeginAction(object sender, string metoda, string text)
        {
            return BeginAction(sender, metoda, text, ActionTypeEnum.Other);
        }

        public static Guid BeginAction(object sender, string metoda, string text, ActionTypeEnum typAkce)
        {
            return zahaj(sender, metoda, text, typAkce, false, false);
        }

        public static void EndAction(Guid id)
        {
            ukonci(id, -1, false);
        }

        /// <summary>
        /// Ukonci akci; pocetZaznamu -1 = bez poctu. skrytRychlou: akce kratsi nez MinimalniCasZobrazeniMs se skryje.
        /// </summary>
        public static void EndAction(Guid id, int pocetZaznamu, bool skrytRychlou)
        {
            ukonci(id, pocetZaznamu, skrytRychlou);
        }

        /// <summary>
        /// Kopie logu v poradi spusteni.
        /// </summary>
        public static Dictionary<Guid, CYVETOLogItem> GetLog()
        {
            lock (zamek)
            {
                return new Dictionary<Guid, CYVETOLogItem>(log);
            }
        }

        public static void ClearLog()
        {
            lock (zamek)
            {
                log = new Dictionary<Guid, CYVETOLogItem>();
                LastRecord = DateTime.Now;
            }
        }

        private static Guid zahaj(object sender, string metoda, string text, ActionTypeEnum typAkce, bool hlavicka, bool skryty)
        {
            if (otevrene == null)
                otevrene = new List<Guid>();
            CYVETOLogItem polozka = new CYVETOLogItem(sender == null ? "" : sender.GetType().FullName, metoda, text, typAkce, hlavicka, otevrene.Count);
            polozka.Hidden = skryty;
            Guid id = Guid.NewGuid();
            otevrene.Add(id);
            lock (zamek)
            {
                log.Add(id, polozka);
                LastRecord = DateTime.Now;
            }
            return id;
        }

        private static void ukonci(Guid id, int pocetZaznamu, bool skrytRychlou)
        {
            if (otevrene != null)
                otevrene.Remove(id);
            lock (zamek)
            {
                CYVETOLogItem polozka;
                if (!log.TryGetValue(id, out polozka))
                    return;
                polozka.Ukonci(pocetZaznamu);
                if (skrytRychlou && polozka.GetTotalTime().TotalMilliseconds < MinimalniCasZobrazeniMs)
                    polozka.Hidden = true;
                LastRecord = DateTime.Now;
            }
        }
    }
}
