/*
 * Builds a small in-memory report definition, runs it through RdlGenerator into a memory stream
 * and checks the RDL XML that comes back. sestava creates a fresh definition for each call: a
 * DataSet named Data with one row, two columns of width 30 with upper-case headers, a Sum
 * aggregate on castka and a descending sort on kod. vytvor writes that definition with
 * CreateTemplateReportGrid and reloads it as an XDocument. Each test first changes the definition,
 * by adding groups or a column, generating twice with one generator, or applying a stored style.
 * The style test also needs a logged-in session in the test database.
 */
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.Sestavy;
using CYVETO.XAMLControls.Reports;
using Xunit;

namespace CYVETO.Tests.Reporting
{
    /// <summary>
    /// The RDL 2008 definition that the report preview (usrReportRdlc.renderReport) builds from a
    /// report's columns, sort and groups, and the report style it applies first.
    /// </summary>
    public class RdlReportTests
    {
        /// <summary>
        /// The first test asserts that the root element is Rdl + "Report", so the generated
        /// elements live in this namespace. Every lookup therefore pairs it with the local name; a
        /// bare name would match nothing.
        /// </summary>
        private static readonly XNamespace Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";

        /// <summary>
        /// A new definition is built on every call, so groups or columns added by one test never
        /// reach another. Each column key is also the data field name, and its mapping gives the
        /// header text (KOD, CASTKA) that the first test finds among the Value elements.
        /// </summary>
        private static GeneralReportRdlc sestava()
        {
            // The DataSet name "Data" is what the first test expects as the Name attribute of the
            // single RDL DataSet.
            DataSet ds = new DataSet("Data");
            DataTable t = ds.Tables.Add("Tabulka");
            t.Columns.Add("kod");
            t.Columns.Add("castka", typeof(decimal));
            t.Rows.Add("A", 10m);

            GeneralReportRdlc r = new GeneralReportRdlc();
            r.ReportSource = ds;
            r.JmenoSestavy = "Zkouska";
            // The first test expects the RDL fields in this same order, kod and then castka.
            foreach (string sloupec in new[] { "kod", "castka" })
            {
                GeneralReportRdlc.ColumnDefinition c = new GeneralReportRdlc.ColumnDefinition();
                c.ColumnMapping.Add(sloupec, sloupec.ToUpper());
                // Two columns of width 30 give the "60pt" report width that the
                // repeated-generation test expects.
                c.Width = 30;
                r.ReportColumnDefinition.Add(sloupec, c);
            }
            // This aggregate leads to an expression containing Sum(Fields!castka.Value), which the
            // first test looks for.
            r.ReportColumnDefinition["castka"].Aggregate = GeneralReportRdlc.Aggregate.Sum;
            // Desc must come out as "Descending" in the report's single SortExpression.
            r.ColumnsToSort.Add("kod", GeneralReportRdlc.SortDirection.Desc);
            return r;
        }

        private static XDocument vytvor(GeneralReportRdlc r)
        {
            MemoryStream stream = new MemoryStream();
            RdlGenerator g = new RdlGenerator();
            g.GeneralReportRdlc = r;
            g.CreateTemplateReportGrid(stream);
            // Writing leaves the stream position at its end; without this rewind, Load would find
            // no root element and throw.
            stream.Position = 0;
            return XDocument.Load(stream);
        }

        [Fact]
        public void Tabulka_SloupceDataTridiciVyrazASoucet()
        {
            XDocument rdl = vytvor(sestava());

            Assert.Equal(Rdl + "Report", rdl.Root.Name);
            Assert.Equal("Data", rdl.Descendants(Rdl + "DataSet").Single().Attribute("Name").Value);
            // The Field elements are read in document order, and each one yields the source column
            // named in its DataField.
            string[] pole = rdl.Descendants(Rdl + "Field").Select(f => f.Element(Rdl + "DataField").Value).ToArray();
            Assert.Equal(new[] { "kod", "castka" }, pole);
            Assert.Equal(2, rdl.Descendants(Rdl + "TablixColumn").Count());

            // Collects the Value elements of the whole document (headers, detail cells and
            // totals), so the checks below test only that a value is present, not where it sits.
            string[] hodnoty = rdl.Descendants(Rdl + "Value").Select(v => v.Value).ToArray();
            Assert.Contains("KOD", hodnoty);
            Assert.Contains("=Fields!kod.Value", hodnoty);
            // The total only has to contain the Sum call, so any wrapping expression around it is
            // accepted.
            Assert.Contains(hodnoty, v => v.Contains("Sum(Fields!castka.Value)"));

            // Single also requires that there be exactly one sort expression, since this report
            // has no groups.
            XElement trideni = rdl.Descendants(Rdl + "SortExpression").Single();
            Assert.Equal("=Fields!kod.Value", trideni.Element(Rdl + "Value").Value);
            Assert.Equal("Descending", trideni.Element(Rdl + "Direction").Value);
        }

