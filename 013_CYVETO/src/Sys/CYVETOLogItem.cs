using System;
using System.Windows.Media;

namespace CYVETO.Sys
{
    /// <summary>
    /// Jeden zaznam CYVETOOptimalizationLog: hlavicka nebo akce, jeji zacatek, konec a pocet zaznamu.
    /// </summary>
    public class CYVETOLogItem
    {
        /// <summary>
        /// Od teto doby (ms) je akce v okne oranzove, od CasChybyMs cervene.
        /// </summary>
        public const int CasVarovaniMs = 500;
        public const int CasChybyMs = 2000;

        private DateTime? konec;

        public CYVETOLogItem(string odesilatel, string metoda, string text, CYVETOOptimalizationLog.ActionTypeEnum typAkce, bool hlavicka, int level)
        {
            this.Odesilatel = odesilatel;
            this.Metoda = metoda;
            this.Text = text;
            this.TypAkce = typAkce;
            this.Hlavicka = hlavicka;
            this.Level = level;
            this.Start = DateTime.Now;
            this.RecordCount = -1;
        }

        public string Odesilatel { get; private set; }
        public string Metoda { get; private set; }
        public string Text { get; private set; }
        public CYVETOOptimalizationLog.ActionTypeEnum TypAkce { get; private set; }
        public bool Hlavicka { get; private set; }
        public int Level { get; private set; }
        public DateTime Start { get; private set; }
        public bool Hidden { get; set; }

        /// <summary>
        /// Pocet zpracovanych zaznamu; -1 = bez poctu.
        /// </summary>
        public int RecordCount { get; private set; }

        public bool Ukonceno
        {
            get { return konec.HasValue; }
        }

        public void Ukonci(int pocetZaznamu)
        {
            konec = DateTime.Now;
            RecordCount = pocetZaznamu;
        }

        /// <summary>
        /// Doba trvani; u neukoncene akce doba od zacatku do ted.
        /// </summary>
        public TimeSpan GetTotalTime()
        {
            return (konec ?? DateTime.Now) - Start;
        }

        /// <summary>
        /// Barva radku a poznamky: tooltip nese puvod (trida.metoda, typ akce), paragraph upozorneni na
        /// neukoncenou nebo dlouhou akci. Hlavicka je cerna, pomale akce oranzove/cervene.
        /// </summary>
        public void GetWarningTextAndBrush(ref SolidColorBrush brush, ref string noteToolTip, ref string noteParagraph)
        {
            noteToolTip = Odesilatel + "." + Metoda + (Hlavicka ? "" : " (" + TypAkce + ")");
            double ms = GetTotalTime().TotalMilliseconds;
            if (Hlavicka)
                brush = new SolidColorBrush(Color.FromRgb(0, 0, 0));
            if (!Ukonceno)
            {
                brush = new SolidColorBrush(Color.FromRgb(0, 0, 200));
                noteParagraph = "Akce dosud neskončila.";
            }
            else if (ms >= CasChybyMs)
            {
                brush = new SolidColorBrush(Color.FromRgb(200, 0, 0));
                noteParagraph = "Akce trvala déle než " + CasChybyMs + " ms.";
            }
            else if (ms >= CasVarovaniMs)
            {
                brush = new SolidColorBrush(Color.FromRgb(230, 120, 0));
                noteParagraph = "Akce trvala déle než " + CasVarovaniMs + " ms.";
            }
        }
    }
}
