using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

namespace JalveVex.Basics.Drawing
{
    // Draws a bar code into a rectangle, encoded by the published symbology of its type; a code
    // the type cannot encode draws only its label with a note.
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
            // Under Mono MeasureString gives pixels whatever the page unit; the line height of the
            // font is in the page unit on both.
            float textHeight = showLabel ? font.GetHeight(g) : 0;
            bool top = labelPosition >= BarCodeLabelPosition.TopLeft;
            barsRect.Height -= textHeight;
            if (top) barsRect.Y += textHeight;

            if (bars != null && bars.Count > 0)
            {
                float units = 0;
                foreach (float b in bars) units += Math.Abs(b);
                float module = barsRect.Width / units;
                float x = barsRect.X;
                using (Brush bar = new SolidBrush(barColor))
                    for (int i = 0; i < bars.Count; i++)
                    {
                        // A negative bar is a short one (PostNet), standing on the bottom line.
                        float w = Math.Abs(bars[i]) * module, h = bars[i] < 0 ? barsRect.Height * 0.4f : barsRect.Height;
                        if (i % 2 == 0)
                            g.FillRectangle(bar, x, barsRect.Bottom - h, w, h);
                        x += w;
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
                    TextPainter.DrawString(g, label, font, tb, tr, sf);
            }
            g.EndContainer(gc);
        }

        // Bar and space widths in modules, starting with a bar; null when the code cannot be encoded.
        private List<float> Encode(ref string label)
        {
            switch (codeType)
            {
                case BarCodeType.Code39: return Code39(code.ToUpperInvariant(), ref label);
                case BarCodeType.Code39Extended: return Code39Extended(ref label);
                case BarCodeType.Code128A: return Code128(103, false, ref label);
                case BarCodeType.Code128B: return Code128(104, false, ref label);
                case BarCodeType.Code128C: return Code128(105, false, ref label);
                case BarCodeType.CodeEAN128A: return Code128(103, true, ref label);
                case BarCodeType.CodeEAN128B: return Code128(104, true, ref label);
                case BarCodeType.CodeEAN128C: return Code128(105, true, ref label);
                case BarCodeType.Code_2_5_interleaved:
                case BarCodeType.Code_2_5_industrial:
                case BarCodeType.Code_2_5_matrix: return TwoOfFive(ref label);
                case BarCodeType.Code93:
                case BarCodeType.Code93Extended: return Code93(ref label);
                case BarCodeType.CodeMSI: return Msi(ref label);
                case BarCodeType.CodePostNet: return PostNet(ref label);
                case BarCodeType.CodeCodabar: return Codabar(ref label);
                case BarCodeType.CodeEAN8: return Ean(code, 8, ref label);
                case BarCodeType.CodeEAN13: return Ean(code, 13, ref label);
                case BarCodeType.CodeUPC_A: return Ean("0" + code, 13, ref label);
                case BarCodeType.CodeUPC_E0:
                case BarCodeType.CodeUPC_E1: return UpcE(ref label);
                case BarCodeType.CodeUPC_Supp2:
                case BarCodeType.CodeUPC_Supp5: return UpcSupplement(ref label);
                default: return null;
            }
        }

        private static bool Digits(string text)
        {
            foreach (char c in text) if (c < '0' || c > '9') return false;
            return text.Length > 0;
        }

