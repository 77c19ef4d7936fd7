/*
 * Static helpers around report printing. The Crystal Reports check picks the processing format
 * from the template's file extension and can run a local installer when the runtime is missing.
 * Per-user report settings are stored under keys built by one shared helper, so saving and reading
 * agree. vratCSSynataxi turns a DataView/SQL filter into Czech words for printing on a report. Two
 * exports are offered: ExportReportDataSource asks the user for a file and writes CSV or XML, and
 * ExportReportToExcel writes an Excel XML workbook directly or runs an XSLT template from the
 * application folder. No state is shared between calls.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Windows.Forms;
using CYVETO.Sestavy;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Pomocne funkce tisku sestav: volba formatu a zpracovani sestavy, uzivatelska nastaveni sestav,
    /// cesky popis filtru a exporty dat sestavy.
    /// </summary>
    public static class ReportUtility
    {
        public enum ReportFormats
        {
            CrystalReports,
            Rdlc,
            ReportModelRdlc,
            WebView,
            AdobeReader,
            PDF,
            WPF,
            Excel
        }

        public enum ReportPaperOrientations
        {
            Portrait,
            Landscape,
            /// <summary>
            /// Landsacpe is an alias with the same underlying value as Landscape, so either name
            /// compares equal and parses to the same member.
            /// </summary>
            Landsacpe = Landscape
        }

        public enum ReportOutputs
        {
            Preview,
            OnScreen,
            Printer,
            /// <summary>
            /// Siroka is simply a fourth output value; nothing in this file branches on
            /// ReportOutputs.
            /// </summary>
            Siroka
        }

        public enum SideProcessings
        {
            Local,
            FormClientAgenda
        }

        private const string CrystalAssembly = "CrystalDecisions.CrystalReports.Engine";

        /// <summary>
        /// Je k dispozici beh Crystal Reports (jde nacist jeho knihovna)?
        /// </summary>
        public static bool IsCrystalReports()
        {
            try
            {
                // Loads by simple assembly name; any failure (missing file, bad image, load error)
                // is caught below and read as absent, and the result is not cached.
                return System.Reflection.Assembly.Load(CrystalAssembly) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Nastavi zpracovani sestavy: vzdy lokalne; format podle souboru sablony (PathRpt): .rpt je Crystal
        /// Reports, je-li jeho beh k dispozici; jinak ReportModelRdlc (sablona .rdlc nebo generovana sestava),
        /// ktery okno sestav (frmReports) ukaze v nahledu RDLC.
        /// </summary>
        public static void SetSideProcessingAndFormat(ref DefiniceSestavy definiceSestavy)
        {
            definiceSestavy.SideProcessing = SideProcessings.Local;
            // A missing or null PathRpt gives an empty extension, which falls through to
            // ReportModelRdlc.
            string pripona = definiceSestavy.PathRpt == null || definiceSestavy.PathRpt.IsNull ? "" : Path.GetExtension(definiceSestavy.PathRpt.ToString());
            // The comparison ignores case, so "Faktura.RPT" still selects Crystal Reports, but
            // only when the runtime loads; otherwise the same .rpt file is given the RDLC format.
            if (string.Equals(pripona, ".rpt", StringComparison.OrdinalIgnoreCase) && IsCrystalReports())
                definiceSestavy.ReportFormat = ReportFormats.CrystalReports;
            else
                definiceSestavy.ReportFormat = ReportFormats.ReportModelRdlc;
        }

        /// <summary>
        /// Overi beh Crystal Reports; kdyz chybi, hleda jeho instalaci (CrystalReports*.msi) ve slozce
        /// aplikace a spusti ji. Bez instalace vyhodi FileNotFoundException.
        /// </summary>
        public static void ZjistiVerziCrystaluANainstalujVyssi(string cestaAplikace)
        {
            if (IsCrystalReports())
                return;
            // The folder comes from the application path; when it does not exist the file list is
            // empty and the method throws, with a search pattern in the file name argument.
            string slozka = Path.GetDirectoryName(cestaAplikace);
            string[] instalace = Directory.Exists(slozka) ? Directory.GetFiles(slozka, "CrystalReports*.msi") : new string[0];
            if (instalace.Length == 0)
                throw new FileNotFoundException("Instalace Crystal Reports nebyla nalezena.", Path.Combine(slozka ?? "", "CrystalReports*.msi"));
            // Runs the first installer file found with /passive (progress bar, no questions) and
            // blocks until msiexec exits; the runtime is not checked again afterwards.
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start("msiexec", "/i \"" + instalace[0] + "\" /passive"))
                p.WaitForExit();
        }

        private static string klicNastaveni(string uid, string sestava, string nazev)
        {
            return @"Sestavy\" + sestava + (string.IsNullOrEmpty(uid) ? "" : @"\" + uid) + @"\" + nazev;
        }

        /// <summary>
        /// Ulozi nastaveni sestavy do uzivatelske konfigurace.
        /// </summary>
        public static void SaveOptionToXML(string uid, string sestava, string nazev, string hodnota)
        {
            TransparentProxy.AvClientUserConfigSingl.SetProperty(klicNastaveni(uid, sestava, nazev), hodnota);
        }

        /// <summary>
        /// Nastaveni sestavy z uzivatelske konfigurace (null, kdyz neni).
        /// </summary>
        public static string ReadOptionFromXML(string uid, string sestava, string nazev)
        {
            return TransparentProxy.AvClientUserConfigSingl.GetProperty(klicNastaveni(uid, sestava, nazev));
        }

        /// <summary>
        /// Cesky popis filtru (vyraz DataView / SQL) pro tisk na sestave: operatory a spojky slovy,
        /// texty v apostrofech zustanou, jmena sloupcu bez hranatych zavorek oddelena mezerami.
        /// </summary>
        public static string vratCSSynataxi(string filtr)
        {
            if (string.IsNullOrEmpty(filtr))
                return filtr;
            StringBuilder sb = new StringBuilder();
            // Token order matters: quoted texts (with '' inside), #dates#, [columns], then
            // two-character operators before one-character ones, so ">=" is not split into ">" and
            // "="; whitespace matches no token and is dropped.
            Regex token = new Regex(@"'(?:[^']|'')*'|#[^#]*#|\[[^\]]*\]|<>|!=|>=|<=|=|<|>|\(|\)|,|[^\s'#\[\]<>=!(),]+");
            foreach (Match m in token.Matches(filtr))
            {
                string t = m.Value;
                string slovo;
                // Keywords are matched without regard to case, so "and" and "And" are translated
                // too.
                switch (t.ToUpperInvariant())
                {
                    case "AND": slovo = "a zároveň"; break;
                    case "OR": slovo = "nebo"; break;
                    case "NOT": slovo = "ne"; break;
                    case "=": slovo = "je rovno"; break;
                    case "<>":
                    case "!=": slovo = "není rovno"; break;
                    case ">": slovo = "je větší než"; break;
                    case "<": slovo = "je menší než"; break;
                    case ">=": slovo = "je větší nebo rovno"; break;
                    case "<=": slovo = "je menší nebo rovno"; break;
                    case "LIKE": slovo = "odpovídá"; break;
                    case "IN": slovo = "je jedno z"; break;
                    case "IS": slovo = "je"; break;
                    case "NULL": slovo = "prázdné"; break;
                    case "BETWEEN": slovo = "je mezi"; break;
                    default:
                        // Brackets and hashes are stripped; quoted texts keep their apostrophes
                        // and are printed as written.
                        if (t.StartsWith("[") && t.EndsWith("]"))
                            slovo = t.Substring(1, t.Length - 2);
                        else if (t.StartsWith("#") && t.EndsWith("#"))
                            slovo = t.Substring(1, t.Length - 2);
                        else
                            slovo = t;
                        break;
                }
                // Commas and closing brackets stick to the word before them, and nothing is spaced
                // after "(", so "IN ('a','b')" becomes "je jedno z ('a', 'b')".
                if (slovo == "," || slovo == ")")
                    sb.Append(slovo);
                else
                {
                    if (sb.Length > 0 && sb[sb.Length - 1] != '(')
                        sb.Append(' ');
                    sb.Append(slovo);
                }
            }
            // Joins negated pairs into one word. Example: "[Stav] IS NOT NULL AND [Cena] >= 10"
            // becomes "Stav je ne prázdné a zároveň Cena je větší nebo rovno 10", and the first
            // replacement turns it into "Stav není prázdné ...".
            return sb.ToString().Replace("je ne prázdné", "není prázdné").Replace("ne odpovídá", "neodpovídá").Replace("ne je jedno z", "není jedno z");
        }

        /// <summary>
        /// Export dat sestavy (DataSet nebo DataTable) do souboru, ktery vybere uzivatel: .xml jako XML
        /// se schematem, jinak CSV oddelene strednikem. Vrati cestu k souboru, "cancel" (uzivatel
        /// zrusil), "null" (zadna data) nebo "false" (export se nepovedl).
        /// </summary>
        public static string ExportReportDataSource(object zdroj)
        {
            DataSet ds = zdroj as DataSet;
            if (ds == null && zdroj is DataTable)
            {
                // The table is copied before it goes into the new DataSet because a DataTable can
                // belong to only one DataSet, and adding the original would throw if it already
                // had one.
                DataTable t = ((DataTable)zdroj).Copy();
                ds = new DataSet();
                ds.Tables.Add(t);
            }
            // Only the first table is checked for rows; any other input type, or an empty first
            // table, gives "null" before any dialog opens.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return "null";
            using (SaveFileDialog sd = new SaveFileDialog())
            {
                sd.Title = "Export datového zdroje sestavy";
                sd.Filter = "CSV (*.csv)|*.csv|XML (*.xml)|*.xml";
                if (sd.ShowDialog() != DialogResult.OK)
                    return "cancel";
                try
                {
                    // The typed extension, not the chosen filter, decides the format: ".xml"
                    // writes the whole DataSet with its schema, anything else writes only the
                    // first table as CSV.
                    if (Path.GetExtension(sd.FileName).ToLowerInvariant() == ".xml")
                        ds.WriteXml(sd.FileName, XmlWriteMode.WriteSchema);
                    else
                        File.WriteAllText(sd.FileName, naCsv(ds.Tables[0]), Encoding.UTF8);
                    return sd.FileName;
                }
                catch (Exception)
                {
                    // Any write error is swallowed and turned into "false", so callers must
                    // compare the returned string to tell success from failure.
                    return "false";
                }
            }
        }

        private static string naCsv(DataTable t)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < t.Columns.Count; i++)
                sb.Append(i > 0 ? ";" : "").Append(csvHodnota(t.Columns[i].Caption));
            sb.AppendLine();
            foreach (DataRow r in t.Rows)
            {
                for (int i = 0; i < t.Columns.Count; i++)
                    sb.Append(i > 0 ? ";" : "").Append(csvHodnota(Convert.ToString(r[i], CultureInfo.CurrentCulture)));
                sb.AppendLine();
            }
            return sb.ToString();
        }

        private static string csvHodnota(string s)
        {
            // Only values containing a semicolon, a quote or a line break get quoted, with inner
            // quotes doubled: a;b becomes "a;b" and say "x" becomes "say ""x""".
            if (s.IndexOfAny(new[] { ';', '"', '\r', '\n' }) < 0)
                return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Export tabulky sestavy do sesitu Excelu (XML tabulka Excelu, prvni radek titulek sestavy,
        /// druhy nadpisy sloupcu). Existuje-li ve slozce aplikace sablona (XSLT) daneho jmena, prevede
        /// data sestavy ona.
        /// </summary>
        public static void ExportReportToExcel(DefiniceSestavy definiceSestavy, DataTable tabulka, string soubor, string sablona)
        {
            // The template name is resolved against the application folder; a null or empty name,
            // or a missing file, leads to the built-in workbook below.
            string cestaSablony = string.IsNullOrEmpty(sablona) ? null : Path.Combine(CYVETO.Sys.SharedFramework.GetAppPath(), sablona);
            if (cestaSablony != null && File.Exists(cestaSablony))
            {
                // The DataSet name "Sestava" becomes the root element of GetXml, which the
                // template's XPath has to match; the copy is again needed because the table may
                // already belong to another DataSet.
                DataSet ds = new DataSet("Sestava");
                ds.Tables.Add(tabulka.Copy());
                System.Xml.Xsl.XslCompiledTransform xslt = new System.Xml.Xsl.XslCompiledTransform();
                xslt.Load(cestaSablony);
                using (XmlReader data = XmlReader.Create(new StringReader(ds.GetXml())))
                using (XmlWriter vystup = XmlWriter.Create(soubor, xslt.OutputSettings))
                    xslt.Transform(data, vystup);
                return;
            }

            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XmlWriterSettings nastaveni = new XmlWriterSettings();
            nastaveni.Indent = true;
            using (XmlWriter w = XmlWriter.Create(soubor, nastaveni))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);
                w.WriteStartElement("Worksheet", ss);
                w.WriteAttributeString("Name", ss, "Sestava");
                w.WriteStartElement("Table", ss);
                // The title row is written only when a title exists, so the column headings are
                // the second row only in that case.
                string titulek = definiceSestavy == null ? null : definiceSestavy.Titulek;
                if (!string.IsNullOrEmpty(titulek))
                    bunkyRadku(w, ss, new object[] { titulek });
                object[] nadpisy = new object[tabulka.Columns.Count];
                for (int i = 0; i < nadpisy.Length; i++)
                    nadpisy[i] = tabulka.Columns[i].Caption;
                bunkyRadku(w, ss, nadpisy);
                foreach (DataRow r in tabulka.Rows)
                    bunkyRadku(w, ss, r.ItemArray);
                // Closes Table, Worksheet and Workbook in that order, mirroring the three
                // WriteStartElement calls above.
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }

        private static void bunkyRadku(XmlWriter w, string ss, object[] hodnoty)
        {
            w.WriteStartElement("Row", ss);
            foreach (object h in hodnoty)
            {
                // Only these numeric CLR types become Number cells; DBNull and other objects fall
                // through to String.
                bool cislo = h is int || h is long || h is short || h is decimal || h is double || h is float || h is byte;
                w.WriteStartElement("Cell", ss);
                w.WriteStartElement("Data", ss);
                w.WriteAttributeString("Type", ss, cislo ? "Number" : (h is DateTime ? "DateTime" : "String"));
                // Dates are written in ISO form and numbers with the invariant culture (decimal
                // point), so 12.5m is written as "12.5" whatever the user's locale; DBNull becomes
                // an empty string.
                if (h is DateTime)
                    w.WriteString(((DateTime)h).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
                else
                    w.WriteString(Convert.ToString(h == DBNull.Value ? "" : h, CultureInfo.InvariantCulture));
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}
