using System.Drawing;

namespace JalveVex.Basics.Drawing
{
    // Paints digits of a postal code as segment figures (as on envelopes): each digit is drawn in
    // a cell DigitWidth x DigitHeight from up to nine segments; unused segments in InactiveColor.
    public class ZipCodePainter
    {
        private Color activeColor = Color.Black;
        private Color inactiveColor = Color.LightGray;
        private float digitHeight = 100;
        private float digitWidth = 50;
        private float digitSpace = 10;
        private float segmentThickness = 2;

        public Color ActiveColor { get { return activeColor; } set { activeColor = value; } }
        public Color InactiveColor { get { return inactiveColor; } set { inactiveColor = value; } }
        public float DigitHeight { get { return digitHeight; } set { digitHeight = value; } }
        public float DigitWidth { get { return digitWidth; } set { digitWidth = value; } }
        public float DigitSpace { get { return digitSpace; } set { digitSpace = value; } }
        public float SegmentThickness { get { return segmentThickness; } set { segmentThickness = value; } }

        // Segment ends on a 2 x 3 point grid: (column, row), rows top, middle, bottom.
        private static readonly int[,] Segments = {
            { 0, 0, 1, 0 }, // top
            { 0, 1, 1, 1 }, // middle
            { 0, 2, 1, 2 }, // bottom
            { 0, 0, 0, 1 }, // upper left
            { 1, 0, 1, 1 }, // upper right
            { 0, 1, 0, 2 }, // lower left
            { 1, 1, 1, 2 }, // lower right
            { 1, 0, 0, 1 }, // upper diagonal
            { 1, 1, 0, 2 }, // lower diagonal
        };

        // Segments of each digit, as bits of the rows above.
        private static readonly int[] Digits = {
            0x7D,  // 0: top, bottom, both sides
            0xD0,  // 1: upper diagonal, upper right, lower right
            0x115, // 2: top, upper right, lower diagonal, bottom
            0xC7,  // 3: top, upper diagonal, middle, lower right, bottom
            0x5A,  // 4: upper left, middle, upper right, lower right
            0x4F,  // 5: top, upper left, middle, lower right, bottom
            0xE6,  // 6: upper diagonal, lower left, middle, lower right, bottom
            0x111, // 7: top, upper right, lower diagonal
            0x7F,  // 8: all but the diagonals
            0x11B, // 9: top, upper left, upper right, middle, lower diagonal
        };

        public void PaintString(Graphics g, Vector location, string text)
        {
            if (text == null)
                return;
            float x = location.X;
            using (Pen on = new Pen(activeColor, segmentThickness))
            using (Pen off = new Pen(inactiveColor, segmentThickness))
                foreach (char c in text)
                {
                    if (c >= '0' && c <= '9')
                        PaintDigit(g, on, off, x, location.Y, Digits[c - '0']);
                    x += digitWidth + digitSpace;
                }
        }

        private void PaintDigit(Graphics g, Pen on, Pen off, float x, float y, int mask)
        {
            for (int pass = 0; pass < 2; pass++)
                for (int s = 0; s < 9; s++)
                {
                    bool active = (mask & (1 << s)) != 0;
                    // Inactive segments first, so active ones are drawn over them.
                    if (active != (pass == 1)) continue;
                    g.DrawLine(active ? on : off,
                        x + Segments[s, 0] * digitWidth, y + Segments[s, 1] * digitHeight / 2,
                        x + Segments[s, 2] * digitWidth, y + Segments[s, 3] * digitHeight / 2);
                }
        }
    }
}
