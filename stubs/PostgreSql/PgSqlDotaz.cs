// Stand-in for SQL Server over PostgreSQL: turns one data-provider request into a PostgreSQL command on real tables, views and functions.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using Npgsql;
using NpgsqlTypes;

namespace CYVETO.StandIn.PostgreSql
{
    /// <summary>
    /// Sestaví příkaz pro jeden požadavek:
    /// - funkce schématu dbo téhož jména jako procedura (dsp_cLogin_insert ...) se volá s pojmenovanými argumenty,
    ///   předají se jen parametry, které funkce má;
    /// - jinak se dsp_X_select/insert/update/delete mapuje na tabulku či pohled dbo.X (XHistoryMDA na XHistorie, select
    ///   vrací změny objektu id):
    ///   select bere parametry select, join, where, orderby, top a id, ostatní parametry, které jsou sloupci (i sessionid),
    ///   filtrují rovností; insert/update zapisují parametry, které jsou sloupci; update a delete podle id;
    /// - ObjektProSQL s UkladatPrimoPresSQL jako CYVETOSqlDataUtils (KompletniDotaz, nebo generovaný příkaz);
    /// - text SQL (Custom s mezerou v názvu) se převede z T-SQL.
    /// Hodnoty parametrů jdou jako text bez typu, server je převede podle místa použití (jako implicitní
    /// převody SQL Serveru); byte[] jako bytea.
    /// </summary>
    public static class PgSqlDotaz
    {
        private static readonly Regex procedura = new Regex(@"^(?:dbo\.)?dsp_(.+)_(select|insert|update|delete)$", RegexOptions.IgnoreCase);
        private static readonly string[] rezervovane = { "select", "join", "where", "orderby", "top", "id" };
        private static readonly ConcurrentDictionary<string, List<string>> sloupce = new ConcurrentDictionary<string, List<string>>();
        private static readonly ConcurrentDictionary<string, List<string>> funkce = new ConcurrentDictionary<string, List<string>>();
        private static readonly ConcurrentDictionary<string, ILookup<string, string>> nazvy = new ConcurrentDictionary<string, ILookup<string, string>>();

        public static void Sestav(NpgsqlCommand prikaz, CYVETODataProviderRequestParams pozadavek, bool vracetData)
        {
            CYVETODataProviderRequestAdditionalParams parametry = pozadavek.Parameters ?? new CYVETODataProviderRequestAdditionalParams();
            string nazev = pozadavek.FullObjectName;
            IDirectSQL ss = parametry.ObjektProSQL;
            string text = null;

            if (ss != null && ss.UkladatPrimoPresSQL && ss.SQLObjectName != "cHistoryGeneral")
            {
                if (!string.IsNullOrEmpty(ss.KompletniDotaz))
                {
                    text = TSqlNaPgSql.Preved(ss.KompletniDotaz);
                }
                else if (new[] { "select", "insert", "update", "delete" }.Contains(pozadavek.CommandType.ToString().ToLowerInvariant())
                    && (najdiId(parametry) != null || (pozadavek.CommandType == CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert && !string.IsNullOrEmpty(ss.ID))))
                {
                    if (najdiId(parametry) == null && !string.IsNullOrEmpty(ss.ID))
                    {
                        parametry["ID"] = ss.ID;
                    }
                    text = naTabulku(prikaz, ss.SQLObjectName, pozadavek.CommandType.ToString().ToLowerInvariant(), parametry, ss, vracetData);
                }
            }

            if (text == null)
            {
                List<string> argumenty = argumentyFunkce(prikaz.Connection, nazev);
                Match m = procedura.Match(nazev);
                if (argumenty != null)
                {
                    // procedura s více výsledky: další výsledky dávají funkce [název]_2, [název]_3 ...
                    for (int i = 1; argumenty != null; argumenty = argumentyFunkce(prikaz.Connection, nazev + "_" + ++i))
                    {
                        List<string> predane = argumenty.Where(a => najdiKlic(parametry, a) != null).Select(a => "\"" + a + "\" => @" + najdiKlic(parametry, a)).ToList();
                        text = (text == null ? "" : text + "; ") + "select * from dbo." + nazev.Replace("dbo.", "") + (i > 1 ? "_" + i : "") + "(" + string.Join(", ", predane) + ")";
                    }
                }
                else if (m.Success)
                {
                    text = naTabulku(prikaz, m.Groups[1].Value, m.Groups[2].Value.ToLowerInvariant(), parametry, null, vracetData);
                }
                else if (nazev.Trim().Contains(" "))
                {
                    text = TSqlNaPgSql.Preved(nazev);
                }
                else
                {
                    throw new Exception("Could not find stored procedure '" + nazev + "'.");
                }
            }

            prikaz.CommandText = text;
            foreach (var polozka in parametry)
            {
                if (!prikaz.Parameters.Contains(polozka.Key))
                {
                    prikaz.Parameters.Add(VytvorParametr(polozka.Key, polozka.Value));
                }
            }
        }

