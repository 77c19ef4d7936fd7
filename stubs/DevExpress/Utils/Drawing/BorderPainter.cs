// Stand-in for DevExpress.Utils.Drawing.BorderPainter (DevExpress WinForms): draws a border of a BorderStyles kind and tells the client area inside it.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils.Drawing
{
    public class BorderPainter
    {
        private readonly BorderStyles style;

        public BorderPainter(BorderStyles style)
        {
            this.style = style;
        }

        /// <summary>
        /// Width of the border: none, one line for the flat kinds, two for 3D.
        /// </summary>
        public int BorderWidth
        {
            get
            {
                if (style == BorderStyles.NoBorder)
                    return 0;
                return style == BorderStyles.Style3D || style == BorderStyles.Default ? 2 : 1;
            }
        }

        public void DrawObject(BorderObjectInfoArgs e)
        {
            if (e.Cache == null || e.Cache.Graphics == null || BorderWidth == 0)
                return;
            Rectangle r = e.Bounds;
            if (BorderWidth == 2)
                ControlPaint.DrawBorder3D(e.Cache.Graphics, r, Border3DStyle.Sunken);
            else
                ControlPaint.DrawBorder(e.Cache.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        public Rectangle GetObjectClientRectangle(BorderObjectInfoArgs e)
        {
            Rectangle r = e.Bounds;
            r.Inflate(-BorderWidth, -BorderWidth);
            return r;
        }

        public Rectangle CalcBoundsByClientRectangle(BorderObjectInfoArgs e)
        {
            Rectangle r = e.Bounds;
            r.Inflate(BorderWidth, BorderWidth);
            return r;
        }
    }
}
