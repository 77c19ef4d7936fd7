using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

namespace JalveVex.Basics.Drawing
{
    // Draws a bar code into a rectangle. Code 39, Code 128 (A, B, C), interleaved 2 of 5 and
    // EAN-13 are encoded; other types draw only their label with a note.
    public class BarCodePainter
    {
        private bool showCheckDigit = false;
        private int angle = 0;
        private bool showLabel = true;
        private bool checkSumm = false;
        private BarCodeType codeType = BarCodeType.Code39;
        private Color barColor = Color.Black;
        private Color backColor = Color.Transparent;
        private BarCodeLabelPosition labelPosition = BarCodeLabelPosition.BottomCenter;
        private Color textColor = Color.Black;
        private float barRatio = 2.0f;
        private string code = string.Empty;
        private Font font = new Font("Arial", 12);

        public bool ShowCheckDigit { get { return showCheckDigit; } set { showCheckDigit = value; } }
        public int Angle { get { return angle; } set { angle = value; } }
        public bool ShowLabel { get { return showLabel; } set { showLabel = value; } }
        public bool CheckSumm { get { return checkSumm; } set { checkSumm = value; } }
        public BarCodeType CodeType { get { return codeType; } set { codeType = value; } }
        public Color BarColor { get { return barColor; } set { barColor = value; } }
        public Color BackColor { get { return backColor; } set { backColor = value; } }
        public BarCodeLabelPosition LabelPosition { get { return labelPosition; } set { labelPosition = value; } }
        public Color TextColor { get { return textColor; } set { textColor = value; } }
        public float BarRatio { get { return barRatio; } set { barRatio = value; } }
        public string Code { get { return code; } set { code = value ?? string.Empty; } }
        public Font Font { get { return font; } set { font = value; } }

