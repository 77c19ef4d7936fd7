// Stand-in for SQL Server over PostgreSQL: a PostgreSQL error that SQL Server reports with a number the code reads becomes SQL Server's SqlException.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Npgsql;

namespace CYVETO.StandIn.PostgreSql
{
    /// <summary>
    /// Chyba PostgreSQL jako SqlException s číslem a textem SQL Serveru tam, kde kód číslo či text čte (cLimitPrikazSingl,
    /// cProjekt, cBilance, cKodyOdvetvoveTrideniSingl.Copy, XAMLSSWErrors): porušení jedinečnosti (23505) jako 2627
    /// u omezení PRIMARY KEY / UNIQUE KEY, 2601 u jedinečného indexu; cizí klíč (23503) jako 547. Vnitřní výjimkou je
    /// PostgresException; jiné chyby vrací null (zůstanou, jak jsou). SqlException nemá veřejný konstruktor: vzniká jako
    /// v SqlClient z interních konstruktorů SqlError, SqlErrorCollection (Add) a SqlException (System.Data .NET
    /// Frameworku i Mona).
    /// </summary>
    public static class PgSqlChyba
    {
        private const BindingFlags interni = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static Exception NaSqlException(PostgresException chyba, NpgsqlConnection spojeni, string procedura)
        {
            if (chyba == null || (chyba.SqlState != "23505" && chyba.SqlState != "23503"))
            {
                return null;
            }
            // druh omezení a sloupce z katalogu (spojení už je po návratu transakce či savepointu volné); bez nich jedinečný index
            string[] omezeni = new string[4];
            Dictionary<string, string> tvary = new Dictionary<string, string>();
            try
            {
                using (NpgsqlCommand dotaz = new NpgsqlCommand(
                    "select C.contype::text, F.relname::text, "
                    + "(select string_agg(A.attname, ', ' order by A.attnum) from pg_attribute A where A.attrelid = C.conrelid and A.attnum = any(C.conkey)), "
                    + "(select string_agg(A.attname, ', ' order by A.attnum) from pg_attribute A where A.attrelid = C.confrelid and A.attnum = any(C.confkey)) "
                    + "from pg_constraint C join pg_class R on R.oid = C.conrelid join pg_namespace N on N.oid = R.relnamespace "
                    + "left join pg_class F on F.oid = C.confrelid where C.conname = @nazev and R.relname = @tabulka and N.nspname = @schema", spojeni))
                {
                    dotaz.Parameters.AddWithValue("nazev", chyba.ConstraintName ?? "");
                    dotaz.Parameters.AddWithValue("tabulka", chyba.TableName ?? "");
                    dotaz.Parameters.AddWithValue("schema", chyba.SchemaName ?? "");
                    using (NpgsqlDataReader radek = dotaz.ExecuteReader())
                    {
                        if (radek.Read())
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                omezeni[i] = radek.IsDBNull(i) ? null : radek.GetString(i);
                            }
                        }
                    }
                }
                tvary = PgSqlDotaz.TvaryNazvu(spojeni, chyba.TableName + " " + omezeni[1]);
            }
            catch (Exception)
            {
                omezeni = new string[4];
            }
            Func<string, string> tvar = n => n == null ? null : string.Join(", ", n.Split(new[] { ", " }, StringSplitOptions.None).Select(s => tvary.ContainsKey(s) ? tvary[s] : s));
            string objekt = chyba.SchemaName + "." + tvar(chyba.TableName);
            string text;
            if (chyba.SqlState == "23505")
            {
                Match klic = Regex.Match(chyba.Detail ?? "", @"\)=\((.*)\) already exists");
                string hodnota = klic.Success ? " The duplicate key value is (" + klic.Groups[1].Value + ")." : "";
                if (omezeni[0] == "p" || omezeni[0] == "u")
                {
                    text = "Violation of " + (omezeni[0] == "p" ? "PRIMARY KEY" : "UNIQUE KEY") + " constraint '" + chyba.ConstraintName
                        + "'. Cannot insert duplicate key in object '" + objekt + "'." + hodnota;
                    return vytvor(2627, 1, 14, spojeni.Host, text, procedura, chyba);
                }
                text = "Cannot insert duplicate key row in object '" + objekt + "' with unique index '" + chyba.ConstraintName + "'." + hodnota;
                return vytvor(2601, 1, 14, spojeni.Host, text, procedura, chyba);
            }
            // "update or delete on table ..." hlásí odkazovaný řádek (omezení REFERENCE, tabulka a sloupec odkazující),
            // "insert or update on table ..." chybějící odkazovaný řádek (omezení FOREIGN KEY, tabulka a sloupec odkazované)
            bool odkazovany = (chyba.MessageText ?? "").StartsWith("update or delete");
            string prikaz = odkazovany ? "DELETE" : (procedura ?? "").EndsWith("_update") ? "UPDATE" : "INSERT";
            Match nadrizena = Regex.Match(chyba.Detail ?? "", "table \"([^\"]*)\"");
            string tabulka = odkazovany ? objekt : chyba.SchemaName + "." + tvar(omezeni[1] ?? (nadrizena.Success ? nadrizena.Groups[1].Value : null));
            string sloupec = tvar(odkazovany ? omezeni[2] : omezeni[3]);
            text = "The " + prikaz + " statement conflicted with the " + (odkazovany ? "REFERENCE" : "FOREIGN KEY") + " constraint \"" + chyba.ConstraintName
                + "\". The conflict occurred in database \"" + spojeni.Database + "\", table \"" + tabulka + "\""
                + (sloupec != null && !sloupec.Contains(",") ? ", column '" + sloupec + "'." : ".");
            return vytvor(547, 0, 16, spojeni.Host, text, procedura, chyba);
        }

        private static SqlException vytvor(int cislo, byte stav, byte trida, string server, string text, string procedura, Exception vnitrni)
        {
            // SqlError(number, state, class, server, message, procedure, lineNumber[, win32ErrorCode][, exception]): nejkratší z konstruktorů
            ConstructorInfo konstruktor = typeof(SqlError).GetConstructors(interni).OrderBy(k => k.GetParameters().Length).First();
            object[] argumenty = new object[] { cislo, stav, trida, server, text, procedura, 1 }
                .Concat(konstruktor.GetParameters().Skip(7).Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null)).ToArray();
            SqlErrorCollection chyby = (SqlErrorCollection)Activator.CreateInstance(typeof(SqlErrorCollection), true);
            typeof(SqlErrorCollection).GetMethod("Add", interni).Invoke(chyby, new[] { konstruktor.Invoke(argumenty) });
            // SqlException(message, errors, innerException, conId); Mono skládá Message z chyb sám a před ně dá základní
            // text, pokud není jeho výchozí DEF_MESSAGE
            FieldInfo vychozi = typeof(SqlException).GetField("DEF_MESSAGE", interni);
            return (SqlException)typeof(SqlException).GetConstructor(interni, null,
                new[] { typeof(string), typeof(SqlErrorCollection), typeof(Exception), typeof(Guid) }, null)
                .Invoke(new object[] { vychozi != null ? (string)vychozi.GetValue(null) : text, chyby, vnitrni, Guid.Empty });
        }
    }
}
