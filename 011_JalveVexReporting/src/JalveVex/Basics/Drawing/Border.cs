/*
 * The four sides of a box, each an independent BorderLine that can differ in style, colour and
 * width. DrawBorder strokes each side along the rectangle's edges and skips null or None sides.
 * Clone copies all four lines, so the copy can be edited without touching the original.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace JalveVex.Basics.Drawing
{
    // Four border lines of a box.
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Border : ICloneable
    {
        /// <summary>
        /// A new BorderLine has style None, so a freshly built Border draws nothing.
        /// </summary>
        private BorderLine top = new BorderLine();
        private BorderLine bottom = new BorderLine();
        private BorderLine left = new BorderLine();
        private BorderLine right = new BorderLine();

        public Border()
        {
        }

        /// <summary>
        /// Each side gets its own clone, so changing Top later leaves the other sides and the
        /// passed line unchanged.
        /// </summary>
        public Border(BorderLine all)
        {
            top = (BorderLine)all.Clone();
            bottom = (BorderLine)all.Clone();
            left = (BorderLine)all.Clone();
            right = (BorderLine)all.Clone();
        }

        [Stored(StoredModes.Value)] public BorderLine Top { get { return top; } set { top = value; } }
        [Stored(StoredModes.Value)] public BorderLine Bottom { get { return bottom; } set { bottom = value; } }
        [Stored(StoredModes.Value)] public BorderLine Left { get { return left; } set { left = value; } }
        [Stored(StoredModes.Value)] public BorderLine Right { get { return right; } set { right = value; } }

        /// <summary>
        /// Lines are centred on the edges and meet at the corners, where adjoining sides overlap.
        /// </summary>
        public void DrawBorder(Graphics g, RectangleF r)
        {
            DrawLine(g, top, r.Left, r.Top, r.Right, r.Top);
            DrawLine(g, bottom, r.Left, r.Bottom, r.Right, r.Bottom);
            DrawLine(g, left, r.Left, r.Top, r.Left, r.Bottom);
            DrawLine(g, right, r.Right, r.Top, r.Right, r.Bottom);
        }

        private static void DrawLine(Graphics g, BorderLine line, float x1, float y1, float x2, float y2)
        {
            if (line == null || line.Style == LineStyle.None)
                return;
            using (Pen p = line.CreatePen())
                g.DrawLine(p, x1, y1, x2, y2);
        }

        public object Clone()
        {
            Border b = new Border();
            b.top = (BorderLine)top.Clone();
            b.bottom = (BorderLine)bottom.Clone();
            b.left = (BorderLine)left.Clone();
            b.right = (BorderLine)right.Clone();
            return b;
        }

        public override string ToString()
        {
            // Fixed text shown beside the expandable property in a property grid.
            return "Border";
        }
    }
}
