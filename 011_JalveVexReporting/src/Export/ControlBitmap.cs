/*
 * Renders a control into a new bitmap whose pixel size follows the control's size in 1/300-inch
 * units and the requested dpi, cleared to the background color before painting.
 */
using System;
using System.Drawing;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.Export
{
    // Paints one control into a bitmap at the given resolution (for formats that cannot draw it).
    internal static class ControlBitmap
    {
        public static Bitmap Create(ReportControl control, float dpi, Color background)
        {
            Vector size = control.Size;
            // For example, a width of 600 units at 96 dpi gives 192 pixels; the minimum of 1 keeps
            // a zero-sized control from asking for an empty bitmap.
            int w = Math.Max(1, (int)Math.Ceiling(size.Width / 300f * dpi));
            int h = Math.Max(1, (int)Math.Ceiling(size.Height / 300f * dpi));
            Bitmap bmp = new Bitmap(w, h);
            bmp.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(background);
                // Document units are 1/300 inch, so the control paints in its own units from the
                // origin.
                g.PageUnit = GraphicsUnit.Document;
                control.Paint(new PaintArguments(g, new VectorRect(0, 0, size.Width, size.Height)));
            }
            return bmp;
        }
    }
}
