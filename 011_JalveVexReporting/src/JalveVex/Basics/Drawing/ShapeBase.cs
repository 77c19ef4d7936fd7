/*
 * Base for shape outlines: a derived class supplies the path for a rectangle. FillShape and
 * DrawShape each build a fresh path per call and dispose it with the brush or pen. A null fill, or
 * a null or None line, draws nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JalveVex.Basics.Drawing
{
    // The outline of a Shape control; a derived class gives the path.
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class ShapeBase : ICloneable
    {
        protected abstract GraphicsPath CreatePath(RectangleF rect);

        public void FillShape(Graphics g, FillPattern fill, RectangleF rect)
        {
            if (fill == null)
                return;
            using (GraphicsPath path = CreatePath(rect))
            using (Brush b = fill.CreateBrush(rect))
                g.FillPath(b, path);
        }

        public void DrawShape(Graphics g, BorderLine line, RectangleF rect)
        {
            if (line == null || line.Style == LineStyle.None)
                return;
            using (GraphicsPath path = CreatePath(rect))
            using (Pen p = line.CreatePen())
                g.DrawPath(p, path);
        }

        /// <summary>
        /// The copy is shallow; a derived class with reference fields shares them unless it
        /// overrides Clone.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
