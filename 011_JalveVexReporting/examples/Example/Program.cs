/*
 * Builds a sample report in code, renders it and writes the result out. CreateOrders supplies a
 * 60-row DataTable that Main registers with the RenderEngine as "Orders". The band's DataSource
 * and the binding expressions in CreateReport refer to that name. ConsoleSite receives the
 * engine's progress and errors and prints them. Main exits with 1 when rendering returns null;
 * otherwise it exports JPEG and PDF files and lists the output folder with file sizes.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.Components;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.Export.Graph;
using JalveVex.Reporting.Export.PDF;
using JalveVex.Reporting.Rendering;

namespace Example
{
    // Defines a report with a data band over a DataTable, renders it with the RenderEngine and
    // exports the pages to JPEG images and to PDF (into the folder given, default "out" beside
    // the program).
    internal class Program
    {
        private class ConsoleSite : IRenderSite
        {
            public event EventHandler CancelRender;
            public void ProgressStart() { }
            public void ProgressEnd() { }
            public void ShowProgress(string state, string subState) { Console.WriteLine(state + " " + subState); }
            public void ShowError(Exception e) { Console.WriteLine(e); }
            public void DocumentCreated(Document document) { }
            public void DocumentCompleted(Document document) { }
            public void HandleException(Exception e) { Console.WriteLine(e); }
        }

        private static DataTable CreateOrders()
        {
            DataTable t = new DataTable("Orders");
            t.Columns.Add("Number", typeof(int));
            t.Columns.Add("Customer", typeof(string));
            t.Columns.Add("Amount", typeof(decimal));
            string[] customers = { "Novák", "Dvořák", "Svoboda", "Černá", "Procházka" };
            // Row i gets customers[i % 5], so row 1 gets the second name and rows 5, 10, ... the
            // first. Amount rises by 12.5 from 112.5 at row 1 to 850 at row 60.
            for (int i = 1; i <= 60; i++)
                t.Rows.Add(i, customers[i % customers.Length], 100m + i * 12.5m);
            return t;
        }

        /// <summary>
        /// Makes a bordered text box 80 units high, placed at x within its section with a 10-unit
        /// left and top margin.
        /// </summary>
        private static TextBox Cell(string name, float x, float width, string text, string binding)
        {
            TextBox tb = new TextBox();
            tb.Name = name;
            tb.Location = new Vector(x, 0);
            tb.Size = new Vector(width, 80);
            tb.TextAlign = ContentAlignment.TopLeft;
            tb.Margins = new Margins(10, 0, 10, 0);
            tb.Text = text;
            tb.Border = new Border(new BorderLine(LineStyle.Solid, Color.Gray, 2));
            if (binding != null)
                tb.DataBindings.Add(new ReportDataBinding { PropertyName = "Value", Expression = binding });
            return tb;
        }

        internal static Document CreateReport()
        {
            Document doc = new Document();
            doc.Title = "Objednávky";
            doc.ScriptLanguage = ScriptLanguage.CSharp;
            Page page = new Page();
            doc.Pages.Add(page);

            PageHeader header = new PageHeader();
            header.Size = new Vector(0, 110);
            TextBox title = Cell("title", 0, 1500, "Objednávky", null);
            title.Font = new Font("Arial", 14, FontStyle.Bold);
            title.Size = new Vector(1500, 100);
            header.Controls.Add(title);
            page.Controls.Add(header);

            DataBand band = new DataBand();
            band.Name = "orders";
            // Must equal the name under which Main registers the table in engine.Objects.
            band.DataSource = "Orders";
            band.Location = new Vector(0, 200);
            band.Size = new Vector(0, 400);
            page.Controls.Add(band);

            Header columns = new Header();
            columns.Size = new Vector(0, 80);
            // The column titles are printed again on each page the band spans.
            columns.RepeatEveryPage = true;
            columns.Controls.Add(Cell("hNumber", 0, 300, "Číslo", null));
            columns.Controls.Add(Cell("hCustomer", 300, 900, "Zákazník", null));
            columns.Controls.Add(Cell("hAmount", 1200, 600, "Částka", null));
            band.Controls.Add(columns);

            Detail detail = new Detail();
            detail.Name = "detail";
            detail.Location = new Vector(0, 100);
            detail.Size = new Vector(0, 80);
            // The expressions use the band name "orders" to reach the current row, so renaming the
            // band means changing them too.
            detail.Controls.Add(Cell("number", 0, 300, "", "orders[\"Number\"]"));
            detail.Controls.Add(Cell("customer", 300, 900, "", "orders[\"Customer\"]"));
            detail.Controls.Add(Cell("amount", 1200, 600, "", "orders[\"Amount\"]"));
            // The aggregate accumulates Amount over each detail row, and the footer reads it by
            // name through detail.Sum("total"), so the two names must stay in step. With the
            // sample data the total is 60 × 100 + 12.5 × 1830 = 28875.
            Aggregate total = new Aggregate();
            total.Name = "total";
            total.Expression = "orders[\"Amount\"]";
            detail.Aggregates.Add(total);
            band.Controls.Add(detail);

            Footer footer = new Footer();
            footer.Location = new Vector(0, 200);
            footer.Size = new Vector(0, 80);
            footer.Controls.Add(Cell("sum", 1200, 600, "", "\"Celkem \" + detail.Sum(\"total\")"));
            band.Controls.Add(footer);

            PageFooter pageFooter = new PageFooter();
            pageFooter.Size = new Vector(0, 80);
            // PageNumber is evaluated separately for each page, giving "Strana 1", "Strana 2" and
            // so on.
            pageFooter.Controls.Add(Cell("pageNo", 0, 1800, "", "\"Strana \" + PageNumber"));
            page.Controls.Add(pageFooter);
            return doc;
        }

        private static int Main(string[] args)
        {
            // A relative folder argument is resolved against the current working directory before
            // the folder is created.
            string outDir = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "out"));
            Directory.CreateDirectory(outDir);

            RenderEngine engine = new RenderEngine(new ConsoleSite());
            // "Orders" here is the name band.DataSource and the bindings look up; it is paired
            // with the generated table.
            engine.Objects = new ObjectPointerCollection(new string[] { "Orders" }, new object[] { CreateOrders() });
            Document result = engine.RenderDocument(CreateReport());
            // A null result means rendering produced no document, and exit code 1 lets a calling
            // script detect it.
            if (result == null)
                return 1;
            Console.WriteLine("Pages: " + result.Pages.Count);

            // One JPEG per page: orders_1.jpg, orders_2.jpg ...
            new JpgExportFilter().Export(result, Path.Combine(outDir, "orders.jpg"), false);
            new PDFExportFilter().Export(result, Path.Combine(outDir, "orders.pdf"), false);
            // Lists every file in the folder with its size in bytes, including files left from
            // earlier runs.
            foreach (string f in Directory.GetFiles(outDir))
                Console.WriteLine(f + " " + new FileInfo(f).Length);
            return 0;
        }
    }
}