        /// <summary>
        /// Parametr s hodnotou jako text bez typu; null jako DBNull; byte[] jako bytea; DB* typy přes Value.
        /// </summary>
        public static NpgsqlParameter VytvorParametr(string nazev, object hodnota)
        {
            if (hodnota is SSWDPRequestAddParamsDefinition)
            {
                SSWDPRequestAddParamsDefinition definice = (SSWDPRequestAddParamsDefinition)hodnota;
                nazev = definice.Name;
                hodnota = definice.Value;
            }
            if (hodnota is IAvDataType)
            {
                hodnota = ((IAvDataType)hodnota).IsNull ? null : hodnota.GetType().GetProperty("Value").GetValue(hodnota, null);
            }
            NpgsqlParameter parametr = new NpgsqlParameter();
            parametr.ParameterName = nazev;
            if (hodnota is byte[])
            {
                parametr.NpgsqlDbType = NpgsqlDbType.Bytea;
                parametr.Value = hodnota;
                return parametr;
            }
            parametr.NpgsqlDbType = NpgsqlDbType.Unknown;
            if (hodnota == null || hodnota == DBNull.Value)
            {
                parametr.Value = DBNull.Value;
            }
            else if (hodnota is bool)
            {
                parametr.Value = (bool)hodnota ? "1" : "0";
            }
            else if (hodnota is DateTime)
            {
                parametr.Value = ((DateTime)hodnota).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
            }
            else if (hodnota is Enum)
            {
                parametr.Value = Convert.ToInt64(hodnota).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                parametr.Value = Convert.ToString(hodnota, CultureInfo.InvariantCulture);
            }
            return parametr;
        }

