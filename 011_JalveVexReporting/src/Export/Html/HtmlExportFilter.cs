/*
 * Exports a document as a single UTF-8 HTML file through an HtmlTextWriter held for the length of
 * Export. Each page becomes a relatively positioned div sized by FormatUnits, and WriteControl
 * walks its controls. Unrotated text boxes become absolutely positioned flex divs carrying text,
 * font, fill and borders, and containers are walked with their location added as offset. Other
 * controls, when SupportImages is on, are painted by ControlBitmap and saved by AddImage as
 * numbered PNG files next to the HTML file. Scale turns the 1/300-inch document units into CSS
 * pixels for all of these.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Web.UI;
using Page = JalveVex.Reporting.DOM.Page;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.Export.Html
{
    // Writes a rendered document as one HTML file: every page a positioned block, text boxes as
    // positioned text with their fill and border, every other control as a PNG of its painting
    // (written beside the HTML file when SupportImages).
    [ToolboxBitmap(typeof(HtmlExportFilter))]
    public class HtmlExportFilter : ExportFilter, IHtmlContext
    {
        /// <summary>
        /// Set only while Export runs, and null again after it returns.
        /// </summary>
        private HtmlTextWriter writer;
        /// <summary>
        /// Folder, base name and counter of the current export, reset by each Export, from which
        /// AddImage builds the image file names.
        /// </summary>
        private string imageBase;
        private string imageFolder;
        private int imageCount;
        private bool supportImages = true;
        /// <summary>
        /// CSS pixels per document unit.
        /// </summary>
        private float scale = 96f / 300f;

        public HtmlExportFilter()
        {
        }

        public HtmlExportFilter(IContainer container)
        {
            container.Add(this);
        }

        [Browsable(false)]
        public HtmlTextWriter Writer
        {
            get { return writer; }
        }

        [DefaultValue(true)]
        public bool SupportImages
        {
            get { return supportImages; }
            set { supportImages = value; }
        }

        // Pixels per document unit (1/300 in); 96/300 shows the page at 96 dpi.
        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        [Browsable(false)]
        public string Units
        {
            get { return "px"; }
        }

        public string FormatUnits(float value)
        {
            // Rounds to two decimals in the invariant culture so the CSS always uses a dot; at the
            // default scale, 2550 units give 816px.
            return Math.Round(value * scale, 2).ToString(CultureInfo.InvariantCulture) + Units;
        }

        // Saves the bitmap beside the HTML file and gives its relative address.
        public string AddImage(Bitmap bitmap)
        {
            // Names run base_1.png, base_2.png and so on within one export, e.g. report_3.png for
            // the third image of report.html; the returned name is relative, so the images must
            // stay beside the HTML file.
            string name = imageBase + "_" + (++imageCount).ToString() + ".png";
            bitmap.Save(Path.Combine(imageFolder, name), ImageFormat.Png);
            return name;
        }

        public override ExportFilterFactory GetFactory()
        {
            return HtmlExportFilterFactory.Factory;
        }

        public override void ShowDialog()
        {
            FilterSettingsForm.Show(this);
        }

        public override void Export(Document document, string fileName, bool showDialog)
        {
            // The settings dialog edits this filter before any of its values below are read.
            if (showDialog)
                ShowDialog();
            // Images go to the folder of the full path, so a bare file name resolves against the
            // current directory.
            imageFolder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            imageBase = Path.GetFileNameWithoutExtension(fileName);
            imageCount = 0;
            using (StreamWriter sw = new StreamWriter(fileName, false, System.Text.Encoding.UTF8))
            using (writer = new HtmlTextWriter(sw))
            {
                writer.WriteLine("<!DOCTYPE html>");
                writer.RenderBeginTag(HtmlTextWriterTag.Html);
                writer.RenderBeginTag(HtmlTextWriterTag.Head);
                writer.Write("<meta charset=\"utf-8\">");
                writer.RenderBeginTag(HtmlTextWriterTag.Title);
                writer.WriteEncodedText(document.Title);
                writer.RenderEndTag();
                writer.RenderEndTag();
                writer.RenderBeginTag(HtmlTextWriterTag.Body);
                foreach (Page page in document.Pages)
                {
                    // Relative positioning makes the page div the origin for the absolutely
                    // positioned controls inside it, and overflow hidden clips anything past the
                    // page edge.
                    writer.AddStyleAttribute("position", "relative");
                    writer.AddStyleAttribute("width", FormatUnits(page.Size.Width));
                    writer.AddStyleAttribute("height", FormatUnits(page.Size.Height));
                    writer.AddStyleAttribute("margin", "8px auto");
                    writer.AddStyleAttribute("background", "white");
                    writer.AddStyleAttribute("border", "1px solid #999");
                    writer.AddStyleAttribute("overflow", "hidden");
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    // Page controls are in page coordinates, so they start with no offset.
                    foreach (ReportControl c in page.Controls)
                        WriteControl(c, new Vector(0, 0));
                    // On a trial version, a notice is written over each page in place of the one
                    // the page draws when painted.
                    if (Register.Version == ProductVersion.Trial)
                        WriteUnregistered();
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            writer = null;
        }

        private static string HtmlColor(Color c)
        {
            // Only red, green and blue are written, as two hex digits each; alpha is left out.
            return "#" + c.R.ToString("x2") + c.G.ToString("x2") + c.B.ToString("x2");
        }

        private void Position(Vector location, Vector size)
        {
            writer.AddStyleAttribute("position", "absolute");
            writer.AddStyleAttribute("left", FormatUnits(location.X));
            writer.AddStyleAttribute("top", FormatUnits(location.Y));
            writer.AddStyleAttribute("width", FormatUnits(size.Width));
            writer.AddStyleAttribute("height", FormatUnits(size.Height));
        }

        private void BorderStyle(string side, BorderLine line)
        {
            // Width is scaled and kept at 1px or more: a 1-unit line is 0.32px at the default
            // scale and shows as 1px. Solid and Dot map to solid and dotted, and every other style
            // is drawn dashed.
            if (line != null && line.Style != LineStyle.None)
                writer.AddStyleAttribute("border-" + side, Math.Max(1, line.Width * scale).ToString(CultureInfo.InvariantCulture) + "px "
                    + (line.Style == LineStyle.Solid ? "solid" : line.Style == LineStyle.Dot ? "dotted" : "dashed") + " " + HtmlColor(line.Color));
        }

        // The notice Page.OnPaint draws on the pages of an unregistered library, in its place.
        private void WriteUnregistered()
        {
            writer.AddStyleAttribute("position", "absolute");
            writer.AddStyleAttribute("left", FormatUnits(100));
            writer.AddStyleAttribute("top", FormatUnits(100));
            writer.AddStyleAttribute("white-space", "nowrap");
            writer.AddStyleAttribute("font-family", "Arial");
            // 12 points is 50 document units, which is 16px at the default scale.
            writer.AddStyleAttribute("font-size", Math.Round(12 * 300f / 72f * scale, 2).ToString(CultureInfo.InvariantCulture) + "px");
            writer.AddStyleAttribute("color", "red");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.WriteEncodedText("Report Sharp-Shooter - Unregistered");
            writer.RenderEndTag();
        }

        private void WriteControl(ReportControl c, Vector offset)
        {
            // Hidden controls are left out, and so, for a hidden container, are all its children.
            if (!c.Visible)
                return;
            // offset is the page position of the enclosing container.
            Vector location = c.Location + offset;
            // Only unrotated text boxes are written as text; rotated ones fall through to the
            // image branch.
            if (c is TextBox && ((TextBox)c).Angle == 0)
            {
                TextBox t = (TextBox)c;
                Position(location, c.Size);
                writer.AddStyleAttribute("box-sizing", "border-box");
                writer.AddStyleAttribute("display", "flex");
                // The alignment is read from its name: a Top or Bottom prefix picks the vertical
                // placement and a Left or Right suffix the horizontal one, with anything else
                // centred, so a value named BottomRight would give flex-end, flex-end and right.
                string a = t.TextAlign.ToString();
                writer.AddStyleAttribute("align-items", a.StartsWith("Top") ? "flex-start" : a.StartsWith("Bottom") ? "flex-end" : "center");
                writer.AddStyleAttribute("justify-content", a.EndsWith("Left") ? "flex-start" : a.EndsWith("Right") ? "flex-end" : "center");
                writer.AddStyleAttribute("text-align", a.EndsWith("Left") ? "left" : a.EndsWith("Right") ? "right" : "center");
                // Margins become CSS padding in top, right, bottom, left order, and border-box
                // keeps padding and borders inside the control's size.
                writer.AddStyleAttribute("padding", FormatUnits(t.Margins.Top) + " " + FormatUnits(t.Margins.Right) + " " + FormatUnits(t.Margins.Bottom) + " " + FormatUnits(t.Margins.Left));
                writer.AddStyleAttribute("font-family", t.Font.FontFamily.Name);
                // Converts the point size to document units (300/72) and then to pixels.
                writer.AddStyleAttribute("font-size", Math.Round(t.Font.SizeInPoints * 300f / 72f * scale, 2).ToString(CultureInfo.InvariantCulture) + "px");
                if (t.Font.Bold) writer.AddStyleAttribute("font-weight", "bold");
                if (t.Font.Italic) writer.AddStyleAttribute("font-style", "italic");
                // Text without a text fill is black, and fills are written as one flat color.
                writer.AddStyleAttribute("color", HtmlColor(t.TextFill != null ? t.TextFill.GetReplaceColor() : Color.Black));
                if (t.Fill != null) writer.AddStyleAttribute("background", HtmlColor(t.Fill.GetReplaceColor()));
                if (t.Border != null)
                {
                    BorderStyle("top", t.Border.Top);
                    BorderStyle("bottom", t.Border.Bottom);
                    BorderStyle("left", t.Border.Left);
                    BorderStyle("right", t.Border.Right);
                }
                // With a hyperlink, the styles go to the outer div and the text sits in an anchor
                // inside it, which is closed before the div.
                if (t.Hyperlink != string.Empty)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, t.Hyperlink);
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                }
                else
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.WriteEncodedText(t.Text);
                if (t.Hyperlink != string.Empty)
                    writer.RenderEndTag();
                writer.RenderEndTag();
            }
            else if (c is ContainerControl)
            {
                // A container writes only its children, offset by its own location; its own
                // painting is not output.
                foreach (ReportControl child in ((ContainerControl)c).Controls)
                    WriteControl(child, location);
            }
            else if (supportImages)
            {
                // 300 * scale is the pixel density matching the CSS size (96 dpi at the default),
                // so the image fits its box one pixel to one; the bitmap is disposed once saved.
                using (Bitmap bmp = ControlBitmap.Create(c, 300f * scale, Color.Transparent))
                {
                    Position(location, c.Size);
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, AddImage(bmp));
                    // The tooltip serves as the alternate text.
                    writer.AddAttribute(HtmlTextWriterAttribute.Alt, c.ToolTip);
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    writer.RenderEndTag();
                }
            }
        }
    }
}
