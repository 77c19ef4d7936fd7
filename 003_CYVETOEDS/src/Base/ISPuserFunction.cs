using System;
using System.Text.RegularExpressions;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Kontroly zadavanych udaju na formularich EDS.
    /// </summary>
    public static class ISPuserFunction
    {
        /// <summary>
        /// Kontrola rodneho cisla "RRMMDD/XXXX" (lomitko nepovinne): datum narozeni (u zen mesic + 50,
        /// od roku 2004 pripadne + 20), desetimistne cislo delitelne 11 (zbytek 10 jen s posledni cislici 0),
        /// devitimistne jen pro narozene pred rokem 1954.
        /// </summary>
        public static bool KontrolaRodneCislo(string rodneCislo)
        {
            if (rodneCislo == null)
                return false;
            Match m = Regex.Match(rodneCislo.Trim(), "^([0-9]{2})([0-9]{2})([0-9]{2})/?([0-9]{3,4})$");
            if (!m.Success)
                return false;
            int rok = int.Parse(m.Groups[1].Value);
            int mesic = int.Parse(m.Groups[2].Value);
            int den = int.Parse(m.Groups[3].Value);
            string koncovka = m.Groups[4].Value;

            if (koncovka.Length == 3)
            {
                // devitimistna cisla se vydavala jen do roku 1953
                if (rok >= 54)
                    return false;
                rok += 1900;
            }
            else
            {
                long cislo = long.Parse(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value + koncovka);
                long zbytek = (cislo / 10) % 11;
                int kontrolni = koncovka[3] - '0';
                if (zbytek == 10 ? kontrolni != 0 : zbytek != kontrolni)
                    return false;
                rok += rok < 54 ? 2000 : 1900;
            }

            if (mesic > 70 && rok >= 2004)
                mesic -= 70;
            else if (mesic > 50)
                mesic -= 50;
            else if (mesic > 20 && rok >= 2004)
                mesic -= 20;
            if (mesic < 1 || mesic > 12 || den < 1)
                return false;
            return den <= DateTime.DaysInMonth(rok, mesic);
        }
    }
}
