/*
 * Shared helpers for a report designer: a digits-only font-size box, snapping to a grid,
 * millimetre–pixel conversion and a palette of named colours. The Nacti methods read one field
 * definition, whose position, size and font are pipe-separated strings, into on-screen values. The
 * Uloz methods turn a placed control back into the same strings, so each Nacti/Uloz pair must stay
 * the inverse of the other. Positions and sizes carry the Okraj pixel margin: loading subtracts it
 * from positions and adds twice it to sizes, and saving undoes both. Colours are stored as the
 * decimal text of a packed ARGB integer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CYVETO.CYVETOFramework.RDReports;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Media.Animation;

namespace FenriRex
{
    /// <summary>
    /// Text box for a whole-number font size. The defaults and MaxLength of 2 limit typed values to
    /// at most two digits, and ReportFontSize reads the text back as a number of at least 1.
    /// </summary>
    internal class TextBoxFontSize : TextBox
    {
        public TextBoxFontSize()
        {
            this.Padding = new Thickness(5);
            TextAlignment = TextAlignment.Right;
            Text = "10";
            this.Width = 30;
            MaxLength = 2;
        }

        /// <summary>
        /// Typed text is rejected unless every character is numeric. char.IsNumber also accepts
        /// non-ASCII numeric characters, which double.TryParse may then fail to read; the getter
        /// turns that case into 1.
        /// </summary>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Every character of the input must be a digit.
            if (!e.Text.All(c => char.IsNumber(c)))
            {
                // Marking the event handled stops the text reaching the box, even though the base
                // handler still runs.
                e.Handled = true;
            }
            base.OnPreviewTextInput(e);
        }

        public double ReportFontSize
        {
            get
            {
                // TryParse writes 0 to _size when parsing fails, so the initial 1 is overwritten.
                // Math.Max then lifts it back: "" or "0" both read as 1, and "12" reads as 12.
                double _size = 1;
                double.TryParse(Text, out _size);
                return Math.Max(_size, 1);
            }
            set
            {
                // The "#" format rounds to a whole number and prints nothing for zero. So 10.6
                // becomes "11", and 0 becomes an empty text that the getter reads back as 1.
                Text = value.ToString("#");
            }
        }
    }

    public class Utils
    {
        /// <summary>
        /// Pixel margin around each control. NactiPoziceRozmery and the Uloz methods add and remove
        /// it in matching amounts, so changing it shifts every loaded and saved position and size
        /// together.
        /// </summary>
        public static int Okraj = 8;
        /// <summary>
        /// Grid step in pixels that Zaokrouhli rounds up to.
        /// </summary>
        public static int Skala = 5;
        /// <summary>
        /// Separator for every multi-part stored value: position, size and font.
        /// </summary>
        public static String Pipe = "|";

        public enum ButtonFontType { Bold, Italic }
        /// <summary>
        /// The enum names themselves are the type codes written by GetTypKontrolky and matched by
        /// NactiReportControlType.
        /// </summary>
        public enum JmenoType { LB, RG, IM, DA, LN }
        public enum ReportControlType { Label, HorizontalLine, VerticalLine, Frame, Picture, Data }
        public enum ReportControlStretch { None, Horizontal, Vertical, Both, HorizontalMove, VerticalMove }
        public enum AligmentType { L, C, R }
        public enum ReportControlBorder { None, Activ, Select }

        #region "Fonty"

        public static FontFamily FontFamilyDefault()
        {
            return new FontFamily("Arial");
        }

        #endregion

        #region "Zaokrouhleni"

        public static Point Zaokrouhli(Point _point)
        {
            // Point is a struct, so only the caller's copy passed in is changed, and the snapped
            // copy is returned.
            _point.X = Zaokrouhli(_point.X);
            _point.Y = Zaokrouhli(_point.Y);
            return _point;
        }

        public static Double Zaokrouhli(Double _double)
        {
            // Rounds up to the next multiple of Skala. With Skala 5: 12 gives ceiling(2.4) * 5 =
            // 15, 10 stays 10, and -3 gives 0.
            return (Math.Ceiling(_double / Skala)) * Skala;
        }

        #endregion

        #region "Borders"

        public static void SetBorderControls(List<BaseReportControl> _list_BaseReportControl, ReportControlBorder _ReportControlBorder)
        {
            _list_BaseReportControl.ForEach(o => o.SetBorder(_ReportControlBorder));
        }

        #endregion

        #region "NactiSave"

        public static double CM2Pixel(double _cm)
        {
            return MM2Pixel(_cm * 10);
        }

        public static double MM2Pixel(double _mm)
        {
            // The factor equals 96 / 25.4, the WPF unit count per inch divided by millimetres per
            // inch. Pixel2MM divides by the same value, so the two conversions are exact inverses
            // apart from rounding when the result is formatted.
            return _mm * 3.7795275590551185;
        }

        public static double Pixel2MM(double _pixel)
        {
            return _pixel / 3.7795275590551185;
        }

        public static ReportControlType NactiReportControlType(cRDFieldDefinition _cRDFieldDefinition)
        {
            // Label is the fallback for "LB" and for any code not listed below.
            ReportControlType _ReportControlType = ReportControlType.Label;

            switch (_cRDFieldDefinition.Typ.ToString().ToUpper())
            {
                case "RG":
                    _ReportControlType = ReportControlType.Frame;
                    break;

                case "IM":
                    _ReportControlType = ReportControlType.Picture;
                    break;

                case "DA":
                    _ReportControlType = ReportControlType.Data;
                    break;

                case "LN":
                    // Rozmery is stored as "width|height", and UlozRozmery writes a width of "0"
                    // for vertical lines. "0|40" therefore loads as vertical and "50|0" as
                    // horizontal. PadRight makes an empty value read as "0", so it also loads as
                    // vertical.
                    if (_cRDFieldDefinition.Rozmery.ToString().PadRight(1, '0').Substring(0, 1) == "0")
                        _ReportControlType = ReportControlType.VerticalLine;
                    else
                        _ReportControlType = ReportControlType.HorizontalLine;
                    break;
            }

            return _ReportControlType;
        }

        public static Point NactiPoziceRozmery(cRDFieldDefinition _cRDFieldDefinition, bool _pozice)
        {
            Point _point = new Point(0, 0);
            String _postiondimension = null;


            // Only one of the two stored values is read, chosen by the flag. A null value leaves
            // the string null, and the result is (0,0).
            if (_pozice && !_cRDFieldDefinition.Pozice.IsNull)
            {
                _postiondimension = _cRDFieldDefinition.Pozice.ToString();
            }
            if (!_pozice && !_cRDFieldDefinition.Rozmery.IsNull)
            {
                _postiondimension = _cRDFieldDefinition.Rozmery.ToString();
            }

            if (!String.IsNullOrEmpty(_postiondimension))
            {
                // Exactly two non-empty parts are needed; anything else, such as "|5", leaves the
                // point at (0,0). A part that does not parse becomes 0 for that axis only.
                String[] _sPoleSplitString = _postiondimension.Split(new String[] { Pipe }, StringSplitOptions.RemoveEmptyEntries);
                if (_sPoleSplitString.Length == 2)
                {
                    double _x = 0;
                    double _y = 0;
                    double.TryParse(_sPoleSplitString[0], out _x);
                    double.TryParse(_sPoleSplitString[1], out _y);

                    if (_pozice)
                    {
                        // The stored position lists the top offset first and the left offset
                        // second (see UlozPozici), so the parts cross over here. The margins are
                        // scaled by ten and added to the millimetre offset before conversion.
                        _point.X = MM2Pixel(_y + RdlcConstant.ReportLeftMargin * 10);
                        _point.Y = MM2Pixel(_x + RdlcConstant.ReportTopMargin * 10);

                        // Removing Okraj places the control's outer edge so that its content sits
                        // at the stored spot; UlozPozici adds Okraj back.
                        _point.X -= Okraj;
                        _point.Y -= Okraj;
                    }
                    else
                    {
                        _point.X = MM2Pixel(_x);
                        _point.Y = MM2Pixel(_y);

                        // A size gains the margin on both sides. For example, "50|10" gives an X
                        // of 50 × 3.7795 ≈ 188.98 + 16 = 204.98 pixels. UlozRozmery subtracts the
                        // same 16 pixels again.
                        _point.X += (2 * Okraj);
                        _point.Y += (2 * Okraj);
                    }
                }
            }

            return _point;
        }

        public static void NactiFont(cRDFieldDefinition _cRDFieldDefinition, ref FontFamily _FontFamily, ref double _FontSize, ref FontWeight _FontWeight, ref FontStyle _FontStyle)
        {
            // The ref arguments keep the caller's values unless the stored font has exactly four
            // parts. Even then, weight and style are only ever raised to bold or italic, never
            // reset.
            if (!_cRDFieldDefinition.Font.IsNull)
            {
                String[] _FontData = _cRDFieldDefinition.Font.ToString().Split(new String[] { Pipe }, StringSplitOptions.RemoveEmptyEntries);
                if (_FontData.Length == 4)
                {
                    _FontFamily = new FontFamily(_FontData[0]);
                    // If the size part does not parse, TryParse writes 0 into the caller's font
                    // size rather than leaving it unchanged.
                    double.TryParse(_FontData[1], out _FontSize);
                    if (_FontData[2] == "1")
                        _FontWeight = FontWeights.Bold;
                    if (_FontData[3] == "1")
                        _FontStyle = FontStyles.Italic;
                }
            }
        }

        public static int NactiZIndex(cRDFieldDefinition _cRDFieldDefinition)
        {
            // A null value gives 1, but a value that fails to parse gives 0, because TryParse
            // writes 0 on failure.
            int _zIndex = 1;
            if (!_cRDFieldDefinition.ZIndex.IsNull)
            {
                int.TryParse(_cRDFieldDefinition.ZIndex.ToString(), out _zIndex);
            }
            return _zIndex;
        }

        public static AligmentType NactiZarovnani(cRDFieldDefinition _cRDFieldDefinition)
        {
            // Anything other than "C" or "R", including "L" or an empty value, gives left
            // alignment.
            AligmentType _AligmentType = AligmentType.L;

            switch (_cRDFieldDefinition.Zarovnani.ToString().ToUpper())
            {
                case "C":
                    _AligmentType = AligmentType.C;
                    break;
                case "R":
                    _AligmentType = AligmentType.R;
                    break;
            }

            return _AligmentType;
        }

        public static String UlozFont(BaseReportControl _BaseReportControl)
        {
            String _sData = null;
            // Only text-bearing controls store a font; every other type stores null. The format
            // mirrors NactiFont, for example "Arial|10|1|0" for bold, non-italic 10-point Arial.
            if (_BaseReportControl._ReportControlType == ReportControlType.Data || _BaseReportControl._ReportControlType == ReportControlType.Label)
            {
                _sData = _BaseReportControl.FontFamily.Source + Pipe +
                    _BaseReportControl.FontSizeReport.ToString("F0") + Pipe +
                    (_BaseReportControl.FontWeight == FontWeights.Bold ? "1" : "0") + Pipe +
                    (_BaseReportControl.FontStyle == FontStyles.Italic ? "1" : "0");
            }
            return _sData;
        }

        public static String UlozHodnota(BaseReportControl _BaseReportControl)
        {
            String _sData = null;
            // Data controls store their bound value, and labels store the typed text. Other types,
            // or a label whose border holds no TextBox, store null.
            if (_BaseReportControl._ReportControlType == ReportControlType.Data)
            {
                _sData = _BaseReportControl._hodnota;
            }
            if (_BaseReportControl._ReportControlType == ReportControlType.Label)
            {
                if (_BaseReportControl.border.Child is TextBox)
                {
                    _sData = ((TextBox)_BaseReportControl.border.Child).Text;
                }
            }

            return _sData;
        }

        public static String UlozOhraniceni(BaseReportControl _BaseReportControl)
        {
            String _sData = null;
            // Frames always store a border, and other controls store one only when ControlBorder
            // is set. The stored value is a fixed string.
            if (_BaseReportControl.ControlBorder || _BaseReportControl._ReportControlType == ReportControlType.Frame)
            {
                _sData = "-16777216|Solid|1|1|1|1|1";
            }
            return _sData;
        }

        public static String UlozPozici(BaseReportControl _BaseReportControl)
        {
            // Canvas top becomes the first part and left the second, matching the crossed read in
            // NactiPoziceRozmery. Okraj is added back before conversion. A top of 100 px gives 108
            // / 3.7795 ≈ 28.6 mm minus ten times the top margin, rounded to a whole number.
            String x = (Pixel2MM(Canvas.GetTop(_BaseReportControl) + Okraj) - (RdlcConstant.ReportTopMargin * 10)).ToString("F0");
            String y = (Pixel2MM(Canvas.GetLeft(_BaseReportControl) + Okraj) - (RdlcConstant.ReportLeftMargin * 10)).ToString("F0");
            return x + Pipe + y;
        }

        public static String UlozRozmery(BaseReportControl _BaseReportControl)
        {
            // Inverse of the size load: a width of 204.98 px minus 16 gives 188.98 px, which is 50
            // mm.
            String width = Pixel2MM(_BaseReportControl.Width - (2 * Okraj)).ToString("F0");
            String height = Pixel2MM(_BaseReportControl.Height - (2 * Okraj)).ToString("F0");

            // A line keeps no thickness on its cross axis. That zero is what
            // NactiReportControlType later reads to tell a vertical line from a horizontal one.
            if (_BaseReportControl._ReportControlType == ReportControlType.HorizontalLine)
                height = "0";

            if (_BaseReportControl._ReportControlType == ReportControlType.VerticalLine)
                width = "0";

            return width + Pipe + height;
        }

        public static int UlozZIndex(BaseReportControl _BaseReportControl)
        {
            return Panel.GetZIndex(_BaseReportControl);
        }

        public static String UlozForegroundColor(BaseReportControl _BaseReportControl)
        {
            return Utils.ColorToARGB(_BaseReportControl.ForegroundColor);
        }

        public static Byte[] UlozZdroj(BaseReportControl _BaseReportControl)
        {
            return _BaseReportControl.Zdroj;
        }

        public static String UlozTyp(BaseReportControl _BaseReportControl)
        {
            return GetTypKontrolky(_BaseReportControl._ReportControlType);
        }

        public static String UlozZarovnani(BaseReportControl _BaseReportControl)
        {
            return _BaseReportControl.ControlAligment.ToString();
        }

        public static String GetTypKontrolky(ReportControlType _ReportControlType)
        {
            // Inverse of NactiReportControlType. Both line kinds share "LN", and their direction
            // survives only through the zero written by UlozRozmery. Label and any unlisted type
            // give "LB".
            String _sData = JmenoType.LB.ToString();
            switch (_ReportControlType)
            {
                case ReportControlType.Frame:
                    _sData = JmenoType.RG.ToString();
                    break;
                case ReportControlType.Picture:
                    _sData = JmenoType.IM.ToString();
                    break;
                case ReportControlType.Data:
                    _sData = JmenoType.DA.ToString();
                    break;
                case ReportControlType.HorizontalLine:
                case ReportControlType.VerticalLine:
                    _sData = JmenoType.LN.ToString();
                    break;
            }
            return _sData;
        }

        /// <summary>
        /// A palette entry that pairs a brush with its display name and its stored ARGB text.
        /// </summary>
        public class RowColor
        {
            public RowColor(SolidColorBrush fillColor, String colorName)
            {
                FillColor = fillColor;
                ColorName = colorName;
                // ValueString is computed once here. Replacing FillColor later does not update it.
                ValueString = Utils.ColorToARGB(FillColor);
            }
            public SolidColorBrush FillColor { get; set; }
            public String ColorName { get; set; }
            public String ValueString { get; set; }
        }

        #region "Barva"

        private static List<RowColor> list_RowColor = null;

        /// <summary>
        /// Built on first access and then reused. Every caller gets the same list and the same
        /// RowColor objects, so changes made through one caller are seen by all.
        /// </summary>
        public static List<RowColor> List_RowColor
        {
            get
            {
                if (list_RowColor == null)
                {
                    list_RowColor = new List<RowColor>();
                    list_RowColor.Add(new RowColor(Brushes.Transparent, "Průhledná"));
                    list_RowColor.Add(new RowColor(Brushes.White, "Bílá"));
                    list_RowColor.Add(new RowColor(Brushes.Black, "Černá"));
                    list_RowColor.Add(new RowColor(Brushes.Gray, "Šedivá"));
                    list_RowColor.Add(new RowColor(Brushes.Brown, "Hnědá"));
                    list_RowColor.Add(new RowColor(Brushes.Red, "Červená"));
                    list_RowColor.Add(new RowColor(Brushes.Pink, "Růžová"));
                    list_RowColor.Add(new RowColor(Brushes.Orange, "Oranžová"));
                    list_RowColor.Add(new RowColor(Brushes.Yellow, "Žlutá"));
                    list_RowColor.Add(new RowColor(Brushes.Green, "Zelená"));
                    list_RowColor.Add(new RowColor(Brushes.LightBlue, "Světle modrá"));
                    list_RowColor.Add(new RowColor(Brushes.Blue, "Modrá"));
                    list_RowColor.Add(new RowColor(Brushes.Purple, "Fialová"));
                }
                return list_RowColor;
            }
        }

        public static ObservableCollection<RowColor> LoadColors()
        {
            // Each call returns a new collection, but its items are the shared palette entries.
            return new ObservableCollection<RowColor>(List_RowColor);
        }

        public static String ColorToARGB(SolidColorBrush _SolidColorBrush)
        {
            // Packs the four channels into one signed 32-bit integer through System.Drawing and
            // returns its decimal text. Any alpha of 128 or more gives a negative number; opaque
            // white, for example, gives "-1".
            return System.Drawing.Color.FromArgb(_SolidColorBrush.Color.A,
                                                        _SolidColorBrush.Color.R,
                                                        _SolidColorBrush.Color.G,
                                                        _SolidColorBrush.Color.B).ToArgb().ToString();
        }

        public static SolidColorBrush ColorFromARGB(String _argb)
        {
            // Text that is not an integer yields black. Otherwise the integer is unpacked back
            // into the four channels, which reverses ColorToARGB.
            SolidColorBrush _SolidColorBrush = Brushes.Black;
            int _intcolor = 0;
            if (int.TryParse(_argb, out _intcolor))
            {
                System.Drawing.Color color = System.Drawing.Color.FromArgb(_intcolor);
                Color wpfcolor = Color.FromArgb(color.A, color.R, color.G, color.B);
                _SolidColorBrush = new SolidColorBrush(wpfcolor);
            }
            return _SolidColorBrush;
        }

        public static Object GetRowColor(SolidColorBrush _Brush)
        {
            // Entries are matched by colour value, not by brush reference, so a brush rebuilt by
            // ColorFromARGB still finds its palette entry. A colour missing from the palette falls
            // back to the black entry.
            Object o = List_RowColor.FirstOrDefault(r => r.FillColor.Color == _Brush.Color);
            if (o == null)
            {
                o = List_RowColor.FirstOrDefault(r => r.FillColor == Brushes.Black);
            }
            return o;
        }

        #endregion
    }

    #endregion
}
