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

        /// <summary>
        /// Zvetseni pisma formularu (client.config, misc zvetseniFontu); BezZvetseni, bezZvetseni a E100 jsou 100 %.
        /// </summary>
        public enum ZvetseniFontuEnum
        {
            BezZvetseni = 0,
            bezZvetseni = BezZvetseni,
            E100 = BezZvetseni,
            Velky = 1,
            VelkyXL = 2
        }

        /// <summary>
        /// Zvetseni pisma tohoto pocitace: atribut zvetseniFontu elementu misc v client.config (nazev hodnoty
        /// ZvetseniFontuEnum bez ohledu na velikost pismen); chybi-li nebo je neznamy, BezZvetseni.
        /// </summary>
        public static ZvetseniFontuEnum GetZvetseniFontu()
        {
            ZvetseniFontuEnum zvetseni;
            string hodnota = CYVETO.Sys.AvTrace.GetMiscParam("zvetseniFontu");
            if (hodnota != null && Enum.TryParse(hodnota, true, out zvetseni) && Enum.IsDefined(typeof(ZvetseniFontuEnum), zvetseni))
                return zvetseni;
            return ZvetseniFontuEnum.BezZvetseni;
        }

        /// <summary>
        /// Perioda (ms) casovace klienta, ktery ozivuje relaci a vyvolava ClientRefreshEvent
        /// (client.config, misc intervalProClientRefreshEvent); vychozi 60000.
        /// </summary>
        public static int IntervalProClientRefreshEvent
        {
            get { return miscCislo("intervalProClientRefreshEvent", 60000); }
        }

        /// <summary>
        /// Nejkratsi odstup (s) dvou oziveni relace na serveru a prubezneho ulozeni nastaveni
        /// (client.config, misc intervalProClientActiveUserRevivalSeconds); vychozi 300, tedy pod limitem
        /// AvTrace.DeleteUserMinutes, po kterem server neozivenou relaci odhlasi.
        /// </summary>
        public static int IntervalProClientActiveUserRevivalSeconds
        {
            get { return miscCislo("intervalProClientActiveUserRevivalSeconds", 300); }
        }

        /// <summary>
        /// Port aplikacniho serveru z adresy v client.config (WCF endpoint, remoting url); bez serveru "".
        /// </summary>
        public static string GetApplicationPort()
        {
            string adresa = CYVETO.Sys.AvTrace.AddressProxyHT;
            int zacatek = adresa == null ? -1 : adresa.IndexOf("://");
            if (zacatek < 0) return "";
            int konecSchematu = adresa.LastIndexOf(' ', zacatek) + 1;
            Uri uri;
            if (!Uri.TryCreate(adresa.Substring(konecSchematu).Trim(), UriKind.Absolute, out uri)) return "";
            return uri.Port < 0 ? "" : uri.Port.ToString();
        }

        /// <summary>
        /// Upozorni uzivatele, ze relace pracuje v jinem ucetnim roce, nez je rok podle casu serveru.
        /// </summary>
        public static void ZobrazUpozorneniNaNeaktualniUcetniRok()
        {
            DBInt ucetniRok = Session.Current.UcetniRok;
            if (Session.Current.ID.IsNull || ucetniRok.IsNull) return;
            int aktualniRok = Enviroment.ServerInfo.Now.Year;
            if (ucetniRok.ToInt32() != aktualniRok)
                CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Pracujete v účetním roce " + ucetniRok.ToInt32() + ", aktuální rok je " + aktualniRok + ".",
                    "Neaktuální účetní rok", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Warning);
        }

        /// <summary>
        /// Castka slovy (pokladni doklad): cela cast cesky v jednom slove, napr. 1234,50 -> "tisícdvěstětřicetčtyři 50/100";
        /// haleře jako zlomek jen kdyz nejsou nulove, zaporna castka s "minus ".
        /// </summary>
        public static string PrevedCisloNaString(decimal cislo)
        {
            decimal absolutni = Math.Abs(Math.Round(cislo, 2));
            long cele = (long)Math.Truncate(absolutni);
            int halere = (int)((absolutni - cele) * 100);
            string text = cele == 0 ? "nula" : slovy(cele);
            if (halere != 0) text += " " + halere.ToString("00") + "/100";
            return (cislo < 0 ? "minus " : "") + text;
        }

        private static readonly string[] jednotky = { "", "jedna", "dva", "tři", "čtyři", "pět", "šest", "sedm", "osm", "devět", "deset",
            "jedenáct", "dvanáct", "třináct", "čtrnáct", "patnáct", "šestnáct", "sedmnáct", "osmnáct", "devatenáct" };
        private static readonly string[] desitky = { "", "", "dvacet", "třicet", "čtyřicet", "padesát", "šedesát", "sedmdesát", "osmdesát", "devadesát" };

        private static string slovy(long cislo)
        {
            string text = "";
            text += rad(cislo / 1000000000 % 1000, "miliarda", "miliardy", "miliard", true);
            text += rad(cislo / 1000000 % 1000, "milion", "miliony", "milionů", false);
            text += rad(cislo / 1000 % 1000, "tisíc", "tisíce", "tisíc", false);
            return text + trojice((int)(cislo % 1000), false);
        }

        // Rad (tisice, miliony, miliardy): 1 ma vlastni tvar, 2-4 tvar pro 2-4, jinak tvar pro 5 a vic.
        private static string rad(long pocet, string jeden, string dvaAzCtyri, string vice, bool zenskyRod)
        {
            if (pocet == 0) return "";
            if (pocet == 1) return jeden;
            return trojice((int)pocet, zenskyRod) + (pocet >= 2 && pocet <= 4 ? dvaAzCtyri : vice);
        }

        private static string trojice(int cislo, bool zenskyRod)
        {
            int sta = cislo / 100;
            int zbytek = cislo % 100;
            string text = sta == 0 ? "" : sta == 1 ? "sto" : sta == 2 ? "dvěstě" : jednotky[sta] + (sta <= 4 ? "sta" : "set");
            if (zbytek < 20)
                text += zenskyRod && zbytek == 2 ? "dvě" : jednotky[zbytek];
            else
                text += desitky[zbytek / 10] + jednotky[zbytek % 10];
            return text;
        }

        private static int miscCislo(string nazev, int vychozi)
        {
            int hodnota;
            string text = CYVETO.Sys.AvTrace.GetMiscParam(nazev);
            return text != null && int.TryParse(text, out hodnota) && hodnota > 0 ? hodnota : vychozi;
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
