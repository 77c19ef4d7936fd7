/*
 * The plain rectangle outline: CreatePath adds exactly rect, so ShapeBase fills and strokes the
 * shape's own bounds.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JalveVex.Basics.Drawing
{
    [Serializable]
    public class RectangleShape : ShapeBase
    {
        protected override GraphicsPath CreatePath(RectangleF rect)
        {
            GraphicsPath p = new GraphicsPath();
            p.AddRectangle(rect);
            return p;
        }

        public override string ToString()
        {
            return "Rectangle";
        }
    }
}