        // Check digit of 2 of 5, EAN and UPC: weights 3 and 1 from the right.
        private static char Mod10(string digits)
        {
            int s = 0;
            for (int i = 0; i < digits.Length; i++) s += (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
            return CheckDigit(s);
        }

        // The digit that brings a weighted sum to a multiple of ten.
        private static char CheckDigit(int sum)
        {
            return (char)('0' + (10 - sum % 10) % 10);
        }

        // A check character closes the encoded text; the label shows it with ShowCheckDigit.
        private void AppendCheck(ref string text, ref string label, char check)
        {
            text += check;
            if (showCheckDigit) label += check;
        }

        private static void Add(List<float> bars, string widths)
        {
            foreach (char e in widths) bars.Add(e - '0');
        }

        private const string C39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";
        // Per character 9 elements (bar, space, ...), 1 = wide.
        private static readonly string[] C39 = {
            "000110100","100100001","001100001","101100000","000110001","100110000","001110000","000100101","100100100","001100100",
            "100001001","001001001","101001000","000011001","100011000","001011000","000001101","100001100","001001100","000011100",
            "100000011","001000011","101000010","000010011","100010010","001010010","000000111","100000110","001000110","000010110",
            "110000001","011000001","111000000","010010001","110010000","011010000","010000101","110000100","011000100","010101000","010100010",
            "010001010","000101010","010010100" };

        private List<float> Code39(string text, ref string label)
        {
            int sum = 0;
            foreach (char c in text)
            {
                int i = C39Chars.IndexOf(c);
                if (i < 0 || c == '*') return null;
                sum += i;
            }
            if (checkSumm) AppendCheck(ref text, ref label, C39Chars[sum % 43]);
            return Discrete(C39, C39Chars, "*" + text + "*");
        }

        // Characters of wide (1) and narrow (0) elements, a narrow gap between characters.
        private List<float> Discrete(string[] table, string chars, string text)
        {
            List<float> bars = new List<float>();
            foreach (char c in text)
            {
                foreach (char e in table[chars.IndexOf(c)]) bars.Add(e == '1' ? barRatio : 1);
                bars.Add(1);
            }
            bars.RemoveAt(bars.Count - 1);
            return bars;
        }

        // Full ASCII of Code 39 and Code 93: a character outside the basic set becomes a shift
        // ($, %, / or +) and a letter; null above ASCII.
        private static string FullAscii(char c)
        {
            if (c >= 'A' && c <= 'Z' || c >= '0' && c <= '9' || c == ' ' || c == '-' || c == '.') return c.ToString();
            if (c > 127) return null;
            if (c == 0) return "%U";
            if (c == '@') return "%V";
            if (c == '`') return "%W";
            if (c == ':') return "/Z";
            if (c < 27) return "$" + (char)('A' + c - 1);
            if (c < 32) return "%" + (char)('A' + c - 27);
            if (c >= 'a' && c <= 'z') return "+" + (char)(c - 32);
            if (c < 48) return "/" + (char)('A' + c - 33);
            if (c < 64) return "%" + (char)('F' + c - 59);
            if (c < 96) return "%" + (char)('K' + c - 91);
            return "%" + (char)('P' + c - 123);
        }

        private List<float> Code39Extended(ref string label)
        {
            StringBuilder text = new StringBuilder();
            foreach (char c in code)
            {
                string e = FullAscii(c);
                if (e == null) return null;
                text.Append(e);
            }
            return Code39(text.ToString(), ref label);
        }

        private static readonly string[] C128 = {
            "212222","222122","222221","121223","121322","131222","122213","122312","132212","221213","221312","231212","112232","122132","122231","113222","123122","123221","223211","221132",
            "221231","213212","223112","312131","311222","321122","321221","312212","322112","322211","212123","212321","232121","111323","131123","131321","112313","132113","132311","211313",
            "231113","231311","112133","112331","132131","113123","113321","133121","313121","211331","231131","213113","213311","213131","311123","311321","331121","312113","312311","332111",
            "314111","221411","431111","111224","111422","121124","121421","141122","141221","112214","112412","122114","122411","142112","142211","241211","221114","413111","241112","134111",
            "111242","121142","121241","114212","124112","124211","411212","421112","421211","212141","214121","412121","111143","111341","131141","114113","114311","411113","411311","113141",
            "114131","311141","411131","211412","211214","211232","2331112" };

        private const char Fnc1 = '\u00f1';

        // EAN-128 is Code 128 with FNC1 after the start; the application identifiers in brackets
        // are shown in the label only, and FNC1 goes before each further one.
        private List<float> Code128(int start, bool ean, ref string label)
        {
            string text = code;
            if (ean)
            {
                text = code.Replace(")", "").Replace('(', Fnc1);
                if (text.Length == 0 || text[0] != Fnc1) text = Fnc1 + text;
            }
            List<int> values = new List<int>();
            values.Add(start);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                int v;
                if (ean && c == Fnc1) v = 102;
                else if (start == 105)
                {
                    if (i + 1 >= text.Length || !char.IsDigit(c) || !char.IsDigit(text[i + 1])) return null;
                    v = (c - '0') * 10 + text[++i] - '0';
                }
                else
                {
                    v = start == 103 && c < 32 ? c + 64 : c - 32;
                    if (v < 0 || v > 95 || (start == 103 && c > 95) || (start == 104 && c < 32)) return null;
                }
                values.Add(v);
            }
            int sum = values[0];
            for (int i = 1; i < values.Count; i++) sum += i * values[i];
            values.Add(sum % 103);
            values.Add(106);
            List<float> bars = new List<float>();
            foreach (int v in values) Add(bars, C128[v]);
            return bars;
        }