        private static string naTabulku(NpgsqlCommand prikaz, string objekt, string operace, CYVETODataProviderRequestAdditionalParams parametry, IDirectSQL ss, bool vracetData)
        {
            bool historie = objekt.Contains("HistoryMDA");
            string tabulka = historie ? objekt.Replace("HistoryMDA", "Historie") : objekt;
            List<string> sl = sloupceTabulky(prikaz.Connection, tabulka);
            if (sl == null)
            {
                throw new Exception("Could not find stored procedure 'dsp_" + objekt + "_" + operace + "'.");
            }
            List<string> vynechat = (ss != null && ss.OnlySelectColumns != null) ? ss.OnlySelectColumns.Select(s => s.ToLowerInvariant()).ToList() : new List<string>();
            string id = najdiId(parametry);
            string text;

            switch (operace)
            {
                case "select":
                    if (historie && id != null && parametry.ContainsKey("vratMaxPoradoveCisloZmeny") && Convert.ToBoolean(parametry["vratMaxPoradoveCisloZmeny"]))
                    {
                        return "select coalesce(max(h.poradoveCisloZmeny), 0) as maxPoradoveCisloZmeny from dbo." + tabulka + " h where h.idObjektu = @" + id;
                    }
                    if (historie)
                    {
                        // změny objektu id z tabulky historie (bez id všechny), jak je zapsalo jeho uložení
                        return "select h.*, '" + objekt.Replace("HistoryMDA", "") + "' as object from dbo." + tabulka + " h where 1 = 1"
                            + (id != null ? " and h.idObjektu = @" + id : "") + " order by h.poradoveCisloZmeny";
                    }
                    string select = hodnota(parametry, "select");
                    string top = hodnota(parametry, "top");
                    Match mTop = Regex.Match(select ?? "", @"^\s*select(\s+distinct)?\s+top\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
                    if (mTop.Success)
                    {
                        top = mTop.Groups[2].Value;
                        select = "select" + mTop.Groups[1].Value + " " + select.Substring(mTop.Length);
                    }
                    text = string.IsNullOrEmpty(select) ? "select HL.*" : TSqlNaPgSql.Preved(select);
                    if (!Regex.IsMatch(text, @"^\s*select\b", RegexOptions.IgnoreCase))
                    {
                        text = "select " + text;
                    }
                    string join = TSqlNaPgSql.Preved(hodnota(parametry, "join"));
                    string where = hodnota(parametry, "where");
                    string orderby = hodnota(parametry, "orderby");
                    text += " from dbo." + tabulka + " HL" + dalsiAliasy(text + " " + join + " " + where + " " + orderby, sl) + " " + join + " where 1 = 1";
                    text += podminky(parametry, sl, "HL.");
                    if (!string.IsNullOrWhiteSpace(where))
                    {
                        text += " and (" + TSqlNaPgSql.Preved(Regex.Replace(where, @"^\s*where\b", "", RegexOptions.IgnoreCase)) + ")";
                    }
                    if (!string.IsNullOrWhiteSpace(orderby))
                    {
                        text += (Regex.IsMatch(orderby, @"^\s*order\s+by\b", RegexOptions.IgnoreCase) ? " " : " order by ") + TSqlNaPgSql.Preved(orderby);
                    }
                    if (!string.IsNullOrWhiteSpace(top))
                    {
                        text += " limit " + int.Parse(top.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                    }
                    return text;

                case "insert":
                    // parametr bez hodnoty se nezapisuje: sloupec dostane svou vychozi hodnotu (cas vlozeni ...), jinak NULL
                    List<string> klice = parametry.Keys.Where(k => sl.Contains(k.ToLowerInvariant()) && !vynechat.Contains(k.ToLowerInvariant()) && (k.ToLowerInvariant() != "id" || id != null)
                        && (VytvorParametr(k, parametry[k]).Value != DBNull.Value || (ss != null && ss.InsertValuesSQL != null && ss.InsertValuesSQL.ContainsKey(k)))).ToList();
                    List<string> hodnoty = klice.Select(k => (ss != null && ss.InsertValuesSQL != null && ss.InsertValuesSQL.ContainsKey(k)) ? TSqlNaPgSql.Preved(ss.InsertValuesSQL[k]) : "@" + k).ToList();
                    if (historie && !klice.Any(k => k.ToLowerInvariant() == "login") && sl.Contains("login") && najdiKlic(parametry, "idUzivatel") != null)
                    {
                        klice.Add("login");
                        hodnoty.Add("(select u.login from dbo.cUzivatel u where u.id = @" + najdiKlic(parametry, "idUzivatel") + ")");
                    }
                    text = "insert into dbo." + tabulka + (klice.Count == 0 ? " default values" : " (" + string.Join(", ", klice.Select(k => "\"" + k.ToLowerInvariant() + "\"")) + ") values (" + string.Join(", ", hodnoty) + ")");
                    return vracetData ? text + " returning *" : text;

                case "update":
                    if (id == null)
                    {
                        throw new Exception("dsp_" + objekt + "_update: chybí parametr id.");
                    }
                    List<string> nastav = parametry.Keys.Where(k => k.ToLowerInvariant() != "id" && k.ToLowerInvariant() != "sessionid" && sl.Contains(k.ToLowerInvariant()) && !vynechat.Contains(k.ToLowerInvariant())).Select(k => "\"" + k.ToLowerInvariant() + "\" = @" + k).ToList();
                    text = "update dbo." + tabulka + " set " + string.Join(", ", nastav) + " where id = @" + id;
                    return vracetData ? text + " returning *" : text;

                default:
                    string podm = podminky(parametry, sl, "");
                    if (podm == "")
                    {
                        throw new Exception("dsp_" + objekt + "_delete: chybí parametr id.");
                    }
                    return "delete from dbo." + tabulka + " where 1 = 1" + podm;
            }
        }

        /// <summary>
        /// Aliasy, které dané SQL (select, join, where, orderby) používá a nikde nedefinuje (T.dotace, KK.kodKapitola):
        /// na SQL Serveru je definuje procedura dsp_X_select, tady pohled dbo.X nese jejich sloupce pod týmiž názvy,
        /// takže alias je týž řádek pohledu se sloupci, které se přes něj čtou (" cross join lateral (select HL.dotace) T");
        /// sloupec, který má pohled i pod jménem alias$sloupec (z$jmeno vedle jmeno), se čte z něj.
        /// </summary>
        private static string dalsiAliasy(string sql, List<string> sl)
        {
            string text = Regex.Replace(sql ?? "", @"'(?:[^']|'')*'", "''");
            HashSet<string> definovane = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "HL", "dbo" };
            foreach (Match m in Regex.Matches(text, @"\b(?:from|join)\s+[\w.\[\]""]+\s+(?:as\s+)?(\w+)", RegexOptions.IgnoreCase))
            {
                definovane.Add(m.Groups[1].Value);
            }
            Dictionary<string, List<string>> aliasy = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(text, @"(?<![\w.@$#])([A-Za-z_]\w*)\.\[?([A-Za-z_]\w*)\b\]?(?!\s*\()"))
            {
                string alias = m.Groups[1].Value;
                if (definovane.Contains(alias))
                {
                    continue;
                }
                if (!aliasy.ContainsKey(alias))
                {
                    aliasy[alias] = new List<string>();
                }
                if (!aliasy[alias].Contains(m.Groups[2].Value, StringComparer.OrdinalIgnoreCase))
                {
                    aliasy[alias].Add(m.Groups[2].Value);
                }
            }
            return string.Concat(aliasy.Select(a => " cross join lateral (select " + string.Join(", ", a.Value.Select(c => sl.Contains((a.Key + "$" + c).ToLowerInvariant()) ? "HL.\"" + (a.Key + "$" + c).ToLowerInvariant() + "\" as " + c : "HL." + c)) + ") " + a.Key));
        }

