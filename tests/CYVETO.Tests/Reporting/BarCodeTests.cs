/*
 * Checks the report library's bar code element by painting it into a bitmap and reading its bars
 * back as module widths. Paint draws the element at full size on a white 300 dpi bitmap. Modules
 * scans one row near the bottom, turns the bar and space runs into multiples of the narrowest run
 * and marks short bars. LabelInk counts dark pixels in the label band below the bars. The tests
 * compare these strings with fixed patterns, with the same code in a base symbology, or with the
 * code painted without its check digit.
 */
namespace CYVETO.Tests.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using JalveVex.Basics.Drawing;
    using JalveVex.Reporting.DOM;
    using Xunit;

    // The report library's bar code element painted as an export paints it (1/300 inch units on a
    // 300 dpi bitmap), its bars read back from the pixels.
    public class BarCodeTests
    {
        private static Bitmap Paint(BarCode code)
        {
            // 3000 by 300 pixels at 300 dpi is 10 by 1 inches; with GraphicsUnit.Document (1/300
            // inch) and an element of 3000 by 300, one document unit is one pixel.
            Bitmap bmp = new Bitmap(3000, 300);
            bmp.SetResolution(300, 300);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Document;
                code.Size = new Vector(3000, 300);
                code.Paint(new PaintArguments(g, new VectorRect(0, 0, 3000, 300)));
            }
            return bmp;
        }

        private static bool Dark(Bitmap bmp, int x, int y)
        {
            // A pixel is dark when its red channel is below half, enough for a black and white
            // painting.
            return bmp.GetPixel(x, y).R < 128;
        }

        // Widths in modules of the bars and spaces from the first bar on; a bar not reaching the
        // top (PostNet's short one) is "s".
        private static string Modules(BarCodeType type, string code, bool checkSumm = false)
        {
            List<int> runs = new List<int>();
            List<int> starts = new List<int>();
            using (Bitmap bmp = Paint(new BarCode { CodeType = type, Code = code, CalcCheckSumm = checkSumm, ShowLabel = false }))
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    // Row 290 lies near the bottom, which tall and short bars both cross; row 10
                    // is used below to tell them apart.
                    bool d = Dark(bmp, x, 290);
                    if (runs.Count == 0 && !d)
                        continue;
                    // Even run indices are bars and odd ones spaces; a new run starts when the
                    // pixel does not match the kind the next index expects. Example: with runs bar
                    // and space counted, a dark pixel starts run 2 and a light one lengthens the
                    // space.
                    if (runs.Count % 2 == (d ? 0 : 1))
                    {
                        runs.Add(0);
                        starts.Add(x);
                    }
                    runs[runs.Count - 1]++;
                }
                // An even count means the scan ended in the white after the last bar, which is
                // dropped so the string ends with a bar.
                if (runs.Count % 2 == 0)
                    runs.RemoveAt(runs.Count - 1);
                // The narrowest run is one module and every run is rounded to a multiple of it;
                // runs of 10, 10 and 21 pixels give 1, 1 and 2.
                int narrow = int.MaxValue;
                foreach (int r in runs)
                    narrow = Math.Min(narrow, r);
                StringBuilder s = new StringBuilder();
                for (int i = 0; i < runs.Count; i++)
                    s.Append(i % 2 == 0 && !Dark(bmp, starts[i] + runs[i] / 2, 10) ? "s" : Math.Round((double)runs[i] / narrow).ToString());
                return s.ToString();
            }
        }

        // Each group of types sharing a rule, on a code whose bars follow the published patterns.
        [Theory]
        [InlineData(BarCodeType.Code_2_5_industrial, "12", true, "212111" + "2111111121" + "1121111121" + "2121111111" + "21112")]
        [InlineData(BarCodeType.Code_2_5_matrix, "12", true, "311111" + "211121" + "121121" + "221111" + "31111")]
        [InlineData(BarCodeType.Code93, "TEST93", false, "111141" + "211221" + "221211" + "211122" + "211221" + "141111" + "111411" + "113121" + "121311" + "1111411")]
        [InlineData(BarCodeType.Code93Extended, "a", false, "111141" + "122211" + "211113" + "131211" + "131121" + "1111411")]
        [InlineData(BarCodeType.CodeMSI, "12", true, "21" + "12121221" + "12122112" + "12211221" + "121")]
        [InlineData(BarCodeType.CodePostNet, "14000", false, "11" + "s1s1s11111" + "s111s1s111" + "1111s1s1s1" + "1111s1s1s1" + "1111s1s1s1" + "s111s111s1" + "1")]
        [InlineData(BarCodeType.CodeCodabar, "A1B", true, "11221211" + "11112211" + "21212111" + "1212112")]
        [InlineData(BarCodeType.CodeEAN8, "9638507", false, "111" + "3112111414111213" + "11111" + "1231321113121132" + "111")]
        [InlineData(BarCodeType.CodeUPC_E0, "425261", false, "111" + "231121221321221211142221" + "111111")]
        [InlineData(BarCodeType.CodeUPC_E1, "425261", false, "111" + "113221221321212241111222" + "111111")]
        [InlineData(BarCodeType.CodeUPC_Supp2, "12", false, "112" + "2221" + "11" + "2122")]
        [InlineData(BarCodeType.CodeUPC_Supp5, "52495", false, "112" + "1321" + "11" + "2122" + "11" + "2311" + "11" + "3112" + "11" + "1231")]
        [InlineData(BarCodeType.CodeEAN128C, "(10)12", false, "211232" + "411131" + "221312" + "112232" + "312113" + "2331112")]
        public void Bars_FollowTheSymbology(BarCodeType type, string code, bool checkSumm, string modules)
        {
            Assert.Equal(modules, Modules(type, code, checkSumm));
        }

        // Full ASCII shifts Code 39's own characters; UPC-A is EAN-13 with a leading 0.
        [Fact]
        public void ExtendedAndUpcA_AreTheirBaseCodes()
        {
            // Whole module strings are compared, so each pair must paint exactly the same bars,
            // check characters included where CalcCheckSumm is set.
            Assert.Equal(Modules(BarCodeType.Code39, "+A$A%U/Z%O", true), Modules(BarCodeType.Code39Extended, "a\u0001\0:_", true));
            Assert.Equal(Modules(BarCodeType.CodeEAN13, "003600029145"), Modules(BarCodeType.CodeUPC_A, "03600029145"));
        }

        // Ink in the label band below the bars, and whether the bars are drawn.
        private static int LabelInk(BarCode code, out bool bars)
        {
            // A fixed 12 pt Arial keeps the label the same size in every compared painting.
            code.Font = new Font("Arial", 12);
            using (Bitmap bmp = Paint(code))
            {
                bars = false;
                int ink = 0;
                for (int x = 0; x < bmp.Width; x++)
                {
                    // A dark pixel on row 10 in any column means bars were drawn; label ink is
                    // sampled on every other row from 250 to 298.
                    bars |= Dark(bmp, x, 10);
                    for (int y = 250; y < 300; y += 2)
                        if (Dark(bmp, x, y))
                            ink++;
                }
                return ink;
            }
        }

        [Fact]
        public void Label_ShowsTheCheckDigitOnlyWhenAskedAndNotesARefusedCode()
        {
            bool bars;
            int plain = LabelInk(new BarCode { CodeType = BarCodeType.CodeMSI, Code = "12", CalcCheckSumm = true }, out bars);
            Assert.True(bars);
            // The plain MSI label must leave over 50 dark samples, and showing the check digit
            // must add more than 30 percent. A code containing a letter must paint no bars, and
            // its label band must hold more than three times the plain ink.
            Assert.True(plain > 50);
            Assert.True(LabelInk(new BarCode { CodeType = BarCodeType.CodeMSI, Code = "12", CalcCheckSumm = true, ShowCheckDigit = true }, out bars) > plain * 1.3);
            Assert.True(LabelInk(new BarCode { CodeType = BarCodeType.CodeEAN8, Code = "12A4567" }, out bars) > plain * 3);
            Assert.False(bars);
        }

        // A full-length EAN or UPC-A code must carry its right check digit; one digit short gets it.
        [Theory]
        [InlineData(BarCodeType.CodeEAN13, "5901234123458", "5901234123457")]
        [InlineData(BarCodeType.CodeEAN8, "96385075", "96385074")]
        [InlineData(BarCodeType.CodeUPC_A, "036000291453", "036000291452")]
        public void Ean_FullLengthCodeNeedsItsRightCheckDigit(BarCodeType type, string wrong, string right)
        {
            bool bars;
            // The full-length code with a wrong check digit must paint no bars, while the right
            // one does. Painting the right code without its last digit must then give identical
            // bars, so the missing digit is computed to the same value.
            LabelInk(new BarCode { CodeType = type, Code = wrong }, out bars);
            Assert.False(bars);
            LabelInk(new BarCode { CodeType = type, Code = right }, out bars);
            Assert.True(bars);
            Assert.Equal(Modules(type, right), Modules(type, right.Substring(0, right.Length - 1)));
        }
    }
}