        // Per digit 5 elements, 1 = wide; the wide ones weigh 1, 2, 4, 7 and 0 (0 is 4 + 7).
        private static readonly string[] I25 = { "00110", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "01010" };

        // 2 of 5: interleaved puts digit pairs on bars and spaces, industrial a digit on five bars
        // with narrow spaces, matrix a digit on three bars and two spaces with a narrow gap.
        private List<float> TwoOfFive(ref string label)
        {
            string text = code;
            if (!Digits(text)) return null;
            if (checkSumm) AppendCheck(ref text, ref label, Mod10(text));
            float w = barRatio;
            List<float> bars = new List<float>();
            if (codeType == BarCodeType.Code_2_5_interleaved)
            {
                if (text.Length % 2 != 0) text = "0" + text;
                bars.AddRange(new float[] { 1, 1, 1, 1 });
                for (int i = 0; i < text.Length; i += 2)
                {
                    string a = I25[text[i] - '0'], b = I25[text[i + 1] - '0'];
                    for (int k = 0; k < 5; k++)
                    {
                        bars.Add(a[k] == '1' ? w : 1);
                        bars.Add(b[k] == '1' ? w : 1);
                    }
                }
                bars.AddRange(new float[] { w, 1, 1 });
                return bars;
            }
            bool industrial = codeType == BarCodeType.Code_2_5_industrial;
            bars.AddRange(industrial ? new float[] { w, 1, w, 1, 1, 1 } : new float[] { w + 1, 1, 1, 1, 1, 1 });
            foreach (char c in text)
            {
                foreach (char e in I25[c - '0'])
                {
                    bars.Add(e == '1' ? w : 1);
                    if (industrial) bars.Add(1);
                }
                if (!industrial) bars.Add(1);
            }
            bars.AddRange(industrial ? new float[] { w, 1, 1, 1, w } : new float[] { w + 1, 1, 1, 1, 1 });
            return bars;
        }

        private static readonly string[] C93 = {
            "131112","111213","111312","111411","121113","121212","121311","111114","131211","141111","211113","211212","211311","221112","221211","231111",
            "112113","112212","112311","122112","132111","111123","111222","111321","121122","131121","212112","212211","211122","211221","221121","222111",
            "112122","112221","122121","123111","121131","311112","311211","321111","112131","113121","211131","121221","312111","311121","122211" };

        // Code 93: Code 39's 43 characters and the shifts ($) (%) (/) (+) for full ASCII (Code 93
        // extended), closed by the check characters C and K the symbology requires.
        private List<float> Code93(ref string label)
        {
            List<int> values = new List<int>();
            foreach (char c in code)
            {
                // $ % / + are data characters of their own beside the shifts.
                string e = codeType != BarCodeType.Code93Extended || "$%/+".IndexOf(c) >= 0 ? char.ToUpperInvariant(c).ToString() : FullAscii(c);
                if (e == null || C39Chars.IndexOf(e[e.Length - 1]) < 0 || e[e.Length - 1] == '*') return null;
                if (e.Length == 2) values.Add(43 + "$%/+".IndexOf(e[0]));
                values.Add(C39Chars.IndexOf(e[e.Length - 1]));
            }
            // C weighs the values 1 to 20 from the right, K (over C too) 1 to 15.
            for (int k = 20; k >= 15; k -= 5)
            {
                int s = 0;
                for (int i = 0; i < values.Count; i++) s += values[values.Count - 1 - i] * (i % k + 1);
                values.Add(s % 47);
                if (showCheckDigit) label += s % 47 < 43 ? C39Chars[s % 47].ToString() : "(" + "$%/+"[s % 47 - 43] + ")";
            }
            List<float> bars = new List<float>();
            Add(bars, "111141");
            foreach (int v in values) Add(bars, C93[v]);
            Add(bars, "1111411");
            return bars;
        }

