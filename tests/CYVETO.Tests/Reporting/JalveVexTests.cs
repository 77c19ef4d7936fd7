/*
 * Exercises the report library end to end. A template document is built in code and rendered by
 * RenderEngine over an in-memory DataTable. The rendered pages are inspected directly, serialized
 * to XML, exported to PDF, HTML, JPEG and BMP, and shown in a page view. Template, Band and Cell
 * build the order report most tests share, RenderOrders renders it with the table registered as
 * Orders, and Texts and AllTexts collect TextBox texts in control order. Site keeps the errors and
 * the completed document the engine reports. Export tests write into a fresh temporary folder and
 * delete it.
 */
namespace CYVETO.Tests.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using JalveVex.Basics.Drawing;
    using JalveVex.Basics.Serialization;
    using JalveVex.Reporting;
    using JalveVex.Reporting.Components;
    using JalveVex.Reporting.DOM;
    using JalveVex.Reporting.Export.Graph;
    using JalveVex.Reporting.Export.Html;
    using JalveVex.Reporting.Export.PDF;
    using JalveVex.Reporting.Rendering;
    using JalveVex.Reporting.View;
    using Xunit;
    using TextBox = JalveVex.Reporting.DOM.TextBox;

    // The banded report library of part 011: rendering a template over data, and exporting the
    // rendered pages.
    public class JalveVexTests
    {
        /// <summary>
        /// Render site that keeps every reported exception, from either ShowError or
        /// HandleException, and the document passed to DocumentCompleted; the progress and creation
        /// callbacks do nothing.
        /// </summary>
        private class Site : IRenderSite
        {
            public readonly List<Exception> Errors = new List<Exception>();
            public Document Completed;
            public event EventHandler CancelRender;
            public void ProgressStart() { }
            public void ProgressEnd() { }
            public void ShowProgress(string state, string subState) { }
            public void ShowError(Exception e) { Errors.Add(e); }
            public void DocumentCreated(Document document) { }
            public void DocumentCompleted(Document document) { Completed = document; }
            public void HandleException(Exception e) { Errors.Add(e); }
        }

        /// <summary>
        /// Rows numbered 1 to rows with an Amount of ten times the number; with integer division
        /// the first half goes to customer A and the rest to B. Example: 4 rows give A, A, B, B
        /// with amounts 10 to 40, and 3 rows give only row 1 to A.
        /// </summary>
        private static DataTable Orders(int rows)
        {
            DataTable t = new DataTable("Orders");
            t.Columns.Add("Number", typeof(int));
            t.Columns.Add("Customer", typeof(string));
            t.Columns.Add("Amount", typeof(decimal));
            for (int i = 1; i <= rows; i++)
                t.Rows.Add(i, i <= rows / 2 ? "A" : "B", i * 10m);
            return t;
        }

        /// <summary>
        /// A 400 by 80 text box at x on its band; with an expression it gets a binding on Value,
        /// which the rendered copy is expected to show as its Text.
        /// </summary>
        private static TextBox Cell(string name, float x, string text, string expression)
        {
            TextBox tb = new TextBox();
            tb.Name = name;
            tb.Location = new Vector(x, 0);
            tb.Size = new Vector(400, 80);
            tb.TextAlign = ContentAlignment.TopLeft;
            tb.Text = text;
            if (expression != null)
                tb.DataBindings.Add(new ReportDataBinding { PropertyName = "Value", Expression = expression });
            return tb;
        }

        /// <summary>
        /// Creates a band of type T with the given height (width 0), adds the controls to it and
        /// then adds it to parent; a parent that is not a ContainerControl makes the cast throw.
        /// </summary>
        private static T Band<T>(ReportControl parent, float height, params ReportControl[] controls) where T : ContainerControl, new()
        {
            T band = new T();
            band.Size = new Vector(0, height);
            foreach (ReportControl c in controls)
                band.Controls.Add(c);
            ((ContainerControl)parent).Controls.Add(band);
            return band;
        }

        // Page header, a data band "orders" over Orders with a repeated header, detail, group
        // header/footer on Customer, a footer with the sum, and a page footer with the page number.
        private static Document Template()
        {
            Document doc = new Document();
            doc.Title = "Orders";
            doc.ScriptLanguage = ScriptLanguage.CSharp;
            Page page = new Page();
            doc.Pages.Add(page);
            Band<PageHeader>(page, 100, Cell("title", 0, "Orders", null));
            DataBand band = new DataBand();
            band.Name = "orders";
            band.DataSource = "Orders";
            page.Controls.Add(band);
            Header h = Band<Header>(band, 80, Cell("hNumber", 0, "Number", null));
            // The column header is repeated on every page, which the overflow test checks on each
            // page.
            h.RepeatEveryPage = true;
            GroupHeader gh = Band<GroupHeader>(band, 80, Cell("gCustomer", 0, "", "\"Group \" + orders[\"Customer\"]"));
            // The Group binding on Customer is what splits the rows into the A and B groups of the
            // expected output; the group footer is bound the same way.
            gh.DataBindings.Add(new ReportDataBinding { PropertyName = "Group", Expression = "orders[\"Customer\"]" });
            Detail d = Band<Detail>(band, 80, Cell("number", 0, "", "orders[\"Number\"]"), Cell("amount", 400, "", "orders[\"Amount\"]"));
            d.Name = "detail";
            d.Location = new Vector(0, 100);
            // The aggregate total collects Amount for each detail row, and the footer reads it
            // through detail.Sum("total"): four rows give 10 + 20 + 30 + 40 = 100.
            d.Aggregates.Add(new Aggregate { Name = "total", Expression = "orders[\"Amount\"]" });
            GroupFooter gf = Band<GroupFooter>(band, 80, Cell("gEnd", 0, "", "\"End \" + orders[\"Customer\"]"));
            gf.DataBindings.Add(new ReportDataBinding { PropertyName = "Group", Expression = "orders[\"Customer\"]" });
            Band<Footer>(band, 80, Cell("sum", 0, "", "\"Sum \" + detail.Sum(\"total\")"));
            // PageNumber in the script expression is expected to count from 1.
            Band<PageFooter>(page, 80, Cell("pageNo", 0, "", "\"Page \" + PageNumber"));
            return doc;
        }

        private static Document RenderOrders(Document template, object orders, Site site = null)
        {
            // A new engine on each call, with the data object registered under the name Orders
            // that the band's DataSource uses; RenderDocument returns a separate rendered
            // document.
            RenderEngine engine = new RenderEngine(site ?? new Site());
            engine.Objects = new ObjectPointerCollection(new string[] { "Orders" }, new object[] { orders });
            return engine.RenderDocument(template);
        }

        /// <summary>
        /// Reads only the page's direct controls, in their order; the tests expect the rendered
        /// page to hold its text boxes there rather than inside bands.
        /// </summary>
        private static List<string> Texts(Page page)
        {
            List<string> res = new List<string>();
            foreach (ReportControl c in page.Controls)
                if (c is TextBox)
                    res.Add(((TextBox)c).Text);
            return res;
        }

        private static List<string> AllTexts(Document doc)
        {
            List<string> res = new List<string>();
            foreach (Page p in doc.Pages)
                res.AddRange(Texts(p));
            return res;
        }

        /// <summary>
        /// Rendering tests; each builds its own template and engine, so no state passes between
        /// them.
        /// </summary>
        public class Render
        {
            [Fact]
            public void DataBand_PrintsEveryRowWithHeadersGroupsAndSum()
            {
                Site site = new Site();
                Document result = RenderOrders(Template(), Orders(4), site);

                // No error may be reported, and the site must have been told of the same document
                // that RenderDocument returned.
                Assert.Empty(site.Errors);
                Assert.Same(result, site.Completed);
                Assert.False(result.IsTemplate);
                // In control order, the page footer's text follows the page header's and precedes
                // the column header; each group is its header, its rows and its footer, and the
                // total comes last.
                Assert.Equal(new[] {
                    "Orders", "Page 1", "Number",
                    "Group A", "1", "10", "2", "20", "End A",
                    "Group B", "3", "30", "4", "40", "End B",
                    "Sum 100" }, AllTexts(result).ToArray());
            }

            [Fact]
            public void Lines_FollowEachOtherDownThePage()
            {
                Document result = RenderOrders(Template(), Orders(4));
                Page page = result.Pages[0];
                VectorRect area = page.GetInternalRectangle();
                List<float> tops = new List<float>();
                foreach (ReportControl c in page.Controls)
                    if (((TextBox)c).Name == "number")
                        tops.Add(c.Location.Y);
                Assert.Equal(4, tops.Count);
                // A detail line is 80 high; a group footer and header (2 x 80) lie between lines 2 and 3.
                Assert.Equal(80f, tops[1] - tops[0], 3);
                // 240 is the detail line's own 80 plus the group footer and the group header, 80
                // each.
                Assert.Equal(240f, tops[2] - tops[1], 3);
                // Page header 100, column header 80 and group header 80 come before the first line.
                Assert.Equal(area.Y + 260f, tops[0], 3);
            }

            [Fact]
            public void Overflow_StartsNewPagesRepeatsHeaderAndNumbersPages()
            {
                // 80 rows do not fit on one page; every page must carry its own page number and
                // the repeated Number header.
                Document result = RenderOrders(Template(), Orders(80));
                Assert.True(result.Pages.Count > 1);
                int lines = 0;
                for (int i = 0; i < result.Pages.Count; i++)
                {
                    List<string> t = Texts(result.Pages[i]);
                    Assert.Contains("Page " + (i + 1), t);
                    Assert.Contains("Number", t);
                    foreach (ReportControl c in result.Pages[i].Controls)
                    {
                        if (c.Name == "number")
                            lines++;
                        // Nothing is placed below the page footer's top.
                        Assert.True(c.Location.Y + c.Size.Height <= result.Pages[i].GetInternalRectangle().Bottom + 0.01f);
                    }
                }
                // All 80 detail lines appear exactly once across the pages, none lost at a page
                // break.
                Assert.Equal(80, lines);
                // The total is 10 × (1 + … + 80) = 10 × 80 × 81 / 2 = 32400, and it must be on the
                // last page.
                Assert.Contains("Sum " + (10m * 80 * 81 / 2), Texts(result.Pages[result.Pages.Count - 1]));
            }

            [Fact]
            public void Template_IsLeftAsItWas()
            {
                Document template = Template();
                // Rendering must leave the template as it was: the bound box has no value, no
                // engine is attached and it still has one page.
                RenderOrders(template, Orders(3));
                TextBox number = (TextBox)template.ControlByName("number");
                Assert.Null(number.Value);
                Assert.Null(template.Engine);
                Assert.Single(template.Pages);
            }

            [Fact]
            public void DataSetRelation_NestedBandWalksChildRows()
            {
                DataSet ds = new DataSet();
                DataTable orders = Orders(2);
                DataTable lines = new DataTable("Lines");
                lines.Columns.Add("Number", typeof(int));
                lines.Columns.Add("Item", typeof(string));
                lines.Rows.Add(1, "x");
                lines.Rows.Add(1, "y");
                lines.Rows.Add(2, "z");
                ds.Tables.Add(orders);
                ds.Tables.Add(lines);
                // The relation named Lines links orders to lines by Number, so order 1 has items x
                // and y and order 2 has z.
                ds.Relations.Add("Lines", orders.Columns["Number"], lines.Columns["Number"]);

                Document doc = new Document();
                doc.ScriptLanguage = ScriptLanguage.CSharp;
                Page page = new Page();
                doc.Pages.Add(page);
                DataBand master = new DataBand { Name = "orders", DataSource = "Orders" };
                page.Controls.Add(master);
                Band<Detail>(master, 80, Cell("number", 0, "", "orders[\"Number\"]"));
                // The child's source orders.Lines names the master band and then the relation, so
                // the child walks only the current order's rows.
                DataBand child = new DataBand { Name = "lines", DataSource = "orders.Lines" };
                child.Location = new Vector(0, 200);
                master.Controls.Add(child);
                Band<Detail>(child, 80, Cell("item", 0, "", "lines[\"Item\"]"));

                RenderEngine engine = new RenderEngine(new Site());
                engine.Objects = new ObjectPointerCollection(new string[] { "DS" }, new object[] { ds });
                // The master's source is switched to DS.Orders because the only registered object
                // is now the DataSet named DS.
                master.DataSource = "DS.Orders";
                Document result = engine.RenderDocument(doc);
                // Each order number is followed by its own items, so the nested band is rendered
                // inside each master row.
                Assert.Equal(new[] { "1", "x", "y", "2", "z" }, AllTexts(result).ToArray());
            }

            [Fact]
            public void ScriptError_IsReportedAndEndsTheRender()
            {
                Document doc = Template();
                ((TextBox)doc.ControlByName("number")).DataBindings[0].Expression = "orders[";
                Site site = new Site();
                // The render must throw and also report exactly one ScriptException carrying the
                // compiler errors, and it must never announce a completed document.
                Assert.ThrowsAny<Exception>(() => RenderOrders(doc, Orders(1), site));
                ScriptException e = Assert.IsType<ScriptException>(Assert.Single(site.Errors));
                Assert.True(e.CompilerResults.Errors.HasErrors);
                Assert.Null(site.Completed);
            }

            [Fact]
            public void ReportGenerator_PreparesTheTemplateOverItsDataSources()
            {
                // Prepare must render the template over DataSources, raise RenderComplited once
                // and replace Document with a new rendered document; Sum 30 is 10 + 20 for two
                // rows.
                ReportGenerator gen = new ReportGenerator();
                gen.DataSources = new ObjectPointerCollection(new[] { "Orders" }, new object[] { Orders(2) });
                Document template = Template();
                gen.Document = template;
                int completed = 0;
                gen.RenderComplited += delegate { completed++; };
                gen.Prepare();
                Assert.Equal(1, completed);
                Assert.NotSame(template, gen.Document);
                Assert.Contains("Sum 30", AllTexts(gen.Document));
            }
        }

        /// <summary>
        /// Checks that a template written to XML and read back keeps its stored properties and
        /// structure.
        /// </summary>
        public class Serialization
        {
            [Fact]
            public void Xml_RoundTripKeepsStoredProperties()
            {
                Document doc = Template();
                TextBox tb = (TextBox)doc.ControlByName("title");
                tb.Font = new Font("Arial", 14, FontStyle.Bold);
                tb.Border = new Border(new BorderLine(LineStyle.Dash, Color.Red, 3));
                tb.Fill = new FillPattern(Color.Yellow);
                // Font, border, fill and landscape orientation are changed before the round trip,
                // so the copy cannot match by keeping default values.
                doc.Pages[0].Orientation = PageOrientation.Landscape;

                StringWriter sw = new StringWriter();
                new XmlSerializationManager().Serialize(doc, sw);
                Document copy = (Document)new XmlSerializationManager().DeSerialize(new StringReader(sw.ToString()));

                TextBox t2 = (TextBox)copy.ControlByName("title");
                Assert.Equal("Orders", copy.Title);
                Assert.Equal(ScriptLanguage.CSharp, copy.ScriptLanguage);
                Assert.Equal(PageOrientation.Landscape, copy.Pages[0].Orientation);
                Assert.Equal(tb.Size, t2.Size);
                Assert.Equal(14f, t2.Font.Size);
                Assert.True(t2.Font.Bold);
                // One BorderLine given to Border must show on both the top and the left side.
                Assert.Equal(LineStyle.Dash, t2.Border.Top.Style);
                Assert.Equal(Color.Red.ToArgb(), t2.Border.Left.Color.ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), t2.Fill.Color.ToArgb());
                DataBand band = (DataBand)copy.ControlByName("orders");
                Assert.Equal("Orders", band.DataSource);
                // Reading back must also rebuild parent links, not only property values.
                Assert.Same(copy.Pages[0], band.Parent);
                Assert.Equal("total", ((Detail)copy.ControlByName("detail")).Aggregates[0].Name);
                Assert.Equal("orders[\"Number\"]", ((TextBox)copy.ControlByName("number")).DataBindings[0].Expression);
            }
        }

        /// <summary>
        /// Export tests; most render the order report over 80 rows so that several pages are
        /// produced.
        /// </summary>
        public class Export
        {
            private static string NewFolder()
            {
                // A unique folder under the temp path, so files from different tests never mix,
                // and the folder can be deleted as a whole.
                string dir = Path.Combine(Path.GetTempPath(), "jvtest_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                return dir;
            }

            // The content streams of the pages, in page order.
            private static List<string> ContentStreams(string pdf)
            {
                List<string> res = new List<string>();
                // Takes each stream whose dictionary holds only Length and cuts exactly that many
                // characters after the stream keyword. Image streams with longer dictionaries do
                // not match, and the cut is exact only because the 1252 decoding gives one
                // character per byte.
                foreach (Match m in Regex.Matches(pdf, @"<</Length (\d+) >>\r?\nstream\r?\n"))
                    res.Add(pdf.Substring(m.Index + m.Length, int.Parse(m.Groups[1].Value)));
                return res;
            }

            // A reader draws a text (Tj) in the font last selected (Tf) in the graphics state it is
            // in: q saves that state, Q brings the saved one back, a page starts without a font.
            private static void AssertFontBeforeEachText(string content)
            {
                // saved mirrors the q/Q stack, holding for each save whether a font was selected;
                // a Q without a matching q makes Pop throw and fails the test.
                Stack<bool> saved = new Stack<bool>();
                bool font = false;
                int texts = 0;
                foreach (string line in content.Split('\n'))
                {
                    if (line == "q")
                        saved.Push(font);
                    else if (line == "Q")
                        font = saved.Pop();
                    else if (line.EndsWith(" Tf"))
                        font = true;
                    else if (line.EndsWith(" Tj"))
                    {
                        Assert.True(font, "no font selected before " + line);
                        texts++;
                    }
                }
                // Each checked stream must draw at least one text, so an empty page does not pass.
                Assert.True(texts > 0);
            }

            /// <summary>
            /// Places the given controls on a 400 high page header of an otherwise empty page and
            /// renders it with one order row, so the rendered first page holds copies of them.
            /// </summary>
            private static Document RenderHeader(params ReportControl[] controls)
            {
                Document doc = new Document();
                doc.ScriptLanguage = ScriptLanguage.CSharp;
                Page page = new Page();
                doc.Pages.Add(page);
                Band<PageHeader>(page, 400, controls);
                return RenderOrders(doc, Orders(1));
            }

            [Fact]
            public void Jpg_OneFilePerPageAtPageSize()
            {
                Document result = RenderOrders(Template(), Orders(80));
                string dir = NewFolder();
                // One file per page: "<name>_<page>.jpg" beside the name given.
                new JpgExportFilter().Export(result, Path.Combine(dir, "r.jpg"));
                int files = Directory.GetFiles(dir).Length;
                Size size;
                using (Image img = Image.FromFile(Path.Combine(dir, "r_1.jpg")))
                    size = img.Size;
                // The folder is deleted only after the image is disposed, since an image from
                // Image.FromFile keeps its file locked.
                Directory.Delete(dir, true);
                Assert.Equal(result.Pages.Count, files);
                // The page size in 1/300 inch is scaled to 96 dpi and truncated; a width of 2480
                // would give 793.6, so 793 pixels.
                Assert.Equal((int)(result.Pages[0].Size.Width / 300f * 96), size.Width);
                Assert.Equal((int)(result.Pages[0].Size.Height / 300f * 96), size.Height);
            }

            [Fact]
            public void Page_PaintsItsTextAndTheUnregisteredWatermark()
            {
                // The watermark check holds only while the library runs unregistered, so that
                // state is asserted first.
                Assert.Equal(ProductVersion.Trial, Register.Version);
                Document result = RenderOrders(Template(), Orders(2));
                Page page = result.Pages[0];
                using (Bitmap bmp = new Bitmap(794, 1123))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        g.PageUnit = GraphicsUnit.Document;
                        page.Paint(new PaintArguments(g, page.Bounds));
                    }
                    int dark = 0, red = 0;
                    for (int x = 0; x < bmp.Width; x += 2)
                        for (int y = 0; y < bmp.Height; y += 2)
                        {
                            Color c = bmp.GetPixel(x, y);
                            // Every other pixel is sampled: near-black ones count as text and
                            // strong red ones as the watermark.
                            if (c.R < 100 && c.G < 100 && c.B < 100) dark++;
                            if (c.R > 200 && c.G < 80 && c.B < 80) red++;
                        }
                    Assert.True(dark > 50);
                    Assert.True(red > 0);
                }
            }

            [Fact]
            public void Pdf_WellFormedWithPagesAndTexts()
            {
                Document result = RenderOrders(Template(), Orders(80));
                string file = Path.Combine(NewFolder(), "r.pdf");
                new PDFExportFilter().Export(result, file);
                byte[] bytes = File.ReadAllBytes(file);
                Directory.Delete(Path.GetDirectoryName(file), true);
                // Code page 1252 maps every byte to one character, so string positions equal byte
                // offsets in the xref checks below.
                string pdf = Encoding.GetEncoding(1252).GetString(bytes);
                Assert.StartsWith("%PDF-1.4", pdf);
                // CRLF is folded to LF, so the file may end with either line ending.
                Assert.EndsWith("%%EOF\n", pdf.Replace("\r\n", "\n"));
                Assert.Contains("/Count " + result.Pages.Count, pdf);
                Assert.Contains("(Sum 32400) Tj", pdf);
                Assert.Contains("(Page 2) Tj", pdf);
                List<string> contents = ContentStreams(pdf);
                Assert.Equal(result.Pages.Count, contents.Count);
                foreach (string content in contents)
                    AssertFontBeforeEachText(content);
                // startxref gives the offset of the cross-reference table.
                int sx = pdf.LastIndexOf("startxref");
                // The number after startxref is the byte offset of the xref keyword.
                int offset = int.Parse(pdf.Substring(sx + 9).Trim().Split('\n')[0].Trim());
                Assert.Equal("xref", pdf.Substring(offset, 4));
                // Every object offset of the table points at its "n 0 obj".
                string[] table = pdf.Substring(offset).Split('\n');
                // table[1] is the subsection line "0 count". Entries start at table[2] with the
                // free object 0, so object n is on table[2 + n], and its first 10 characters are
                // its byte offset.
                int count = int.Parse(table[1].Split(' ')[1]);
                for (int n = 1; n < count; n++)
                {
                    int at = int.Parse(table[2 + n].Substring(0, 10));
                    Assert.StartsWith(n + " 0 obj", pdf.Substring(at));
                }
            }

            [Fact]
            public void Pdf_BarCodePictureAndCzechText()
            {
                BarCode code = new BarCode { Code = "CYVETO 24", Size = new Vector(900, 200) };
                Bitmap red = new Bitmap(20, 20);
                using (Graphics g = Graphics.FromImage(red))
                    g.Clear(Color.Red);
                // With SizeMode Normal the 20 by 20 red image is drawn unscaled inside its 200 by
                // 200 frame.
                Picture picture = new Picture { Image = red, SizeMode = PictureSizeMode.Normal, Location = new Vector(1000, 0), Size = new Vector(200, 200) };
                TextBox text = Cell("text", 0, "Žluťoučký kůň", null);
                text.Location = new Vector(0, 250);
                Document result = RenderHeader(code, picture, text);
                string file = Path.Combine(NewFolder(), "r.pdf");
                new PDFExportFilter().Export(result, file);
                string pdf = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(file));
                Directory.Delete(Path.GetDirectoryName(file), true);

                // Bar code and picture (not stretched) go in as JPEG images of their painting.
                MatchCollection images = Regex.Matches(pdf, @"/Filter /DCTDecode\s+/BitsPerComponent 8\s+/Length (\d+)\s+>>\s+stream\r?\n");
                // Exactly the bar code and the picture are embedded as images; each stream must be
                // over 100 bytes and start with the JPEG start-of-image bytes FF D8.
                Assert.Equal(2, images.Count);
                foreach (Match m in images)
                {
                    Assert.True(int.Parse(m.Groups[1].Value) > 100);
                    Assert.Equal("\u00FF\u00D8", pdf.Substring(m.Index + m.Length, 2));
                }
                // Czech text goes in code page 1250, which the font's encoding names glyph by glyph.
                Assert.Contains("(\\216lu\\235ou\\350k\\375 k\\371\\362) Tj", pdf);
                // The font uses WinAnsiEncoding as its base with a Differences array, and three of
                // its runs of glyph names are checked.
                Assert.Contains("/BaseEncoding /WinAnsiEncoding /Differences [", pdf);
                Assert.Contains(" 156 /sacute /tcaron ", pdf);
                Assert.Contains(" 232 /ccaron ", pdf);
                Assert.Contains(" 248 /rcaron /uring ", pdf);
            }

            [Fact]
            public void Pdf_RightAlignedAndCentredTextLiesInItsBox()
            {
                TextBox right = Cell("right", 0, "10.25", null);
                right.TextAlign = ContentAlignment.TopRight;
                TextBox centred = Cell("centred", 500, "60.75", null);
                centred.TextAlign = ContentAlignment.MiddleCenter;
                Document result = RenderHeader(right, centred);
                string file = Path.Combine(NewFolder(), "r.pdf");
                new PDFExportFilter().Export(result, file);
                string content = ContentStreams(Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(file)))[0];
                Directory.Delete(Path.GetDirectoryName(file), true);
                // A box's clip (x y w h re W n), then its text object with the line's start (x y Td), in points.
                Func<string, float[]> placed = text =>
                {
                    // Captures the clip rectangle's x and width and the x of the Td that starts
                    // the text, allowing colour and font lines between BT and Td.
                    Match m = Regex.Match(content, @"([\d.]+) [\d.]+ ([\d.]+) [\d.]+ re W n\nBT\n(?:[^\n]* (?:g|rg|Tf)\n)*([\d.]+) [\d.]+ Td\n" + Regex.Escape("(" + text + ") Tj"));
                    Assert.True(m.Success, text);
                    return new[] { float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture) };
                };
                // Four digits and a point are 2.502 em wide in Helvetica, 30 pt at the box's 12 pt.
                float[] r = placed("10.25"), c = placed("60.75");
                // Right aligned: the text's start plus its width (12 × 2.502 points) must end at
                // the box's right edge x + w, up to 1.5 points short of it or 0.5 points past it.
                Assert.InRange(r[2] + 12 * 2.502f, r[0] + r[1] - 1.5f, r[0] + r[1] + 0.5f);
                // Centred: the start plus half the width (6 × 2.502 points) must lie within 1
                // point of the box's middle, x + w / 2.
                Assert.InRange(c[2] + 6 * 2.502f, c[0] + c[1] / 2 - 1, c[0] + c[1] / 2 + 1);
            }

            [Fact]
            public void Bmp_Code39BarCodeWithItsStartStopAndSpace()
            {
                // With no CodeType set, the bars checked below must be Code 39's star start and
                // stop characters around A, space and B.
                BarCode code = new BarCode { Code = "A B", ShowLabel = false, Size = new Vector(1500, 300) };
                Document result = RenderHeader(code);
                string dir = NewFolder();
                new BitmapExportFilter().Export(result, Path.Combine(dir, "r.bmp"));
                string file = Path.Combine(dir, "r_1.bmp");
                byte[] head = new byte[2];
                // Only the first two bytes are read, to check the BM signature of a bitmap file.
                using (FileStream fs = File.OpenRead(file))
                    fs.Read(head, 0, 2);
                List<int> runs = new List<int>();
                using (Bitmap bmp = new Bitmap(file))
                {
                    // A row a little above the bottom of the bars (the notice lies over their top).
                    int row = 0;
                    // Walks down column 0 past light pixels to the first dark one, then through
                    // the dark run, and steps 5 rows back up into it.
                    while (bmp.GetPixel(0, row).R >= 100)
                        row++;
                    while (bmp.GetPixel(0, row).R < 100)
                        row++;
                    row -= 5;
                    // Widths of the bars and spaces from the first bar on.
                    bool dark = false;
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        bool d = bmp.GetPixel(x, row).R < 100;
                        if (runs.Count == 0 && !d)
                            continue;
                        // A run starts at the first bar and at every change between dark and
                        // light.
                        if (runs.Count == 0 || d != dark)
                            runs.Add(0);
                        dark = d;
                        runs[runs.Count - 1]++;
                    }
                }
                Directory.Delete(dir, true);
                Assert.Equal("BM", Encoding.ASCII.GetString(head));
                // The quiet zone after the last bar is no element.
                runs.RemoveAt(runs.Count - 1);
                // "*A B*": 5 characters of 5 bars and 4 spaces, with a gap between characters.
                Assert.Equal(5 * 9 + 4, runs.Count);
                int narrow = int.MaxValue;
                foreach (int r in runs)
                    narrow = Math.Min(narrow, r);
                StringBuilder elements = new StringBuilder();
                // Runs more than one and a half times the narrowest are wide (1), the rest narrow
                // (0). Each character is then nine elements at index 10k, with the gap between
                // characters at 10k + 9.
                foreach (int r in runs)
                    elements.Append(r > narrow * 1.5 ? '1' : '0');
                string e = elements.ToString();
                // Characters 1, 2, 3 and 5 are checked, and the first and last must be the same
                // star pattern.
                Assert.Equal("010010100", e.Substring(0, 9));
                Assert.Equal("100001001", e.Substring(10, 9));
                Assert.Equal("011000100", e.Substring(20, 9));
                Assert.Equal("010010100", e.Substring(40, 9));
            }

            // The columns of the box's pixels that hold ink, and the rows of the first and last ink.
            private static bool[] Ink(Bitmap bmp, Rectangle box, out int top, out int bottom)
            {
                // A pixel is ink when it is mostly opaque and dark in all three channels; with no
                // ink, top stays int.MaxValue and bottom -1.
                bool[] columns = new bool[box.Width];
                top = int.MaxValue;
                bottom = -1;
                for (int x = 0; x < box.Width; x++)
                    for (int y = 0; y < box.Height; y++)
                    {
                        Color c = bmp.GetPixel(box.X + x, box.Y + y);
                        if (c.A > 128 && c.R < 128 && c.G < 128 && c.B < 128)
                        {
                            columns[x] = true;
                            top = Math.Min(top, y);
                            bottom = Math.Max(bottom, y);
                        }
                    }
                return columns;
            }

            [Fact]
            public void Bmp_CentredTextBoxShowsItsText()
            {
                TextBox text = Cell("text", 300, "Žluťoučký kůň", null);
                text.TextAlign = ContentAlignment.MiddleCenter;
                text.Font = new Font("Arial", 14);
                // Below the unregistered notice.
                text.Location = new Vector(300, 200);
                text.Size = new Vector(1500, 200);
                Document result = RenderHeader(text);
                string dir = NewFolder();
                new BitmapExportFilter().Export(result, Path.Combine(dir, "r.bmp"));
                Vector at = result.Pages[0].Controls[0].Location;
                // At 96 dpi a document unit of 1/300 inch is 0.32 pixel, so the 1500 by 200 box is
                // 480 by 64 pixels; its corner is rounded up.
                Rectangle box = new Rectangle((int)Math.Ceiling(at.X * 0.32f), (int)Math.Ceiling(at.Y * 0.32f), 480, 64);
                int top, bottom, refTop, refBottom;
                bool[] seen;
                using (Bitmap bmp = new Bitmap(Path.Combine(dir, "r_1.bmp")))
                    seen = Ink(bmp, box, out top, out bottom);
                Directory.Delete(dir, true);
                // The same text drawn in pixels, centred in a box of the same size.
                bool[] expected;
                using (Bitmap bmp = new Bitmap(box.Width, box.Height))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    using (Font f = new Font("Arial", 14 * 96f / 72f, GraphicsUnit.Pixel))
                        g.DrawString(text.Text, f, Brushes.Black, new RectangleF(0, 0, box.Width, box.Height), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                    expected = Ink(bmp, new Rectangle(Point.Empty, box.Size), out refTop, out refBottom);
                }
                int ink = 0, differ = 0;
                for (int x = 0; x < box.Width; x++)
                {
                    if (expected[x]) ink++;
                    // Fewer than one column in twenty may differ in holding ink, which allows
                    // small shifts in the export's drawing.
                    if (seen[x] != expected[x]) differ++;
                }
                Assert.True(ink > 50);
                Assert.True(differ < ink / 20, differ + " of " + ink + " columns differ");
                // The whole height of the text (the háček of Ž to the tail of ý) lies in the box.
                Assert.InRange(bottom - top, refBottom - refTop - 1, refBottom - refTop + 1);
                // Ink on the box's first or last row would mean the text is cut off at that edge.
                Assert.True(top > 0 && bottom < box.Height - 1);
            }

            // A turned box turns its text about the box's centre, whatever its margins: the text
            // lies off the centre only as far as the unturned text does, turned with it.
            [Fact]
            public void Bmp_RotatedTextTurnsAboutTheBoxCentre()
            {
                TextBox[] boxes = new TextBox[4];
                for (int i = 0; i < 4; i++)
                {
                    boxes[i] = Cell("r" + i, 100 + i * 580, "HIH", null);
                    boxes[i].Location = new Vector(100 + i * 580, 200);
                    boxes[i].Size = new Vector(500, 200);
                    boxes[i].Margins = new Margins(30, 30, 30, 30);
                    boxes[i].TextAlign = ContentAlignment.MiddleCenter;
                    // Angles of 0, 90, 180 and 270 degrees on equal boxes with margins of 30 all
                    // round, so unequal handling of margins would show as different offsets.
                    boxes[i].Angle = i * 90;
                }
                Document result = RenderHeader(boxes);
                string dir = NewFolder();
                new BitmapExportFilter().Export(result, Path.Combine(dir, "r.bmp"));
                PointF[] off = new PointF[4];
                using (Bitmap bmp = new Bitmap(Path.Combine(dir, "r_1.bmp")))
                    foreach (ReportControl c in result.Pages[0].Controls)
                    {
                        TextBox t = (TextBox)c;
                        // The box in pixels at 0.32 per document unit: the first box, 500 by 200
                        // at (100, 200), becomes 160 by 64 at (32, 64).
                        Rectangle box = Rectangle.Round(new RectangleF(t.Location.X * 0.32f, t.Location.Y * 0.32f, t.Size.X * 0.32f, t.Size.Y * 0.32f));
                        int top, bottom;
                        bool[] columns = Ink(bmp, box, out top, out bottom);
                        Assert.True(bottom >= 0);
                        // The offset of the ink's centre from the box's centre. Ink in columns 70
                        // to 89 of a 160 wide box gives (70 + 89 + 1 - 160) / 2 = 0, and the same
                        // is done with the rows.
                        off[t.Angle / 90] = new PointF((Array.IndexOf(columns, true) + Array.LastIndexOf(columns, true) + 1 - box.Width) / 2f, (top + bottom + 1 - box.Height) / 2f);
                    }
                Directory.Delete(dir, true);
                // A quarter turn clockwise takes (x, y) to (-y, x).
                PointF[] turned = { off[0], new PointF(-off[0].Y, off[0].X), new PointF(-off[0].X, -off[0].Y), new PointF(off[0].Y, -off[0].X) };
                // Each turned box's offset must be within 1.5 pixels of the unturned offset
                // rotated by that many quarter turns.
                for (int i = 1; i < 4; i++)
                {
                    Assert.InRange(off[i].X, turned[i].X - 1.5f, turned[i].X + 1.5f);
                    Assert.InRange(off[i].Y, turned[i].Y - 1.5f, turned[i].Y + 1.5f);
                }
            }

            [Fact]
            public void ZipCode_IsPlacedOnTheRenderedPage()
            {
                ZipCode zip = new ZipCode { Code = "14000", Color = Color.Blue, Location = new Vector(100, 50), Size = new Vector(600, 120) };
                Document result = RenderHeader(zip);
                ZipCode placed = null;
                foreach (ReportControl c in result.Pages[0].Controls)
                    if (c is ZipCode)
                        placed = (ZipCode)c;
                Assert.NotNull(placed);
                // The rendered page holds a copy, not the template's control, with code, colour, x
                // position and size kept.
                Assert.NotSame(zip, placed);
                Assert.Equal("14000", placed.Code);
                Assert.Equal(Color.Blue, placed.Color);
                Assert.Equal(100f, placed.Location.X, 3);
                Assert.Equal(new Vector(600, 120), placed.Size);
            }

            [Fact]
            public void PdfAndHtml_CarryTheUnregisteredNoticeOnEveryPage()
            {
                Assert.Equal(ProductVersion.Trial, Register.Version);
                Document result = RenderOrders(Template(), Orders(80));
                string dir = NewFolder();
                new PDFExportFilter().Export(result, Path.Combine(dir, "r.pdf"));
                new HtmlExportFilter().Export(result, Path.Combine(dir, "r.html"));
                string pdf = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(Path.Combine(dir, "r.pdf")));
                string html = File.ReadAllText(Path.Combine(dir, "r.html"));
                Directory.Delete(dir, true);
                // The notice must be drawn as text in every PDF content stream, and must occur
                // once per page in the HTML.
                foreach (string content in ContentStreams(pdf))
                    Assert.Contains("(Report Sharp-Shooter - Unregistered) Tj", content);
                Assert.Equal(result.Pages.Count, Regex.Matches(html, @">\s*Report Sharp-Shooter - Unregistered\s*<").Count);
            }

            [Fact]
            public void Html_OnePositionedBlockPerPageWithTheTexts()
            {
                Document result = RenderOrders(Template(), Orders(80));
                string file = Path.Combine(NewFolder(), "r.html");
                new HtmlExportFilter().Export(result, file);
                string html = File.ReadAllText(file);
                Directory.Delete(Path.GetDirectoryName(file), true);
                Assert.Matches(new Regex(@"<title>\s*Orders\s*</title>"), html);
                // Splitting gives one more piece than there are occurrences, so the HTML must hold
                // exactly one relatively positioned block per page.
                Assert.Equal(result.Pages.Count + 1, html.Split(new[] { "position:relative" }, StringSplitOptions.None).Length);
                Assert.Matches(new Regex(@">\s*Sum 32400\s*<"), html);
            }

            [Fact]
            public void Shape_KeepsItsShadowOnTheRenderedPage()
            {
                Shape shape = new Shape { Location = new Vector(100, 50), Size = new Vector(600, 200) };
                shape.InitNew();
                shape.Shadow = new Shadow { DX = 20, DY = 30 };
                shape.ShadowFill = new FillPattern(Color.Gray);
                Document result = RenderHeader(shape);
                Shape placed = null;
                foreach (ReportControl c in result.Pages[0].Controls)
                    if (c is Shape)
                        placed = (Shape)c;
                Assert.NotNull(placed);
                // The rendered copy must keep the shadow's offsets and its fill colour.
                Assert.Equal(20f, placed.Shadow.DX);
                Assert.Equal(30f, placed.Shadow.DY);
                Assert.Equal(Color.Gray.ToArgb(), placed.ShadowFill.Color.ToArgb());
            }

            [Fact]
            public void Bmp_PictureOfNormalSizeStartsAtItsMargins()
            {
                Bitmap image = new Bitmap(50, 50);
                using (Graphics g = Graphics.FromImage(image))
                    g.Clear(Color.Red);
                Picture picture = new Picture { Location = new Vector(300, 200), Size = new Vector(600, 400), Image = image, SizeMode = PictureSizeMode.Normal, ImageAlign = ContentAlignment.TopLeft };
                picture.Margins = new Margins(100, 0, 150, 0);
                Document result = RenderHeader(picture);
                string dir = NewFolder();
                new BitmapExportFilter().Export(result, Path.Combine(dir, "r.bmp"));
                Vector at = result.Pages[0].Controls[0].Location;
                Point first = Point.Empty;
                using (Bitmap bmp = new Bitmap(Path.Combine(dir, "r_1.bmp")))
                    for (int y = (int)(at.Y * 0.32f); y < bmp.Height && first.IsEmpty; y++)
                        for (int x = 0; x < bmp.Width && first.IsEmpty; x++)
                            if (bmp.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                                first = new Point(x, y);
                Directory.Delete(dir, true);
                // The left margin of 150 and the top margin of 100 are 48 and 32 pixels.
                Assert.InRange(first.X, (int)(at.X * 0.32f) + 47, (int)(at.X * 0.32f) + 49);
                Assert.InRange(first.Y, (int)(at.Y * 0.32f) + 31, (int)(at.Y * 0.32f) + 33);
            }
        }

        /// <summary>
        /// Tests of the page view and its navigation history over an 80-row report.
        /// </summary>
        public class Viewing
        {
            [Fact]
            public void SinglePageView_MapsControlsToScreenAndBack()
            {
                Document result = RenderOrders(Template(), Orders(80));
                SinglePageView view = new SinglePageView(result);
                view.ClientSize = new Size(800, 600);
                // PageNumber counts from 0: page 1 is the second page, whose first number box is
                // looked up below.
                view.Zoom = new Zoom(1f);
                view.PageNumber = 1;
                Assert.Equal(1, view.PageNumber);
                ReportControl number = null;
                foreach (ReportControl c in result.Pages[1].Controls)
                    if (c.Name == "number" && number == null)
                        number = c;
                VectorRect r = view.ObjectBounds2Screen(number);
                // At scale 1 a document unit is 96/300 pixel.
                Assert.Equal(number.Size.Width * 0.32f, r.Width, 2);
                // Hit-testing the centre of the mapped rectangle must return the same control, so
                // the mapping to the screen and back agree.
                Assert.Same(number, view.GetObjectAt(new Point((int)(r.X + r.Width / 2), (int)(r.Y + r.Height / 2))));
            }

            [Fact]
            public void HistoryStack_GoesBackAndForward()
            {
                Document result = RenderOrders(Template(), Orders(80));
                SinglePageView view = new SinglePageView(result);
                view.ClientSize = new Size(800, 600);
                HistoryStack h = new HistoryStack();
                // ClearHistory starts the history at the view's page 0. After one step back from
                // page 1 the position must be the first one, so remembering the same page twice
                // must not add a second entry.
                h.ClearHistory(view);
                view.PageNumber = 1;
                h.RememberPosition(view);
                h.RememberPosition(view);
                Assert.True(h.IsLastPosition);
                h.MoveBackward();
                Assert.True(h.IsFirstPosition);
                Assert.Equal(0, h.CurrentPosition.PageNumber);
                h.MoveForward();
                Assert.Equal(1, h.CurrentPosition.PageNumber);
                Assert.True(h.IsLastPosition);
            }
        }
    }
}
