/*
 * Holds a data-source procedure definition and converts it to and from XML. SaveToXml keeps only
 * each column's ID, and LoadFromXml turns those IDs back into columns through nactiSloupce, so
 * column details always come from stored cRDDatovyZdrojSloupec rows. CheckPropertyExpression
 * checks a custom column's expression against the join aliases, and NazvyTabulek reads table names
 * without loading columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Procedura datoveho zdroje (vybrane a vlastni sloupce, pripojene tabulky, podminka) a jeji XML:
    /// sloupce se v XML drzi svym id a pri nacteni se ctou z cRDDatovyZdrojSloupec.
    /// </summary>
    [Serializable]
    public class ProcObjectBusiness : IProcObjectBusiness
    {
        public IList<IRDDataSourceColumn> ColumnsToSelect { get; set; } = new List<IRDDataSourceColumn>();
        public IList<IRDDataSourceColumn> CustomSelectColumns { get; set; } = new List<IRDDataSourceColumn>();
        public IList<IJoinObjectBusiness> JoinedTables { get; set; } = new List<IJoinObjectBusiness>();
        public string WhereCondition { get; set; }

        /// <summary>
        /// Zacatek nazvu sloupcu prevodnich tabulek; takove sloupce se v designeru nenabizeji.
        /// </summary>
        public const string PrevodniTabulkaPrefix = "PrevodniTabulka_";

        /// <summary>
        /// Zkontroluje vyraz vlastniho sloupce: kazdy odkaz alias.sloupec musi mirit na alias
        /// pripojene tabulky procedury, jinak OnlyMessageBoxException.
        /// </summary>
        public static void CheckPropertyExpression(IProcObjectBusiness proc, IRDDataSourceColumn column)
        {
            if (column == null || string.IsNullOrWhiteSpace(column.Expression))
                return;
            // Case-insensitive; a table without an alias adds an empty string, which no reference
            // can match.
            HashSet<string> aliasy = new HashSet<string>((proc.JoinedTables ?? new List<IJoinObjectBusiness>()).Select(t => t.TableAlias ?? ""), StringComparer.OrdinalIgnoreCase);
            // Quoted literals are blanked first, so text such as 'a.b' inside an expression is
            // never taken as a table reference.
            string bezRetezcu = System.Text.RegularExpressions.Regex.Replace(column.Expression, "'[^']*'", "''");
            // The look-behind skips names after a word character, dot or bracket, so in
            // dbo.tab.col only dbo is tested. Example: with aliases {a}, "a.Cena + [x].[Pocet]"
            // passes a and throws on x, while "1.5" never matches.
            foreach (System.Text.RegularExpressions.Match odkaz in System.Text.RegularExpressions.Regex.Matches(bezRetezcu, @"(?<![\w.\]])\[?([A-Za-z_][\w]*)\]?\.\[?[A-Za-z_]"))
            {
                string alias = odkaz.Groups[1].Value;
                if (!aliasy.Contains(alias) && !alias.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException("Výraz sloupce " + column.Alias + " odkazuje na neznámou tabulku " + alias + ".");
            }
        }

        public static string SaveToXml(IProcObjectBusiness proc)
        {
            // Null strings are written as empty and null lists as empty elements, so every element
            // and attribute is present; after a round trip those strings come back empty, not
            // null.
            XElement koren = new XElement("Proc",
                new XElement("WhereCondition", proc.WhereCondition ?? ""),
                sloupce("ColumnsToSelect", proc.ColumnsToSelect),
                sloupce("CustomSelectColumns", proc.CustomSelectColumns),
                new XElement("JoinedTables", (proc.JoinedTables ?? new List<IJoinObjectBusiness>()).Select(t => new XElement("Table",
                    new XAttribute("TableName", t.TableName ?? ""),
                    new XAttribute("TableAlias", t.TableAlias ?? ""),
                    new XAttribute("JoinCondition", t.JoinCondition ?? ""),
                    new XAttribute("JoinProperty", t.JoinProperty ?? ""),
                    new XAttribute("SqlName", t.SqlName ?? ""),
                    new XAttribute("CRDDatovyZdrojId", t.CRDDatovyZdrojId),
                    sloupce("ColumnsToSelect", t.ColumnsToSelect)))));
            return koren.ToString();
        }

        private static XElement sloupce(string nazev, IList<IRDDataSourceColumn> seznam)
        {
            // Only the column ID is kept; all other column data is reloaded from the database.
            return new XElement(nazev, (seznam ?? new List<IRDDataSourceColumn>()).Select(s => new XElement("Column", new XAttribute("ID", s.ID))));
        }

        public static ProcObjectBusiness LoadFromXml(string xml)
        {
            ProcObjectBusiness proc = new ProcObjectBusiness();
            // Empty XML gives a procedure with empty lists and a null WhereCondition.
            if (string.IsNullOrWhiteSpace(xml))
                return proc;
            XElement koren = XElement.Parse(xml);
            proc.WhereCondition = (string)koren.Element("WhereCondition");
            proc.ColumnsToSelect = nactiSloupce(koren.Element("ColumnsToSelect"));
            proc.CustomSelectColumns = nactiSloupce(koren.Element("CustomSelectColumns"));
            // Expects the shape SaveToXml writes: a missing JoinedTables or ColumnsToSelect
            // element, or a missing CRDDatovyZdrojId, throws.
            foreach (XElement t in koren.Element("JoinedTables").Elements("Table"))
                proc.JoinedTables.Add(new JoinObjectBusiness
                {
                    TableName = (string)t.Attribute("TableName"),
                    TableAlias = (string)t.Attribute("TableAlias"),
                    JoinCondition = (string)t.Attribute("JoinCondition"),
                    JoinProperty = (string)t.Attribute("JoinProperty"),
                    SqlName = (string)t.Attribute("SqlName"),
                    CRDDatovyZdrojId = (Guid)t.Attribute("CRDDatovyZdrojId"),
                    ColumnsToSelect = nactiSloupce(t.Element("ColumnsToSelect"))
                });
            return proc;
        }

        /// <summary>
        /// Nazvy pripojenych tabulek v XML procedury (oriznute, malymi pismeny).
        /// </summary>
        public static IEnumerable<string> NazvyTabulek(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
                return new string[0];
            // Names are trimmed and lowercased before empties and duplicates are dropped, so "
            // Faktura " and "faktura" give one entry.
            return XElement.Parse(xml).Element("JoinedTables").Elements("Table")
                .Select(t => ((string)t.Attribute("TableName") ?? "").Trim().ToLower()).Where(n => n != "").Distinct();
        }

        private static IList<IRDDataSourceColumn> nactiSloupce(XElement element)
        {
            // Quoted IDs build one SQL filter, e.g. id in ('g1','g2'), so each list needs only one
            // load for the current session.
            List<string> ids = element.Elements("Column").Select(c => "'" + (Guid)c.Attribute("ID") + "'").ToList();
            if (ids.Count == 0)
                return new List<IRDDataSourceColumn>();
            List<cRDDatovyZdrojSloupec> nactene = cRDDatovyZdrojSloupec.LoadToList(Session.Current.ID, "id in (" + string.Join(",", ids) + ")");
            // Columns are put back in XML order by comparing quoted text, so s.ID must print like
            // the Guid; IDs without a row are dropped, and a repeated ID gives the same column
            // twice.
            return ids.Select(id => nactene.FirstOrDefault(s => "'" + s.ID + "'" == id)).Where(s => s != null).Cast<IRDDataSourceColumn>().ToList();
        }
    }
}