        [Fact]
        public void Skupina_VlastniClenTablixuSeskupenyPodleSloupce()
        {
            GeneralReportRdlc r = sestava();
            // Adds a group on kod with a header, a footer, Sum and ascending sort.
            r.ReportGroupDefinition.Add("kod", new GeneralReportRdlc.GroupDefinition(new GeneralReportRdlc.SectionGroupFooter(),
                new GeneralReportRdlc.SectionGroupHeader(), GeneralReportRdlc.Aggregate.Sum, GeneralReportRdlc.SortDirection.Asc, null, true));

            XDocument rdl = vytvor(r);

            // The group is looked up by the name "group_" plus the column key.
            XElement skupina = rdl.Descendants(Rdl + "Group").Single(g => g.Attribute("Name").Value == "group_kod");
            Assert.Equal("=Fields!kod.Value", skupina.Descendants(Rdl + "GroupExpression").Single().Value);
            // The group's sort sits beside the group under the same parent member, so it is
            // reached through Parent. It must be Ascending even though the column sort on kod is
            // Desc.
            XElement trideni = skupina.Parent.Element(Rdl + "SortExpressions").Element(Rdl + "SortExpression");
            Assert.Equal("Ascending", trideni.Element(Rdl + "Direction").Value);
        }

        [Fact]
        public void Tabulka_DruheVytvoreniTymzGeneratoremMaStejnouSirku()
        {
            RdlGenerator g = new RdlGenerator();
            g.GeneralReportRdlc = sestava();
            string[] sirky = new string[2];
            // The same generator writes twice, so any width it kept from the first run would show
            // up in the second.
            for (int i = 0; i < 2; i++)
            {
                MemoryStream stream = new MemoryStream();
                g.CreateTemplateReportGrid(stream);
                stream.Position = 0;
                // Reads the report-level Width element straight under the root.
                sirky[i] = XDocument.Load(stream).Root.Element(Rdl + "Width").Value;
            }

            // 2 columns × 30 = "60pt"; the second run must give the same value, not a doubled one.
            Assert.Equal("60pt", sirky[0]);
            Assert.Equal(sirky[0], sirky[1]);
        }

        [Fact]
        public void DveSkupiny_VnitrniOdsazeniVetsiNezVnejsi_PaticeOdsazenyJakoHlavicky()
        {
            GeneralReportRdlc r = sestava();
            // Adds the druh column to the existing table and to its single row, so that a second
            // group has a field to use.
            r.ReportSource.Tables[0].Columns.Add("druh");
            r.ReportSource.Tables[0].Rows[0]["druh"] = "X";
            GeneralReportRdlc.ColumnDefinition c = new GeneralReportRdlc.ColumnDefinition();
            c.ColumnMapping.Add("druh", "DRUH");
            c.Width = 30;
            r.ReportColumnDefinition.Add("druh", c);
            // Groups are added kod first and druh second; the expected values below treat kod as
            // the outer group.
            foreach (string sloupec in new[] { "kod", "druh" })
            {
                GeneralReportRdlc.SectionGroupHeader hlavicka = new GeneralReportRdlc.SectionGroupHeader();
                // The expectations show that the prefix follows nesting, not these numbers: kod
                // with 1 gets "" and druh with 5 gets a single space.
                hlavicka.GroupPadding = sloupec == "kod" ? 1 : 5;
                r.ReportGroupDefinition.Add(sloupec, new GeneralReportRdlc.GroupDefinition(new GeneralReportRdlc.SectionGroupFooter(),
                    hlavicka, GeneralReportRdlc.Aggregate.Sum, GeneralReportRdlc.SortDirection.Asc, null, true));
            }

            XDocument rdl = vytvor(r);

            string[] hodnoty = rdl.Descendants(Rdl + "Value").Select(v => v.Value).ToArray();
            // hlavicka i paticka vnejsi skupiny bez odsazeni, vnitrni skupiny o 1 mezeru
            Assert.Equal(2, hodnoty.Count(v => v.StartsWith("=\"\" + IIf(IsNothing(CStr(Fields!kod.Value))")));
            Assert.Equal(2, hodnoty.Count(v => v.StartsWith("=\" \" + IIf(IsNothing(CStr(Fields!druh.Value))")));
        }

        [Fact]
        public void StylSestavy_NastaviFormatOddiluPrazdneHodnotyNecha()
        {
            // Logs in to the test database and makes that session current, because the style rows
            // are read with Session.Current.ID.
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "RdlReportTests", null);
            // Reads the style whose popis is "Základní"; the id of its first row is then applied.
            DataTable styly = CYVETODataCommunication.GetDataTableFromDataStore("cRDReportDefinitionStyle", Session.Current.ID,
                new CYVETODataCommunication.CYVETODataProviderParameters("popis", "Základní"));
            GeneralReportRdlc r = sestava();

            RDUtils.ApplyStyleToGeneralReportRdlc(r, styly.Rows[0]["id"].ToString());

            // The expected font, colour and border values are those stored for that style.
            Assert.Equal(12f, r.ReportSections.PageHeader.Font.Size);
            Assert.True(r.ReportSections.PageHeader.Font.Bold);
            // Compares ARGB integers because Color equality also compares the colour's name, so
            // equal channels alone would not be enough.
            Assert.Equal(Color.FromArgb(-2894893).ToArgb(), r.ReportSections.TableHeader.BackgroundColor.ToArgb());
            Assert.Equal(GeneralReportRdlc.BorderStyle.Solid, r.ReportSections.TableHeader.Borders.BottomBorder.Style);
            // radky tabulky styl pozadi nema: zustava vychozi bile
            Assert.Equal(Color.White.ToArgb(), r.ReportSections.TableDetail.BackgroundColor.ToArgb());
        }
    }
}
