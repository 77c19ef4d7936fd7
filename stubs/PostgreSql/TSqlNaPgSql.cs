// Stand-in for SQL Server over PostgreSQL: turns the few T-SQL forms that the code's SQL text uses into PostgreSQL.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace CYVETO.StandIn.PostgreSql
{
    /// <summary>
    /// Převod T-SQL textu, který skládá kód (where, join, select, orderby, KompletniDotaz), do PostgreSQL:
    /// [hranaté závorky], (nolock), TOP n, ISNULL, LEN, GETDATE(), N'...', @@IDENTITY/SCOPE_IDENTITY(),
    /// CONVERT(typ, výraz[, styl]) a jednotky DATEDIFF/DATEADD/DATEPART. Spojování řetězců "+" a funkce
    /// datediff/dateadd/datepart/year/month/day dodává schéma (db/00_zaklad.sql).
    /// </summary>
    public static class TSqlNaPgSql
    {
        /// <summary>
        /// Masks string literals and comments, rewrites the remaining T-SQL into PostgreSQL with
        /// regular expressions, then puts the masked text back. Where the PostgreSQL function
        /// behaves otherwise than the SQL Server one, results differ, as noted below.
        /// </summary>
        private const char Znacka = '\u0001';

        public static string Preved(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }
            List<string> literaly = new List<string>();
            string text = zamaskujLiteraly(sql, literaly);

            text = Regex.Replace(text, @"\[([^\[\]]+)\]", m => Regex.IsMatch(m.Groups[1].Value, @"^[A-Za-z0-9_@#$]+$") ? m.Groups[1].Value : "\"" + m.Groups[1].Value.ToLowerInvariant() + "\"");
            text = Regex.Replace(text, @"(\bwith\s*)?\(\s*nolock\s*\)", "", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"\bisnull\s*\(", "coalesce(", RegexOptions.IgnoreCase);
            // SQL Server's LEN ignores trailing spaces, but PostgreSQL's length on text or varchar
            // counts them, so padded values give a larger number here.
            text = Regex.Replace(text, @"\blen\s*\(", "length(", RegexOptions.IgnoreCase);
            // PostgreSQL's localtimestamp holds the start time of the current transaction, while
            // GETDATE gives the time of the call.
            text = Regex.Replace(text, @"\bgetdate\s*\(\s*\)", "localtimestamp", RegexOptions.IgnoreCase);
            // lastval() returns the last value taken from any sequence in the session, so unlike
            // SCOPE_IDENTITY it is not limited to the current scope. It raises an error when no
            // sequence has been used yet, where the SQL Server forms give null.
            text = Regex.Replace(text, @"@@identity\b|\bscope_identity\s*\(\s*\)", "lastval()", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"\b(datediff|dateadd|datepart)\s*\(\s*([A-Za-z]+)\s*,", m => m.Groups[1].Value + "('" + m.Groups[2].Value.ToLowerInvariant() + "',", RegexOptions.IgnoreCase);
            text = prevedConvert(text);
            text = prevedTop(text);

            return odmaskujLiteraly(text, literaly);
        }

        /// <summary>
        /// Řetězcové literály a komentáře nahradí značkou s pořadím, aby je převod nezměnil; N'...' ztratí N.
        /// </summary>
        private static string zamaskujLiteraly(string sql, List<string> literaly)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int konec = -1;
                if (c == '\'')
                {
                    konec = i + 1;
                    while (konec < sql.Length && !(sql[konec] == '\'' && (konec + 1 >= sql.Length || sql[konec + 1] != '\'')))
                    {
                        konec += sql[konec] == '\'' ? 2 : 1;
                    }
                    konec = Math.Min(konec + 1, sql.Length);
                    if ((c == '\'') && sb.Length > 0 && (sb[sb.Length - 1] == 'N' || sb[sb.Length - 1] == 'n') && (sb.Length == 1 || !(char.IsLetterOrDigit(sb[sb.Length - 2]) || sb[sb.Length - 2] == '_')))
                    {
                        sb.Length--;
                    }
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    konec = sql.IndexOf('\n', i);
                    konec = konec < 0 ? sql.Length : konec;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    konec = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    konec = konec < 0 ? sql.Length : konec + 2;
                }
                if (konec > i)
                {
                    sb.Append(Znacka).Append(literaly.Count).Append(Znacka);
                    literaly.Add(sql.Substring(i, konec - i));
                    i = konec;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }

        private static string odmaskujLiteraly(string text, List<string> literaly)
        {
            return Regex.Replace(text, Znacka + @"(\d+)" + Znacka, m => literaly[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>
        /// Pozice závorky, která uzavírá tu otevřenou těsně před "od", nebo -1.
        /// </summary>
        private static int najdiKonecZavorky(string text, int od)
        {
            int hloubka = 0;
            for (int i = od; i < text.Length; i++)
            {
                if (text[i] == '(') hloubka++;
                else if (text[i] == ')')
                {
                    if (hloubka == 0) return i;
                    hloubka--;
                }
            }
            return -1;
        }

        /// <summary>
        /// CONVERT(typ, výraz) na CAST(výraz AS typ); styl 104 (dd.mm.yyyy) a 21/121 (ODBC) přes to_char.
        /// </summary>
        private static string prevedConvert(string text)
        {
            Match m;
            int od = 0;
            while ((m = new Regex(@"\bconvert\s*\(", RegexOptions.IgnoreCase).Match(text, od)).Success)
            {
                int konec = najdiKonecZavorky(text, m.Index + m.Length);
                if (konec < 0) break;
                List<string> argumenty = new List<string>();
                int hloubka = 0, zacatek = m.Index + m.Length;
                for (int i = zacatek; i <= konec; i++)
                {
                    if (text[i] == '(') hloubka++;
                    else if (text[i] == ')' && i < konec) hloubka--;
                    if ((text[i] == ',' && hloubka == 0) || i == konec)
                    {
                        argumenty.Add(text.Substring(zacatek, i - zacatek).Trim());
                        zacatek = i + 1;
                    }
                }
                if (argumenty.Count < 2) break;
                string nahrada = "cast(" + argumenty[1] + " as " + argumenty[0] + ")";
                string styl = argumenty.Count > 2 ? argumenty[2] : null;
                if (styl == "104") nahrada = "cast(to_char(" + argumenty[1] + ", 'DD.MM.YYYY') as " + argumenty[0] + ")";
                if (styl == "21" || styl == "121") nahrada = "cast(to_char(" + argumenty[1] + ", 'YYYY-MM-DD HH24:MI:SS.MS') as " + argumenty[0] + ")";
                text = text.Substring(0, m.Index) + nahrada + text.Substring(konec + 1);
                od = m.Index + 1;
            }
            return text;
        }

        /// <summary>
        /// SELECT [DISTINCT] TOP n ... na SELECT [DISTINCT] ... LIMIT n, LIMIT na konci téhož dotazu
        /// (před závorkou, která ho uzavírá, nebo na konci textu).
        /// </summary>
        private static string prevedTop(string text)
        {
            Regex top = new Regex(@"\bselect(\s+distinct)?\s+top\s*(\(\s*(\d+)\s*\)|(\d+))\s+", RegexOptions.IgnoreCase);
            Match m;
            while ((m = top.Match(text)).Success)
            {
                string pocet = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
                int konec = najdiKonecZavorky(text, m.Index + m.Length);
                if (konec < 0)
                {
                    konec = text.IndexOf(';', m.Index);
                    if (konec < 0) konec = text.Length;
                }
                text = text.Substring(0, konec).TrimEnd() + " limit " + pocet + text.Substring(konec);
                text = text.Substring(0, m.Index) + "select" + m.Groups[1].Value + " " + text.Substring(m.Index + m.Length);
            }
            return text;
        }
    }
}
