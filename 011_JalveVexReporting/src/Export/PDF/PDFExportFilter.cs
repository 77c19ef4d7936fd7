/*
 * Export sends each top-level control of each page to a fresh PageWriter. The writer chooses, per
 * control, between native PDF output and a bitmap painted at ImageResolution. All writers of one
 * export share two things: a tiny Graphics used only to measure fonts and text, and one list of
 * bitmaps that are disposed only after PdfFile.Save. Rectangles are built top-down and flipped
 * against the page height just before they reach PdfFile.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.Export.PDF
{
    // Writes the pages of a rendered document to PDF through PdfFile: text boxes as text with
    // their fill and border, pictures as images, rectangle shapes as paths, and any other
    // control as a bitmap of its painting. Coordinates are document units (1/300 in) from the
    // top left, turned to PDF's bottom-left origin here.
    [ToolboxBitmap(typeof(PDFExportFilter))]
    public class PDFExportFilter : ExportFilter
    {
        /// <summary>
        /// Passed to ControlBitmap.Create as the dpi of every control that falls through to the
        /// bitmap branch of WriteControl.
        /// </summary>
        private float imageResolution = 150;
        private string title = string.Empty;

        public PDFExportFilter()
        {
        }

        /// <summary>
        /// Designer constructor: IContainer.Add registers the filter as a component, so the
        /// container disposes it along with itself.
        /// </summary>
        public PDFExportFilter(IContainer container)
        {
            container.Add(this);
        }

        // Resolution (dpi) of the bitmaps of controls drawn as images.
        [DefaultValue(150f)]
        public float ImageResolution
        {
            get { return imageResolution; }
            set { imageResolution = value; }
        }

        // The PDF title; empty takes the document's title.
        [DefaultValue("")]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public override ExportFilterFactory GetFactory()
        {
            return PDFExportFilterFactory.Factory;
        }

        public override void ShowDialog()
        {
            FilterSettingsForm.Show(this);
        }

        /// <summary>
        /// The dialog runs before any setting is read, so a title or resolution changed in it
        /// applies to this export.
        /// </summary>
        public override void Export(Document document, string fileName, bool showDialog)
        {
            if (showDialog)
                ShowDialog();
            PdfFile pdf = new PdfFile(title != string.Empty ? title : document.Title);
            pdf.DPI = 300;
            // PdfFile reads the images only when it saves, so the bitmaps painted here live until then.
            ArrayList bitmaps = new ArrayList();
            // The 1x1 bitmap exists only to get a Graphics; with PageUnit Document, font heights
            // and text widths measured on it come out in the same 1/300 in units as control
            // rectangles.
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.PageUnit = GraphicsUnit.Document;
                foreach (Page page in document.Pages)
                {
                    Vector size = page.Size;
                    pdf.NewPage((SizeF)size);
                    // A new writer per page because the y flip depends on that page's height.
                    PageWriter w = new PageWriter(pdf, g, size.Height, imageResolution, bitmaps);
                    foreach (ReportControl c in page.Controls)
                        w.WriteControl(c, new Vector(0, 0));
                    // Trial builds get the notice written over each page, after its controls.
                    if (Register.Version == ProductVersion.Trial)
                        w.WriteUnregistered();
                }
            }
            pdf.Save(fileName);
            foreach (Bitmap b in bitmaps)
                b.Dispose();
        }

        /// <summary>
        /// Writes one page; besides the shared pdf, g and bitmaps it holds only the page height
        /// used for flipping.
        /// </summary>
        private class PageWriter
        {
            private PdfFile pdf;
            private Graphics g;
            private float pageHeight;
            private float dpi;
            private ArrayList bitmaps;

            public PageWriter(PdfFile pdf, Graphics g, float pageHeight, float dpi, ArrayList bitmaps)
            {
                this.bitmaps = bitmaps;
                this.pdf = pdf;
                this.g = g;
                this.pageHeight = pageHeight;
                this.dpi = dpi;
            }

            // The PDF point of the lower-left corner of a rectangle given from the top left.
            private PointF Corner(RectangleF r)
            {
                // Example: on a page 3300 high (11 in), a rectangle at Y 300 with height 600 has
                // Bottom 900, so its corner lands at PDF y 2400.
                return new PointF(r.X, pageHeight - r.Bottom);
            }

            /// <summary>
            /// Unrotated text boxes become real text, stretched pictures their image, unshadowed
            /// rectangle shapes a path, and containers recurse. Rotated text, other picture modes,
            /// other or shadowed shapes and unknown controls are painted to a bitmap. An invisible
            /// control is skipped together with all its children.
            /// </summary>
            public void WriteControl(ReportControl c, Vector offset)
            {
                if (!c.Visible)
                    return;
                // Location is relative to the parent; offset carries the sum of all enclosing
                // container locations.
                RectangleF r = new RectangleF((PointF)(c.Location + offset), (SizeF)c.Size);
                if (c is TextBox && ((TextBox)c).Angle == 0)
                    WriteText((TextBox)c, r);
                else if (c is Picture && ((Picture)c).SizeMode == PictureSizeMode.Stretch)
                {
                    Picture p = (Picture)c;
                    // Fill, then image, then border, so each later layer lies on top of the
                    // earlier one.
                    WriteFill(p.Fill, r);
                    if (p.Image != null)
                    {
                        VectorRect cr = p.ContentRectangle;
                        RectangleF ir = new RectangleF(r.X + cr.X, r.Y + cr.Y, cr.Width, cr.Height);
                        pdf.DrawImage(p.Image, Corner(ir), ir.Size);
                    }
                    WriteBorder(p.Border, r);
                }
                else if (c is Shape && ((Shape)c).ShapeStyle is RectangleShape && ((Shape)c).Shadow.DX == 0 && ((Shape)c).Shadow.DY == 0)
                {
                    Shape s = (Shape)c;
                    WriteFill(s.Fill, r);
                    if (s.Line != null && s.Line.Style != LineStyle.None)
                    {
                        pdf.SetLineStyle(Scaled(s.Line));
                        pdf.DrawRectangle(Corner(r), r.Size);
                    }
                }
                else if (c is ContainerControl)
                {
                    foreach (ReportControl child in ((ContainerControl)c).Controls)
                        WriteControl(child, offset + c.Location);
                }
                else
                {
                    // Painted on white at dpi and kept in the shared list until after Save.
                    Bitmap bmp = ControlBitmap.Create(c, dpi, Color.White);
                    bitmaps.Add(bmp);
                    pdf.DrawImage(bmp, Corner(r), r.Size);
                }
            }

            /// <summary>
            /// A fill reduces to the single colour from GetReplaceColor; no fill or alpha 0 writes
            /// nothing.
            /// </summary>
            private void WriteFill(FillPattern fill, RectangleF r)
            {
                if (fill != null && fill.GetReplaceColor().A != 0)
                    pdf.DrawFillRectangle(Corner(r), r.Size, fill.GetReplaceColor());
            }

            // PdfFile takes line widths in points.
            private static BorderLine Scaled(BorderLine line)
            {
                // Example: a width of 30 units (0.1 in) becomes 7.2 points.
                return new BorderLine(line.Style, line.Color, line.Width * 72f / 300f);
            }

            private void WriteLine(BorderLine line, float x1, float y1, float x2, float y2)
            {
                if (line == null || line.Style == LineStyle.None)
                    return;
                pdf.SetLineStyle(Scaled(line));
                pdf.DrawLine(new PointF(x1, pageHeight - y1), new PointF(x2, pageHeight - y2));
            }

            /// <summary>
            /// Each side runs edge to edge along r, so sides overlap at the corners; null or None
            /// sides are skipped in WriteLine.
            /// </summary>
            private void WriteBorder(Border b, RectangleF r)
            {
                if (b == null)
                    return;
                WriteLine(b.Top, r.Left, r.Top, r.Right, r.Top);
                WriteLine(b.Bottom, r.Left, r.Bottom, r.Right, r.Bottom);
                WriteLine(b.Left, r.Left, r.Top, r.Left, r.Bottom);
                WriteLine(b.Right, r.Right, r.Top, r.Right, r.Bottom);
            }

            /// <summary>
            /// Wraps the text to the content width, places the block vertically by TextAlign, then
            /// places each line horizontally and writes it at its baseline.
            /// </summary>
            private void WriteText(TextBox t, RectangleF r)
            {
                WriteFill(t.Fill, r);
                VectorRect cr = t.ContentRectangle;
                RectangleF area = new RectangleF(r.X + cr.X, r.Y + cr.Y, cr.Width, cr.Height);
                Font font = t.Font;
                Color color = t.TextFill != null ? t.TextFill.GetReplaceColor() : Color.Black;
                ArrayList lines = Wrap(t.Text, font, area.Width);
                float lineHeight = font.GetHeight(g);
                FontFamily ff = font.FontFamily;
                // The share of the line height above the baseline; text is written at the line top
                // plus this ascent.
                float ascent = lineHeight * ff.GetCellAscent(font.Style) / ff.GetLineSpacing(font.Style);
                // Example: area height 600 and three lines of 50 give textHeight 150; Middle
                // alignments start at area.Y + 225, Bottom ones at area.Y + 450.
                float textHeight = lines.Count * lineHeight;
                float y = area.Y;
                ContentAlignment a = t.TextAlign;
                if (a == ContentAlignment.MiddleLeft || a == ContentAlignment.MiddleCenter || a == ContentAlignment.MiddleRight)
                    y += (area.Height - textHeight) / 2;
                else if (a == ContentAlignment.BottomLeft || a == ContentAlignment.BottomCenter || a == ContentAlignment.BottomRight)
                    y += area.Height - textHeight;
                pdf.SaveState();
                // Clips to the whole control rectangle, not the content area, between SaveState
                // and RestoreState, so the border drawn afterwards is outside the clip.
                pdf.SetClip(new RectangleF(r.X, pageHeight - r.Bottom, r.Width, r.Height));
                foreach (string line in lines)
                {
                    // Measured with the same typographic format as Wrap, so centred and
                    // right-aligned lines agree with the wrapping width; a line wider than the
                    // area gets a negative offset and is cut by the clip.
                    float w = TextPainter.MeasureWidth(g, line, font, StringFormat.GenericTypographic);
                    float x = area.X;
                    if (a == ContentAlignment.TopCenter || a == ContentAlignment.MiddleCenter || a == ContentAlignment.BottomCenter)
                        x += (area.Width - w) / 2;
                    else if (a == ContentAlignment.TopRight || a == ContentAlignment.MiddleRight || a == ContentAlignment.BottomRight)
                        x += area.Width - w;
                    pdf.OutText(line, new PointF(x, pageHeight - (y + ascent)), font, color);
                    y += lineHeight;
                }
                pdf.RestoreState();
                WriteBorder(t.Border, r);
            }

            // The notice Page.OnPaint draws on the pages of an unregistered library, in its place.
            public void WriteUnregistered()
            {
                Font font = new Font("Arial", 12);
                FontFamily ff = font.FontFamily;
                // Same baseline computation as WriteText, so the notice's top sits 100 units (1/3
                // in) from the page's left and top.
                float ascent = font.GetHeight(g) * ff.GetCellAscent(font.Style) / ff.GetLineSpacing(font.Style);
                pdf.OutText("Report Sharp-Shooter - Unregistered", new PointF(100, pageHeight - (100 + ascent)), font, Color.Red);
            }

            // Breaks the text into lines that fit the width, at spaces (a longer word stays whole).
            private ArrayList Wrap(string text, Font font, float width)
            {
                ArrayList lines = new ArrayList();
                foreach (string para in text.Replace("\r\n", "\n").Split('\n'))
                {
                    string line = string.Empty;
                    foreach (string word in para.Split(' '))
                    {
                        string candidate = line == string.Empty ? word : line + " " + word;
                        // The first word of a line is never measured, so it is kept even when
                        // wider than width.
                        if (line != string.Empty && TextPainter.MeasureWidth(g, candidate, font, StringFormat.GenericTypographic) > width)
                        {
                            lines.Add(line);
                            line = word;
                        }
                        else
                            line = candidate;
                    }
                    lines.Add(line);
                }
                return lines;
            }
        }
    }
}
