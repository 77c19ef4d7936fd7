/*
 * A pair of floats used both as a point (X, Y) and as a size (Width, Height), which alias the same
 * fields. Operators add, subtract, negate and scale. Explicit casts move values to and from GDI+
 * points and sizes, and Quant snaps a vector to a grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using JalveVex.Basics.Utils;

namespace JalveVex.Basics.Drawing
{
    [Serializable, TypeConverter(typeof(UniTypeConverter))]
    public struct Vector
    {
        private float x;
        private float y;

        [AutoConstructor(AutoConstructorKind.Standart)]
        public Vector([ConstructorParam("X")] float x, [ConstructorParam("Y")] float y)
        {
            this.x = x;
            this.y = y;
        }

        public float X { get { return x; } set { x = value; } }
        public float Y { get { return y; } set { y = value; } }

        /// <summary>
        /// Hidden in the property grid because they duplicate X and Y.
        /// </summary>
        [Browsable(false)]
        public float Width { get { return x; } set { x = value; } }

        [Browsable(false)]
        public float Height { get { return y; } set { y = value; } }

        [Browsable(false)]
        public bool IsEmpty { get { return x == 0 && y == 0; } }

        public Vector ConvertUnits(Unit from, Unit to)
        {
            return new Vector(UnitConverter.Convert(x, from, to), UnitConverter.Convert(y, from, to));
        }

        // Snaps both coordinates to the nearest multiple of the steps (grid).
        public Vector Quant(float stepX, float stepY)
        {
            return new Vector(QuantValue(x, stepX), QuantValue(y, stepY));
        }

        /// <summary>
        /// Example: v 37 with step 10 gives 40. Math.Round rounds halves to even, so 25 gives 20,
        /// not 30. A step of zero or less leaves v unchanged.
        /// </summary>
        internal static float QuantValue(float v, float step)
        {
            if (step <= 0) return v;
            return (float)Math.Round(v / step) * step;
        }

        public static Vector operator +(Vector a, Vector b) { return new Vector(a.x + b.x, a.y + b.y); }
        public static Vector operator -(Vector a, Vector b) { return new Vector(a.x - b.x, a.y - b.y); }
        public static Vector operator -(Vector a) { return new Vector(-a.x, -a.y); }
        public static Vector operator *(Vector a, float k) { return new Vector(a.x * k, a.y * k); }
        /// <summary>
        /// Exact float comparison; Equals and inequality use it too.
        /// </summary>
        public static bool operator ==(Vector a, Vector b) { return a.x == b.x && a.y == b.y; }
        public static bool operator !=(Vector a, Vector b) { return !(a == b); }

        public static explicit operator PointF(Vector v) { return new PointF(v.x, v.y); }
        public static explicit operator SizeF(Vector v) { return new SizeF(v.x, v.y); }
        /// <summary>
        /// Rounds each coordinate, halves to even, instead of truncating.
        /// </summary>
        public static explicit operator Point(Vector v) { return new Point((int)Math.Round(v.x), (int)Math.Round(v.y)); }
        public static explicit operator Vector(PointF p) { return new Vector(p.X, p.Y); }
        public static explicit operator Vector(SizeF s) { return new Vector(s.Width, s.Height); }
        public static explicit operator Vector(Point p) { return new Vector(p.X, p.Y); }
        public static explicit operator Vector(Size s) { return new Vector(s.Width, s.Height); }

        public override bool Equals(object obj)
        {
            return obj is Vector && (Vector)obj == this;
        }

        public override int GetHashCode()
        {
            // Shifting y before the XOR makes (a, b) and (b, a) usually hash differently.
            return x.GetHashCode() ^ (y.GetHashCode() << 1);
        }

        public override string ToString()
        {
            return "{X=" + x + ", Y=" + y + "}";
        }
    }
}