        // MSI: a digit is its four bits from the highest, 1 a wide bar and a narrow space, 0 the
        // reverse; the check digit is the Luhn one (every other digit from the right doubled).
        private List<float> Msi(ref string label)
        {
            string text = code;
            if (!Digits(text)) return null;
            if (checkSumm)
            {
                int s = 0;
                for (int i = 0; i < text.Length; i++)
                {
                    int d = (text[text.Length - 1 - i] - '0') * (i % 2 == 0 ? 2 : 1);
                    s += d / 10 + d % 10;
                }
                AppendCheck(ref text, ref label, CheckDigit(s));
            }
            List<float> bars = new List<float>(new float[] { barRatio, 1 });
            foreach (char c in text)
                for (int b = 3; b >= 0; b--)
                {
                    bool one = ((c - '0') >> b & 1) == 1;
                    bars.Add(one ? barRatio : 1);
                    bars.Add(one ? 1 : barRatio);
                }
            bars.AddRange(new float[] { 1, barRatio, 1 });
            return bars;
        }

        // PostNet: a ZIP code (5, 9 or 11 digits) and its required check digit, which brings the
        // digit sum to a multiple of ten, as five bars a digit, the two weighing 7, 4, 2, 1 or 0
        // (0 is 7 + 4) tall, between tall frame bars. A short bar is a negative width.
        private List<float> PostNet(ref string label)
        {
            string text = code;
            if (!Digits(text) || (text.Length != 5 && text.Length != 9 && text.Length != 11)) return null;
            int s = 0;
            foreach (char c in text) s += c - '0';
            AppendCheck(ref text, ref label, CheckDigit(s));
            List<float> bars = new List<float>(new float[] { 1, 1 });
            foreach (char c in text)
                foreach (int k in new int[] { 3, 2, 1, 0, 4 })
                {
                    bars.Add(I25[c - '0'][k] == '1' ? 1 : -1);
                    bars.Add(1);
                }
            bars.Add(1);
            return bars;
        }

        private const string CodabarChars = "0123456789-$:/.+ABCD";
        // Per character 7 elements (bar, space, ...), 1 = wide.
        private static readonly string[] CodabarBars = {
            "0000011","0000110","0001001","1100000","0010010","1000010","0100001","0100100","0110000","1001000",
            "0001100","0011000","1000101","1010001","1010100","0010101","0011010","0101001","0001011","0001110" };

        // Codabar: the data between the start and stop letters A to D (A and A when the code has
        // none); the check character brings the sum of all values to a multiple of 16.
        private List<float> Codabar(ref string label)
        {
            string text = code.ToUpperInvariant();
            bool framed = text.Length > 1 && CodabarChars.IndexOf(text[0]) >= 16 && CodabarChars.IndexOf(text[text.Length - 1]) >= 16;
            if (!framed) text = "A" + text + "A";
            int sum = 0;
            for (int i = 0; i < text.Length; i++)
            {
                int v = CodabarChars.IndexOf(text[i]);
                if (v < 0 || (v >= 16) != (i == 0 || i == text.Length - 1)) return null;
                sum += v;
            }
            if (checkSumm)
            {
                char check = CodabarChars[(16 - sum % 16) % 16];
                text = text.Insert(text.Length - 1, check.ToString());
                if (showCheckDigit) label = framed ? text : label + check;
            }
            return Discrete(CodabarBars, CodabarChars, text);
        }

        private static readonly string[] EanL = { "3211", "2221", "2122", "1411", "1132", "1231", "1114", "1312", "1213", "3112" };
        private static readonly string[] EanParity = { "LLLLLL", "LLGLGG", "LLGGLG", "LLGGGL", "LGLLGG", "LGGLLG", "LGGGLL", "LGLGLG", "LGLGGL", "LGGLGL" };

        // UPC-E (number system 1) and the 5-digit supplement take their parities from EAN-13's
        // table, but LLLGGG for 0.
        private static string UpcParity(int digit)
        {
            return digit == 0 ? "LLLGGG" : EanParity[digit];
        }

