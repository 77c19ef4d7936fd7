// Stand-in for iTextSharp.text.Rectangle (iTextSharp): an area of a PDF page in points, by its lower-left and upper-right corners.
using System;

namespace iTextSharp.text
{
    /// <summary>Two rectangles with the same corners are equal, so a rectangle can serve as a dictionary key.</summary>
    public class Rectangle
    {
        public Rectangle(float llx, float lly, float urx, float ury)
        {
            Left = Math.Min(llx, urx);
            Bottom = Math.Min(lly, ury);
            Right = Math.Max(llx, urx);
            Top = Math.Max(lly, ury);
        }

        public float Left { get; private set; }
        public float Bottom { get; private set; }
        public float Right { get; private set; }
        public float Top { get; private set; }
        public float Width { get { return Right - Left; } }
        public float Height { get { return Top - Bottom; } }

        public override bool Equals(object obj)
        {
            Rectangle r = obj as Rectangle;
            return r != null && r.Left == Left && r.Bottom == Bottom && r.Right == Right && r.Top == Top;
        }

        public override int GetHashCode()
        {
            return Left.GetHashCode() ^ (Bottom.GetHashCode() << 7) ^ (Right.GetHashCode() << 14) ^ (Top.GetHashCode() << 21);
        }
    }
}
