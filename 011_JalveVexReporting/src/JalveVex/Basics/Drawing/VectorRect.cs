/*
 * A float rectangle kept as location and size. Right and Bottom are derived from them, and
 * Location, Size and the corner properties build Vectors. Contains tests points, PositiveRectangle
 * fixes negative sizes, and QuantX and QuantY snap edges to a grid. Implicit conversion to
 * RectangleF lets it be passed straight to GDI+.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using JalveVex.Basics.Utils;

namespace JalveVex.Basics.Drawing
{
    [Serializable, TypeConverter(typeof(UniTypeConverter))]
    public struct VectorRect
    {
        private float x, y, width, height;

        [AutoConstructor(AutoConstructorKind.Standart)]
        public VectorRect([ConstructorParam("X")] float x, [ConstructorParam("Y")] float y,
            [ConstructorParam("Width")] float width, [ConstructorParam("Height")] float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Takes the location's X and Y and the size's X and Y as width and height.
        /// </summary>
        public VectorRect(Vector location, Vector size) : this(location.X, location.Y, size.X, size.Y)
        {
        }

        public float X { get { return x; } set { x = value; } }
        public float Y { get { return y; } set { y = value; } }
        public float Width { get { return width; } set { width = value; } }
        public float Height { get { return height; } set { height = value; } }

        [Browsable(false)] public float Left { get { return x; } }
        [Browsable(false)] public float Top { get { return y; } }
        [Browsable(false)] public float Right { get { return x + width; } }
        [Browsable(false)] public float Bottom { get { return y + height; } }

        [Browsable(false)]
        public Vector Location
        {
            get { return new Vector(x, y); }
            set { x = value.X; y = value.Y; }
        }

        [Browsable(false)]
        public Vector Size
        {
            get { return new Vector(width, height); }
            set { width = value.X; height = value.Y; }
        }

        [Browsable(false)] public Vector TopLeft { get { return new Vector(x, y); } }
        [Browsable(false)] public Vector TopRight { get { return new Vector(x + width, y); } }
        [Browsable(false)] public Vector BottomLeft { get { return new Vector(x, y + height); } }
        [Browsable(false)] public Vector BottomRight { get { return new Vector(x + width, y + height); } }

        public bool Contains(Vector p)
        {
            // Half-open: the left and top edges are inside, the right and bottom edges are not.
            // With x 0 and width 10, X 10 is outside; a zero or negative width contains nothing.
            return p.X >= x && p.X < x + width && p.Y >= y && p.Y < y + height;
        }

        public bool Contains(PointF p)
        {
            return Contains((Vector)p);
        }

        // The same rectangle with a non-negative width and height (after a drag to the upper left).
        public VectorRect PositiveRectangle()
        {
            // Example: x 50 with width -20 becomes x 30 with width 20.
            VectorRect r = this;
            if (r.width < 0) { r.x += r.width; r.width = -r.width; }
            if (r.height < 0) { r.y += r.height; r.height = -r.height; }
            return r;
        }

        /// <summary>
        /// Snaps both edges, then derives the width from them. Example: x 12, width 25, step 10
        /// gives x 10, right 37 snapped to 40, width 30; x 12 with width 2 collapses to width 0.
        /// </summary>
        public VectorRect QuantX(float step)
        {
            VectorRect r = this;
            r.x = Vector.QuantValue(x, step);
            r.width = Vector.QuantValue(x + width, step) - r.x;
            return r;
        }

        public VectorRect QuantY(float step)
        {
            VectorRect r = this;
            r.y = Vector.QuantValue(y, step);
            r.height = Vector.QuantValue(y + height, step) - r.y;
            return r;
        }

        public static implicit operator RectangleF(VectorRect r) { return new RectangleF(r.x, r.y, r.width, r.height); }
        /// <summary>
        /// Rectangle.Round rounds each of the four values, so the rounded size can differ from the
        /// rounded right edge minus the rounded left.
        /// </summary>
        public static explicit operator Rectangle(VectorRect r) { return Rectangle.Round(r); }
        public static explicit operator VectorRect(RectangleF r) { return new VectorRect(r.X, r.Y, r.Width, r.Height); }
        public static explicit operator VectorRect(Rectangle r) { return new VectorRect(r.X, r.Y, r.Width, r.Height); }

        /// <summary>
        /// Exact float comparison of all four fields; Equals uses it.
        /// </summary>
        public static bool operator ==(VectorRect a, VectorRect b)
        {
            return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
        }

        public static bool operator !=(VectorRect a, VectorRect b) { return !(a == b); }

        public override bool Equals(object obj) { return obj is VectorRect && (VectorRect)obj == this; }

        public override int GetHashCode() { return Location.GetHashCode() ^ (Size.GetHashCode() << 2); }

        public override string ToString()
        {
            return "{X=" + x + ", Y=" + y + ", Width=" + width + ", Height=" + height + "}";
        }
    }
}
