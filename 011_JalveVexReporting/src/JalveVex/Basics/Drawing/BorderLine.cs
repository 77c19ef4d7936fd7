/*
 * Style, colour and width of one line. CreatePen turns these into a GDI+ pen for Border and
 * ShapeBase, and Clone gives a copy. The PDF exporter reads the same values and scales the width
 * to points.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using JalveVex.Basics.Utils;

namespace JalveVex.Basics.Drawing
{
    // One line of a border or shape outline: style, colour and width in internal units.
    [Serializable, TypeConverter(typeof(UniTypeConverter))]
    public class BorderLine : ICloneable
    {
        /// <summary>
        /// The defaults make an invisible line: style None, black, width 0.
        /// </summary>
        private LineStyle style = LineStyle.None;
        private Color color = Color.Black;
        private float width = 0;

        public BorderLine()
        {
        }

        [AutoConstructor(AutoConstructorKind.Standart)]
        public BorderLine([ConstructorParam("Style")] LineStyle style, [ConstructorParam("Color")] Color color, [ConstructorParam("Width")] float width)
        {
            this.style = style;
            this.color = color;
            this.width = width;
        }

        public LineStyle Style { get { return style; } set { style = value; } }
        public Color Color { get { return color; } set { color = value; } }
        public float Width { get { return width; } set { width = value; } }

        // A pen in the graphics' page unit; width 0 gives the thinnest line the device draws.
        public Pen CreatePen()
        {
            Pen p = new Pen(color, width);
            // Solid and any unlisted style keep the pen's default solid stroke.
            switch (style)
            {
                case LineStyle.Dot: p.DashStyle = DashStyle.Dot; break;
                case LineStyle.Dash: p.DashStyle = DashStyle.Dash; break;
                case LineStyle.DashDot: p.DashStyle = DashStyle.DashDot; break;
                case LineStyle.DashDotDot: p.DashStyle = DashStyle.DashDotDot; break;
            }
            // The caller owns the pen and must dispose it, as the using blocks in Border and
            // ShapeBase do.
            return p;
        }

        public object Clone()
        {
            return new BorderLine(style, color, width);
        }

        public override string ToString()
        {
            // Example: "Dash, Red, 2".
            return style + ", " + color.Name + ", " + width;
        }
    }
}