        public void DrawBarCode(Graphics g, RectangleF rect)
        {
            GraphicsContainer gc = g.BeginContainer();
            g.PageUnit = GraphicsUnit.Document;
            RectangleF r = rect;
            if (angle % 360 != 0)
            {
                // Rotates around the centre; at 90 and 270 the bars run along the other side.
                g.TranslateTransform(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                g.RotateTransform(angle);
                bool turned = (angle / 90) % 2 != 0;
                float w = turned ? rect.Height : rect.Width, h = turned ? rect.Width : rect.Height;
                r = new RectangleF(-w / 2, -h / 2, w, h);
            }
            if (backColor.A != 0)
                using (Brush bb = new SolidBrush(backColor))
                    g.FillRectangle(bb, r);

            string label = code;
            List<float> bars = Encode(ref label);
            RectangleF barsRect = r;
            float textHeight = showLabel ? g.MeasureString("0", font).Height : 0;
            bool top = labelPosition >= BarCodeLabelPosition.TopLeft;
            barsRect.Height -= textHeight;
            if (top) barsRect.Y += textHeight;

            if (bars != null && bars.Count > 0)
            {
                float units = 0;
                foreach (float b in bars) units += b;
                float module = barsRect.Width / units;
                float x = barsRect.X;
                using (Brush bar = new SolidBrush(barColor))
                    for (int i = 0; i < bars.Count; i++)
                    {
                        if (i % 2 == 0)
                            g.FillRectangle(bar, x, barsRect.Y, bars[i] * module, barsRect.Height);
                        x += bars[i] * module;
                    }
            }
            else
                label = code + " (" + codeType + "?)";

            if (showLabel)
            {
                StringFormat sf = new StringFormat();
                int col = (int)labelPosition % 3;
                sf.Alignment = col == 0 ? StringAlignment.Near : col == 1 ? StringAlignment.Center : StringAlignment.Far;
                RectangleF tr = new RectangleF(r.X, top ? r.Y : r.Bottom - textHeight, r.Width, textHeight);
                using (Brush tb = new SolidBrush(textColor))
                    g.DrawString(label, font, tb, tr, sf);
            }
            g.EndContainer(gc);
        }

        // Bar and space widths in modules, starting with a bar; null when the code cannot be encoded.
        private List<float> Encode(ref string label)
        {
            switch (codeType)
            {
                case BarCodeType.Code39: return Code39(ref label);
                case BarCodeType.Code128A: return Code128(103, ref label);
                case BarCodeType.Code128B: return Code128(104, ref label);
                case BarCodeType.Code128C: return Code128(105, ref label);
                case BarCodeType.Code_2_5_interleaved: return Interleaved25(ref label);
                case BarCodeType.CodeEAN13: return Ean13(ref label);
                default: return null;
            }
        }

        private const string C39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";
        // Per character 9 elements (bar, space, ...), 1 = wide.
        private static readonly string[] C39 = {
            "000110100","100100001","001100001","101100000","000110001","100110000","001110000","000100101","100100100","001100100",
            "100001001","001001001","101001000","000011001","100011000","001011000","000001101","100001100","001001100","000011100",
            "100000011","001000011","101000010","000010011","100010010","001010010","000000111","100000110","001000110","000010110",
            "110000001","011000001","111000000","010010001","110010000","011010000","010000101","110000100","011000100","010101000","010100010",
            "010001010","000101010","010010100" };

        private List<float> Code39(ref string label)
        {
            string text = code.ToUpperInvariant();
            int sum = 0;
            foreach (char c in text)
            {
                int i = C39Chars.IndexOf(c);
                if (i < 0 || c == '*') return null;
                sum += i;
            }
            if (checkSumm)
            {
                char check = C39Chars[sum % 43];
                text += check;
                if (showCheckDigit) label = text;
            }
            List<float> bars = new List<float>();
            foreach (char c in "*" + text + "*")
            {
                string p = C39[C39Chars.IndexOf(c)];
                foreach (char e in p) bars.Add(e == '1' ? barRatio : 1);
                bars.Add(1);
            }
            bars.RemoveAt(bars.Count - 1);
            return bars;
        }

        private static readonly string[] C128 = {
            "212222","222122","222221","121223","121322","131222","122213","122312","132212","221213","221312","231212","112232","122132","122231","113222","123122","123221","223211","221132",
            "221231","213212","223112","312131","311222","321122","321221","312212","322112","322211","212123","212321","232121","111323","131123","131321","112313","132113","132311","211313",
            "231113","231311","112133","112331","132131","113123","113321","133121","313121","211331","231131","213113","213311","213131","311123","311321","331121","312113","312311","332111",
            "314111","221411","431111","111224","111422","121124","121421","141122","141221","112214","112412","122114","122411","142112","142211","241211","221114","413111","241112","134111",
            "111242","121142","121241","114212","124112","124211","411212","421112","421211","212141","214121","412121","111143","111341","131141","114113","114311","411113","411311","113141",
            "114131","311141","411131","211412","211214","211232","2331112" };

        private List<float> Code128(int start, ref string label)
        {
            List<int> values = new List<int>();
            values.Add(start);
            if (start == 105)
            {
                if (code.Length % 2 != 0) return null;
                for (int i = 0; i < code.Length; i += 2)
                {
                    if (!char.IsDigit(code[i]) || !char.IsDigit(code[i + 1])) return null;
                    values.Add((code[i] - '0') * 10 + code[i + 1] - '0');
                }
            }
            else
                foreach (char c in code)
                {
                    int v;
                    if (start == 103) v = c < 32 ? c + 64 : c - 32;
                    else v = c - 32;
                    if (v < 0 || v > 95 || (start == 103 && c > 95) || (start == 104 && c < 32)) return null;
                    values.Add(v);
                }
            int sum = values[0];
            for (int i = 1; i < values.Count; i++) sum += i * values[i];
            values.Add(sum % 103);
            values.Add(106);
            List<float> bars = new List<float>();
            foreach (int v in values)
                foreach (char e in C128[v]) bars.Add(e - '0');
            return bars;
        }

        private static readonly string[] I25 = { "00110", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "01010" };

        private List<float> Interleaved25(ref string label)
        {
            string text = code;
            foreach (char c in text) if (!char.IsDigit(c)) return null;
            if (text.Length % 2 != 0) text = "0" + text;
            List<float> bars = new List<float>(new float[] { 1, 1, 1, 1 });
            for (int i = 0; i < text.Length; i += 2)
            {
                string a = I25[text[i] - '0'], b = I25[text[i + 1] - '0'];
                for (int k = 0; k < 5; k++)
                {
                    bars.Add(a[k] == '1' ? barRatio : 1);
                    bars.Add(b[k] == '1' ? barRatio : 1);
                }
            }
            bars.AddRange(new float[] { barRatio, 1, 1 });
            return bars;
        }

        private static readonly string[] EanL = { "3211", "2221", "2122", "1411", "1132", "1231", "1114", "1312", "1213", "3112" };
        private static readonly string[] EanParity = { "LLLLLL", "LLGLGG", "LLGGLG", "LLGGGL", "LGLLGG", "LGGLLG", "LGGGLL", "LGLGLG", "LGLGGL", "LGGLGL" };

        private List<float> Ean13(ref string label)
        {
            string text = code;
            foreach (char c in text) if (!char.IsDigit(c)) return null;
            if (text.Length == 12)
            {
                int s = 0;
                for (int i = 0; i < 12; i++) s += (text[i] - '0') * (i % 2 == 0 ? 1 : 3);
                text += (char)('0' + (10 - s % 10) % 10);
                label = text;
            }
            if (text.Length != 13) return null;
            // Guards and digits alternate bar/space: start guard, six left digits (L or mirrored
            // G widths, each starting with a space), middle guard, six right digits, end guard.
            List<float> bars = new List<float>(new float[] { 1, 1, 1 });
            string parity = EanParity[text[0] - '0'];
            for (int i = 1; i <= 6; i++)
            {
                string w = EanL[text[i] - '0'];
                if (parity[i - 1] == 'G') { char[] a = w.ToCharArray(); Array.Reverse(a); w = new string(a); }
                foreach (char e in w) bars.Add(e - '0');
            }
            bars.AddRange(new float[] { 1, 1, 1, 1, 1 });
            for (int i = 7; i <= 12; i++)
                foreach (char e in EanL[text[i] - '0']) bars.Add(e - '0');
            bars.AddRange(new float[] { 1, 1, 1 });
            return bars;
        }
    }
}