        private static string Invert(string parity)
        {
            return parity.Replace('L', 'x').Replace('G', 'L').Replace('x', 'G');
        }

        // An EAN/UPC digit: the L widths (the R set drawn from a bar), mirrored for the G set.
        private static void AddDigit(List<float> bars, char digit, bool g)
        {
            string w = EanL[digit - '0'];
            for (int i = 0; i < 4; i++) bars.Add(w[g ? 3 - i : i] - '0');
        }

        // EAN-13 and EAN-8; UPC-A is EAN-13 with a leading 0. The check digit is added when the
        // code lacks it; a full-length code must carry the right one. Guards and digits alternate
        // bar/space: start guard, the left half (in EAN-13 in the L and G sets its first digit
        // picks, each digit starting with a space), middle guard, the right half, end guard.
        private List<float> Ean(string text, int length, ref string label)
        {
            if (!Digits(text)) return null;
            if (text.Length == length - 1)
            {
                char check = Mod10(text);
                text += check;
                label = code + check;
            }
            if (text.Length != length || text[length - 1] != Mod10(text.Substring(0, length - 1))) return null;
            int first = length == 13 ? 1 : 0, half = length / 2;
            string parity = length == 13 ? EanParity[text[0] - '0'] : "LLLL";
            List<float> bars = new List<float>(new float[] { 1, 1, 1 });
            for (int i = 0; i < half; i++) AddDigit(bars, text[first + i], parity[i] == 'G');
            bars.AddRange(new float[] { 1, 1, 1, 1, 1 });
            for (int i = first + half; i < length; i++) AddDigit(bars, text[i], false);
            bars.AddRange(new float[] { 1, 1, 1 });
            return bars;
        }

        // UPC-E: a UPC-A of number system 0 (E0) or 1 (E1) with its zeros left out, as six digits
        // (the number system and check digit may lead and close them); the parities of the six
        // carry the check digit of that UPC-A.
        private List<float> UpcE(ref string label)
        {
            char ns = codeType == BarCodeType.CodeUPC_E0 ? '0' : '1';
            string text = code.Length == 6 ? ns + code : code;
            if (!Digits(text) || text.Length < 7 || text.Length > 8 || text[0] != ns) return null;
            string d = text.Substring(1, 6), upcA;
            switch (d[5])
            {
                case '0': case '1': case '2': upcA = d.Substring(0, 2) + d[5] + "0000" + d.Substring(2, 3); break;
                case '3': upcA = d.Substring(0, 3) + "00000" + d.Substring(3, 2); break;
                case '4': upcA = d.Substring(0, 4) + "00000" + d[4]; break;
                default: upcA = d.Substring(0, 5) + "0000" + d[5]; break;
            }
            char check = Mod10(ns + upcA);
            if (text.Length == 8 && text[7] != check) return null;
            label = ns + d + check;
            string parity = ns == '1' ? UpcParity(check - '0') : Invert(UpcParity(check - '0'));
            List<float> bars = new List<float>(new float[] { 1, 1, 1 });
            for (int i = 0; i < 6; i++) AddDigit(bars, d[i], parity[i] == 'G');
            bars.AddRange(new float[] { 1, 1, 1, 1, 1, 1 });
            return bars;
        }

        // UPC supplements of 2 and 5 digits: a start 1011, then the digits in the L and G sets
        // split by 01; the parities give the value mod 4 (2 digits) or a check digit (5 digits).
        private List<float> UpcSupplement(ref string label)
        {
            int n = codeType == BarCodeType.CodeUPC_Supp2 ? 2 : 5;
            if (!Digits(code) || code.Length != n) return null;
            string parity;
            if (n == 2)
                parity = new string[] { "LL", "LG", "GL", "GG" }[int.Parse(code) % 4];
            else
            {
                int s = 0;
                for (int i = 0; i < 5; i++) s += (code[i] - '0') * (i % 2 == 0 ? 3 : 9);
                parity = Invert(UpcParity(s % 10).Substring(1));
            }
            List<float> bars = new List<float>(new float[] { 1, 1, 2 });
            for (int i = 0; i < n; i++)
            {
                if (i > 0) bars.AddRange(new float[] { 1, 1 });
                AddDigit(bars, code[i], parity[i] == 'G');
            }
            return bars;
        }
    }
}