        /// <summary>
        /// " and id = @id" a rovnost pro každý další neprázdný parametr, který je sloupcem (mimo vyhrazené názvy).
        /// </summary>
        private static string podminky(CYVETODataProviderRequestAdditionalParams parametry, List<string> sl, string alias)
        {
            string text = "";
            string id = najdiId(parametry);
            if (id != null)
            {
                text += " and " + alias + "id = @" + id;
            }
            else if (hodnota(parametry, "id") == "")
            {
                // zadané prázdné id (např. dosud neuložený projekt v cProjektSingle.DejStav) nenajde žádný řádek
                // jako id = '' v SQL Serveru; bez parametru id podmínka na id není
                text += " and false";
            }
            foreach (var polozka in parametry)
            {
                string klic = polozka.Key.ToLowerInvariant();
                object h = polozka.Value is SSWDPRequestAddParamsDefinition ? ((SSWDPRequestAddParamsDefinition)polozka.Value).Value : polozka.Value;
                if (!rezervovane.Contains(klic) && sl.Contains(klic) && h != null && h != DBNull.Value && !(h is IAvDataType && ((IAvDataType)h).IsNull))
                {
                    text += " and " + alias + polozka.Key + " = @" + polozka.Key;
                }
            }
            return text;
        }

        /// <summary>
        /// Klíč parametru id ("ID" má přednost před "id" jako v CYVETOSqlDataUtils), jen když má hodnotu.
        /// </summary>
        private static string najdiId(CYVETODataProviderRequestAdditionalParams parametry)
        {
            foreach (string klic in new[] { "ID", "id", "Id" })
            {
                if (parametry.ContainsKey(klic) && !string.IsNullOrEmpty(hodnota(parametry, klic)))
                {
                    return klic;
                }
            }
            return null;
        }

        private static string najdiKlic(CYVETODataProviderRequestAdditionalParams parametry, string nazev)
        {
            return parametry.Keys.FirstOrDefault(k => string.Equals(k, nazev, StringComparison.OrdinalIgnoreCase));
        }

