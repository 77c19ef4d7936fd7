using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace JalveVex.Basics.Drawing
{
    // Draws text into a Graphics in GraphicsUnit.Document. Mono's libgdiplus places text there by
    // pixels but clips and aligns it by the rectangle in page units, so it draws nothing for centred
    // or far text and clips the rest. The text is drawn in pixels into a bitmap of the rectangle's
    // size on the device, which is then drawn into the rectangle (turned with the transform).
    public static class TextPainter
    {
        // Device pixels per document unit (1/300 in) under the current transform.
        private static float Scale(Graphics g)
        {
            float[] m = g.Transform.Elements;
            return g.DpiY / 300f * (float)Math.Sqrt(m[0] * m[0] + m[1] * m[1]);
        }

        private static Font PixelFont(Font font, float k)
        {
            return new Font(font.FontFamily, font.SizeInPoints / 72f * 300f * k, font.Style, GraphicsUnit.Pixel);
        }

        // libgdiplus lays a line out by the font's ascent and descent (pango), GDI+ and the PDF
        // export by the cell ascent and the line spacing; the text is moved down so that its first
        // baseline (Near), its middle (Center) or its last baseline (Far) lies where they put it.
        private static float Shift(Graphics g, Font f, StringAlignment lineAlignment)
        {
            FontFamily ff = f.FontFamily;
            float ascent = f.Size * ff.GetCellAscent(f.Style) / ff.GetEmHeight(f.Style);
            float line = f.Size * ff.GetLineSpacing(f.Style) / ff.GetEmHeight(f.Style);
            float ownAscent, ownLine = g.MeasureString("H", f, PointF.Empty, StringFormat.GenericDefault).Height;
            using (GraphicsPath p = new GraphicsPath())
            {
                p.AddString("H", ff, (int)f.Style, f.Size, PointF.Empty, StringFormat.GenericDefault);
                ownAscent = p.GetBounds().Bottom;
            }
            float near = ascent - ownAscent, far = (ownLine - ownAscent) - (line - ascent);
            return lineAlignment == StringAlignment.Near ? near : lineAlignment == StringAlignment.Far ? far : (near + far) / 2;
        }

        public static void DrawString(Graphics g, string text, Font font, Brush brush, RectangleF rect, StringFormat format)
        {
            float k = Scale(g);
            // libgdiplus mirrors vertical text: it is drawn across a bitmap lying on its side,
            // which is then turned a quarter clockwise.
            bool vertical = (format.FormatFlags & StringFormatFlags.DirectionVertical) != 0;
            SizeF size = vertical ? new SizeF(rect.Height, rect.Width) : rect.Size;
            using (Bitmap b = new Bitmap(Math.Max(1, (int)Math.Ceiling(size.Width * k)), Math.Max(1, (int)Math.Ceiling(size.Height * k))))
            {
                using (Graphics bg = Graphics.FromImage(b))
                using (Font f = PixelFont(font, k))
                using (StringFormat sf = (StringFormat)format.Clone())
                {
                    bg.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    // The bitmap's edge clips the text, so an accent above the line is not cut.
                    sf.FormatFlags = (sf.FormatFlags | StringFormatFlags.NoClip) & ~StringFormatFlags.DirectionVertical;
                    bg.DrawString(text, f, brush, new RectangleF(0, Shift(bg, f, sf.LineAlignment), b.Width, b.Height), sf);
                }
                if (vertical)
                    b.RotateFlip(RotateFlipType.Rotate90FlipNone);
                g.DrawImage(b, rect);
            }
        }

        // One line of text from a point, in a rectangle of its width and two lines' height: text
        // drawn from a point is not clipped, and a descender may reach below the line.
        public static void DrawString(Graphics g, string text, Font font, Brush brush, PointF point)
        {
            float w = MeasureWidth(g, text, font, StringFormat.GenericDefault);
            DrawString(g, text, font, brush, new RectangleF(point.X, point.Y, w, 2 * font.GetHeight(g)), StringFormat.GenericDefault);
        }

        // The width of one line of text in the units of g, measured in pixels as it is drawn.
        public static float MeasureWidth(Graphics g, string text, Font font, StringFormat format)
        {
            float k = Scale(g);
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics mg = Graphics.FromImage(b))
            using (Font f = PixelFont(font, k))
                return mg.MeasureString(text, f, PointF.Empty, format).Width / k;
        }
    }
}
