using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Obecne pomocne funkce klienta i serveru.
    /// </summary>
    public static class UserFunction
    {
        /// <summary>
        /// Vraci podminku "[sloupec] in ('h1','h2',...)" z hodnot seznamu; apostrofy v hodnotach se zdvoji.
        /// Prazdne hodnoty se vynechaji; kdyz nezbyde zadna, vraci prazdny retezec.
        /// </summary>
        public static string VratVyrazWhereIn(List<string> hodnoty, string sloupec)
        {
            return vratVyrazIn(hodnoty, sloupec);
        }

        /// <summary>
        /// Vraci podminku "[sqlSloupec] in ('h1','h2',...)" z hodnot sloupce idSloupec vsech radku tabulky,
        /// napr. sqlSloupec "HL.ID not" da "HL.ID not in (...)". Prazdne hodnoty se vynechaji; kdyz nezbyde
        /// zadna, vraci prazdny retezec. Smazane radky se neberou; jenZmeneneRadky: jen pridane a zmenene radky.
        /// </summary>
        public static string VratVyrazWhereIn(this DataTable tabulka, string idSloupec, string sqlSloupec, bool jenZmeneneRadky)
        {
            List<string> hodnoty = new List<string>();
            if (tabulka != null)
            {
                foreach (DataRow row in tabulka.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    if (jenZmeneneRadky && row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified) continue;
                    if (row[idSloupec] != DBNull.Value)
                        hodnoty.Add(row[idSloupec].ToString());
                }
            }
            return vratVyrazIn(hodnoty, sqlSloupec);
        }

        /// <summary>
        /// Text parametru na bool: "true", "1", "A", "ano", "Y", "yes" (bez ohledu na velikost) je true, jinak false.
        /// </summary>
        public static bool GetBoolFromString(string hodnota)
        {
            if (hodnota == null) return false;
            switch (hodnota.Trim().ToLowerInvariant())
            {
                case "true":
                case "1":
                case "a":
                case "ano":
                case "y":
                case "yes":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Kontrola IC: 8 cislic, posledni je kontrolni (vahy 8 az 2, modulo 11).
        /// </summary>
        public static bool KontrolaICO(string ico)
        {
            if (ico == null || !Regex.IsMatch(ico, "^[0-9]{8}$")) return false;
            int soucet = 0;
            for (int i = 0; i < 7; i++)
                soucet += (ico[i] - '0') * (8 - i);
            int zbytek = soucet % 11;
            int kontrolni = zbytek == 0 ? 1 : (zbytek == 1 ? 0 : 11 - zbytek);
            return ico[7] - '0' == kontrolni;
        }

        /// <summary>
        /// Kontrola tuzemskeho cisla uctu "[predcisli-]cislo[/banka]": predcisli do 6 cislic, cislo 2 az 10
        /// cislic, obe casti vyhovuji vazenemu modulu 11.
        /// </summary>
        public static bool KontrolaBankovniUcet(string ucet)
        {
            if (ucet == null) return false;
            Match m = Regex.Match(ucet.Trim(), "^(?:([0-9]{1,6})-)?([0-9]{2,10})(?:/[0-9]{4})?$");
            if (!m.Success) return false;
            return modulo11(m.Groups[1].Value) && modulo11(m.Groups[2].Value) && m.Groups[2].Value.Trim('0').Length > 0;
        }

        private static bool modulo11(string cislice)
        {
            int[] vahy = { 6, 3, 7, 9, 10, 5, 8, 4, 2, 1 };
            int soucet = 0;
            for (int i = 0; i < cislice.Length; i++)
                soucet += (cislice[i] - '0') * vahy[vahy.Length - cislice.Length + i];
            return soucet % 11 == 0;
        }

        /// <summary>
        /// Kontrola IBAN: prvni ctyri znaky na konec, pismena na cisla (A = 10 ...), zbytek po deleni 97 je 1.
        /// </summary>
        public static bool KontrolaBankovniUcetIBAN(string iban)
        {
            if (iban == null) return false;
            string s = iban.Replace(" ", "").ToUpperInvariant();
            if (s.Length < 5 || !Regex.IsMatch(s, "^[A-Z]{2}[0-9]{2}[A-Z0-9]+$")) return false;
            s = s.Substring(4) + s.Substring(0, 4);
            int zbytek = 0;
            foreach (char c in s)
            {
                int hodnota = char.IsDigit(c) ? c - '0' : c - 'A' + 10;
                zbytek = (hodnota > 9 ? zbytek * 100 : zbytek * 10) + hodnota;
                zbytek %= 97;
            }
            return zbytek == 1;
        }

        /// <summary>
        /// Datum podle masky: RRRR rok, MM mesic, DD den (napr. "DD.MM.RRRR" da "31.12.2024").
        /// </summary>
        public static string DateTimeFormat(DateTime datum, string maska)
        {
            return maska.Replace("RRRR", datum.Year.ToString("0000")).Replace("MM", datum.Month.ToString("00")).Replace("DD", datum.Day.ToString("00"));
        }

        /// <summary>
        /// Datum a cas pro porovnani v podmince (SQL i DataView), nezavisle na jazyku serveru.
        /// </summary>
        public static string GetDateTimeWhere(DateTime datum)
        {
            return datum.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Hodnota (typicky text z formulare) prevedena na typ vlastnosti: DB typy (DBString, DBGuid ...)
        /// pres jejich konverzi z textu, ostatni pres Convert; prazdna hodnota je Null / null.
        /// </summary>
        public static object ConvertCustomDataTypes(object hodnota, Type typ)
        {
            bool prazdna = hodnota == null || hodnota == DBNull.Value || hodnota.ToString().Length == 0;
            if (typeof(IAvDataType).IsAssignableFrom(typ))
            {
                if (prazdna) return typ.GetField("Null").GetValue(null);
                if (typ.IsInstanceOfType(hodnota)) return hodnota;
                return typ.GetMethod("op_Implicit", new Type[] { typeof(string) }).Invoke(null, new object[] { hodnota.ToString() });
            }
            Type zaklad = Nullable.GetUnderlyingType(typ);
            if (prazdna)
                return (zaklad != null || !typ.IsValueType) ? null : Activator.CreateInstance(typ);
            zaklad = zaklad ?? typ;
            if (zaklad.IsInstanceOfType(hodnota)) return hodnota;
            if (zaklad == typeof(Guid)) return new Guid(hodnota.ToString());
            if (zaklad.IsEnum) return Enum.Parse(zaklad, hodnota.ToString());
            return Convert.ChangeType(hodnota, zaklad);
        }

        private static string vratVyrazIn(List<string> hodnoty, string sloupec)
        {
            StringBuilder seznam = new StringBuilder();
            if (hodnoty != null)
            {
                foreach (string hodnota in hodnoty)
                {
                    if (string.IsNullOrEmpty(hodnota)) continue;
                    if (seznam.Length > 0) seznam.Append(",");
                    seznam.Append("'").Append(hodnota.Replace("'", "''")).Append("'");
                }
            }
            if (seznam.Length == 0) return string.Empty;
            return sloupec + " in (" + seznam + ")";
        }
    }
}