        private static string hodnota(CYVETODataProviderRequestAdditionalParams parametry, string klic)
        {
            string nalezeny = najdiKlic(parametry, klic);
            object h = nalezeny == null ? null : parametry[nalezeny];
            if (h == null || h == DBNull.Value)
            {
                return null;
            }
            if (h is SSWDPRequestAddParamsDefinition)
            {
                h = ((SSWDPRequestAddParamsDefinition)h).Value;
            }
            if (h is IAvDataType && ((IAvDataType)h).IsNull)
            {
                return null;
            }
            return Convert.ToString(h, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sloupce tabulky či pohledu dbo.X (malými písmeny), null když neexistuje.
        /// </summary>
        private static List<string> sloupceTabulky(NpgsqlConnection spojeni, string tabulka)
        {
            string klic = spojeni.ConnectionString + "|" + tabulka.ToLowerInvariant();
            List<string> ret;
            if (sloupce.TryGetValue(klic, out ret))
            {
                return ret;
            }
            ret = nactiSeznam(spojeni, "select a.attname from pg_attribute a join pg_class c on c.oid = a.attrelid join pg_namespace n on n.oid = c.relnamespace where n.nspname = 'dbo' and c.relname = lower(@nazev) and a.attnum > 0 and not a.attisdropped order by a.attnum", tabulka);
            if (ret.Count == 0)
            {
                return null;
            }
            sloupce[klic] = ret;
            return ret;
        }

        /// <summary>
        /// Názvy vstupních argumentů funkce dbo.X, null když funkce není.
        /// </summary>
        private static List<string> argumentyFunkce(NpgsqlConnection spojeni, string nazev)
        {
            nazev = nazev.Replace("dbo.", "");
            if (!Regex.IsMatch(nazev, @"^[A-Za-z0-9_]+$"))
            {
                return null;
            }
            string klic = spojeni.ConnectionString + "|" + nazev.ToLowerInvariant();
            List<string> ret;
            if (!funkce.TryGetValue(klic, out ret))
            {
                // řádek '' navíc značí, že funkce existuje (i bez argumentů)
                ret = nactiSeznam(spojeni, "select coalesce(x.nazev, '') from pg_proc p join pg_namespace n on n.oid = p.pronamespace cross join lateral unnest(coalesce(p.proargnames, array[]::text[]), coalesce(p.proargmodes::text[], array_fill('i'::text, array[coalesce(array_length(p.proargnames, 1), 0)]))) as x(nazev, mod) where n.nspname = 'dbo' and p.proname = lower(@nazev) and x.mod in ('i', 'b') union all select '' from pg_proc p join pg_namespace n on n.oid = p.pronamespace where n.nspname = 'dbo' and p.proname = lower(@nazev)", nazev);
                funkce[klic] = ret;
            }
            return ret.Count == 0 ? null : ret.Where(a => a != "").ToList();
        }

        /// <summary>
        /// Názvy ze schématu (tabulka dbo.nazvy, kterou plní db/start.sh) v pořadí výskytu podle zdroje (tabulka, pohled,
        /// typ či funkce malými písmeny, v jejíž definici stojí; "" mimo definice), prázdné bez ní.
        /// </summary>
        public static ILookup<string, string> NazvySchematu(NpgsqlConnection spojeni)
        {
            ILookup<string, string> ret;
            if (!nazvy.TryGetValue(spojeni.ConnectionString, out ret))
            {
                List<string> radky = nactiSeznam(spojeni, "select coalesce(to_regclass('dbo.nazvy')::text, '') where @nazev = ''", "");
                radky = radky[0] == "" ? new List<string>() : nactiSeznam(spojeni, "select zdroj || ' ' || nazev from dbo.nazvy where @nazev = '' order by poradi", "");
                ret = radky.Select(r => r.Split(' ')).ToLookup(r => r[0], r => r[1]);
                nazvy[spojeni.ConnectionString] = ret;
            }
            return ret;
        }

        /// <summary>
        /// Tvary názvů podle jejich podoby malými písmeny, jak je vrací PostgreSQL: názvy s velkými písmeny z celého schématu,
        /// přes ně tvary zdrojů, které text jmenuje (dřív jmenovaný má přednost; zdroj dává tvary své definice a pod nimi
        /// tvary zdrojů, které jmenuje ona), nakonec názvy s velkými písmeny z textu samého.
        /// </summary>
        public static Dictionary<string, string> TvaryNazvu(NpgsqlConnection spojeni, string text)
        {
            ILookup<string, string> schema = NazvySchematu(spojeni);
            List<string> vTextu = Regex.Matches(text ?? "", @"[A-Za-z_][A-Za-z0-9_$]*").Cast<Match>().Select(m => m.Value).ToList();
            Dictionary<string, string> tvary = new Dictionary<string, string>();
            foreach (string nazev in schema.SelectMany(g => g).Where(n => n != n.ToLowerInvariant()))
            {
                tvary[nazev.ToLowerInvariant()] = nazev;
            }
            prevezmiZdroje(tvary, schema, vTextu, new HashSet<string>());
            foreach (string nazev in vTextu.Where(n => n != n.ToLowerInvariant()))
            {
                tvary[nazev.ToLowerInvariant()] = nazev;
            }
            return tvary;
        }

        private static void prevezmiZdroje(Dictionary<string, string> tvary, ILookup<string, string> schema, IEnumerable<string> jmenovane, HashSet<string> hotove)
        {
            List<string> zdroje = jmenovane.Select(n => n.ToLowerInvariant()).Where(n => n != "" && schema.Contains(n) && hotove.Add(n)).ToList();
            zdroje.Reverse();
            foreach (string zdroj in zdroje)
            {
                prevezmiZdroje(tvary, schema, schema[zdroj], hotove);
                foreach (string nazev in schema[zdroj])
                {
                    tvary[nazev.ToLowerInvariant()] = nazev;
                }
            }
        }

        private static List<string> nactiSeznam(NpgsqlConnection spojeni, string dotaz, string nazev)
        {
            List<string> ret = new List<string>();
            using (NpgsqlCommand cmd = new NpgsqlCommand(dotaz, spojeni))
            {
                cmd.Parameters.AddWithValue("nazev", NpgsqlDbType.Text, nazev);
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ret.Add(reader.GetString(0));
                    }
                }
            }
            return ret;
        }
    }
}
