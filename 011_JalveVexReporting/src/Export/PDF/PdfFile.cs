/*
 * Builds a PDF 1.4 document in memory and then writes it out. Callers start a page with NewPage,
 * and each drawing call (text, lines, rectangles, images, clipping, saved states) appends content
 * operators to that page's buffer, while the fonts and images it uses become numbered indirect
 * objects shared by the whole file. The instance tracks whether a text object (BT…ET) is open, and
 * caches the current colours, line settings and font so that unchanged values are not written
 * twice. Save writes the catalog, info, fonts, pages with their content streams and images,
 * recording each object's byte offset for the cross-reference table and trailer.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;

namespace JalveVex.Reporting.Export.PDF
{
	public class PdfFile
	{
		/// <summary>
		/// Object numbers 1 to 3 are fixed; every other object takes the next number from
		/// indirectCount.
		/// </summary>
		internal int rootNum = 1;
		internal int infoNum = 2;
		internal int pagesNum = 3;

		private string title;
		/// <summary>
		/// Byte offset of each object, indexed by object number; sized at save time, and slot 0
		/// stays unused for the free-list head.
		/// </summary>
		private int[] xref;
		private int startxref;
		/// <summary>
		/// Starts at 3 so that the first GetNextNum returns 4.
		/// </summary>
		private int indirectCount = 3;//rootNum, infoNum, pagesNum
		private ArrayList pages = new ArrayList();
		private PdfPage page = null;
		private ArrayList fonts = new ArrayList();
		private ArrayList images = new ArrayList();
		/// <summary>
		/// Sum of the Td offsets written since the current BT, because Td moves relative to the
		/// previous text line.
		/// </summary>
		private PointF dxdy = PointF.Empty;

		/// <summary>
		/// Units per inch of every caller coordinate and size; To72 divides by it to get points.
		/// </summary>
		private float dpi = 72;

		#region Constructors

		public PdfFile(string title)
		{
			this.title = title;
		}
		#endregion Constructors

		#region Public methods
		/// <summary>
		/// The writer is disposed at the end, which also closes the given stream.
		/// </summary>
		public void Save(Stream stream)
		{
			// Code page 1252 writes one byte per character, which lets a character count serve as a
			// byte count; text strings are written in code page 1250 as octal escapes (ConvertText).
			using (StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding(1252)))
				InternalWrite(writer);
		}
		public void Save(string fileName)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
			{
				Save(stream);
			}
		}

		#endregion Public methods

		/// <summary>
		/// Numbers follow creation order, so every font, image and page must exist before Save
		/// sizes the xref array from this counter.
		/// </summary>
		internal int GetNextNum()
		{
			return ++indirectCount;
		}

		public void NewPage(SizeF size)
		{
			// The ET lands on the previous page, because this.page still points to it at this
			// moment.
			if (pages.Count != 0) SetState(st.Nothing);
			PdfPage page = new PdfPage(this, size);
			pages.Add(page);
			this.page = page;
			// Clears the cached colours, line and font, so the new page's stream, which starts
			// from the default graphics state, gets its own operators.
			InitState();
		}

		/// <summary>
		/// Fonts are shared across pages by FullName (family plus style), so one object serves
		/// every size of the same face.
		/// </summary>
		private PdfFont AddFont(Font font)
		{
			string name = PdfFont.FontName(font);
			foreach(PdfFont existFont in fonts)
				if (existFont.FullName == name) return existFont;
			PdfFont newFont = new PdfFont(this, font);
			fonts.Add(newFont);
			return newFont;
		}

		/// <summary>
		/// Images are not shared: each call adds a new object, even for an image already added.
		/// </summary>
		private PdfImage AddImage(Image image)
		{
			PdfImage img = new PdfImage(this, image);
			images.Add(img);
			return img;
		}

		#region Private write methods

		/// <summary>
		/// Writes objects 1 (catalog, pointing at the page tree) and 2 (document info with the
		/// escaped title).
		/// </summary>
		private void WriteCatalog(StreamWriter writer)
		{
			SetXRef(writer, rootNum);
			writer.WriteLine(rootNum + " 0 obj");
			writer.WriteLine("<<");
			writer.WriteLine("/Type /Catalog");
			writer.WriteLine("/Version /1.4");
			writer.WriteLine("/Pages " + pagesNum + " 0 R");
			writer.WriteLine(">>");
			writer.WriteLine("endobj");

			SetXRef(writer, infoNum);
			writer.WriteLine(infoNum + " 0 obj");
			writer.WriteLine("<<");
			writer.WriteLine("/Producer (Report Sharp-Shooter)");
			writer.WriteLine("/Title " + ConvertString(title));
			writer.WriteLine(">>");
			writer.WriteLine("endobj");
		}
		/// <summary>
		/// Each page writes two objects, the page dictionary and its content stream, after the page
		/// tree.
		/// </summary>
		private void WritePages(StreamWriter writer)
		{
			SetXRef(writer, pagesNum);
			writer.WriteLine(pagesNum + " 0 obj");
			writer.WriteLine("<<");
			writer.WriteLine("/Type /Pages");
			writer.WriteLine("/Count " + pages.Count);
			StringBuilder pagesRef = new StringBuilder();
			foreach (PdfPage page in pages)
			{
				pagesRef.Append(page.Num + " 0 R ");
			}
			writer.WriteLine("/Kids [" + pagesRef + "]");
			
			writer.WriteLine(">>");
			writer.WriteLine("endobj");
			foreach (PdfPage page in pages)
			{
				page.WriteIndirect(writer);
			}
		}

		private void WriteImages(StreamWriter writer)
		{
			foreach (PdfImage img in images)
				img.WriteIndirect(writer);
		}
		private void WriteFonts(StreamWriter writer)
		{
			foreach (PdfFont font in fonts)
				font.WriteIndirect(writer);
		}
		/// <summary>
		/// Flushing first makes BaseStream.Position the true byte offset of "xref"; each entry is a
		/// 10-digit offset, e.g. 1234 becomes 0000001234.
		/// </summary>
		private void WriteXRef(StreamWriter writer)
		{
			writer.Flush();
			startxref = (int)writer.BaseStream.Position;
			writer.WriteLine("xref");
			writer.WriteLine("0 " + (indirectCount + 1));
			writer.WriteLine("0000000000 65535 f");
			// An object number that was never written keeps offset 0 here.
			for (int i = 1; i < xref.Length; i++)
				writer.WriteLine(xref[i].ToString().PadLeft(10, '0') + " 00000 n");
		}
		private void WriteTrailer(StreamWriter writer)
		{			
			writer.WriteLine("trailer");
			writer.WriteLine("<<");
			// One more than the highest object number, matching the entry count written in
			// WriteXRef.
			writer.WriteLine("/Size " + xref.Length);
			writer.WriteLine("/Root " + rootNum + " 0 R");
			writer.WriteLine("/Info " + infoNum + " 0 R");
			writer.WriteLine(">>");
		}

		/// <summary>
		/// The flush pushes buffered characters to the stream so that Position is the exact start
		/// of the object.
		/// </summary>
		internal void SetXRef(StreamWriter writer, int num)
		{
			writer.Flush();
			xref[num] = (int)writer.BaseStream.Position;
		}
		#endregion Private write methods


		/// <summary>
		/// Closing any open text object first ensures the last page's stream ends with ET.
		/// </summary>
		private void InternalWrite(StreamWriter writer)
		{
			SetState(st.Nothing);
			// Fixed here, so no indirect objects may be created after this point.
			xref = new int[indirectCount + 1];

			writer.WriteLine("%PDF-1.4");

			WriteCatalog(writer);
			WriteFonts(writer);
			WritePages(writer);
			WriteImages(writer);

			WriteXRef(writer);
			WriteTrailer(writer);

			writer.WriteLine("startxref");
			writer.WriteLine(startxref);
			writer.WriteLine("%%EOF");
			writer.Flush();
		}

		/// <summary>
		/// Every drawing call ends up here, so NewPage must have been called before any of them.
		/// </summary>
		public void WriteLine(string text)
		{
			page.Write(text + "\n");
		}

		public void Write(string text)
		{
			page.Write(text);
		}


		/// <summary>
		/// Read by To72 when each value is written, while page sizes are converted once in NewPage,
		/// so set it before creating pages.
		/// </summary>
		public float DPI
		{
			get { return dpi; }
			set { dpi = value; }
		}

		/// <summary>
		/// Backslashes are escaped first so the backslashes added for parentheses are not doubled.
		/// </summary>
		private string ConvertString(string source)
		{
			return "(" + source.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ")";
		}

		// Text goes in code page 1250 (Central European: Č, ř, ů ...), every byte outside printable
		// ASCII as an octal escape; the fonts' encoding (CentralEuropeanDifferences) names its glyphs.
		private static readonly Encoding textEncoding = Encoding.GetEncoding(1250);

		/// <summary>
		/// Example: "Č" is byte 200 in code page 1250 and becomes \310, and a newline (byte 10)
		/// becomes \012.
		/// </summary>
		private string ConvertText(string source)
		{
			StringBuilder result = new StringBuilder("(");
			foreach (byte b in textEncoding.GetBytes(source))
			{
				if (b == '(' || b == ')' || b == '\\')
					result.Append('\\').Append((char)b);
				else if (b < 32 || b > 126)
					result.Append('\\').Append(Convert.ToString(b, 8).PadLeft(3, '0'));
				else
					result.Append((char)b);
			}
			return result.Append(")").ToString();
		}

		/// <summary>
		/// Rounds to three decimals with a dot separator in any culture, e.g. 1.23456 becomes
		/// "1.235".
		/// </summary>
		private string FormatFloat(float x)
		{
			return System.Math.Round(x, 3).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Example: at DPI 96 a width of 192 becomes 144 points; at the default 72 values pass
		/// unchanged.
		/// </summary>
		private float To72(float x)
		{
			return x / DPI * 72;
		}

		/// <summary>
		/// Values are only scaled, not flipped, so callers give PDF coordinates with y measured
		/// from the bottom of the page.
		/// </summary>
		private string FormatPos(PointF loc)
		{
			return FormatFloat(To72(loc.X)) + " " + FormatFloat(To72(loc.Y));
		}

		/// <summary>
		/// Example: text at (100,200) then (100,180) writes deltas (100,200) and then (0,-20),
		/// scaled to points.
		/// </summary>
		private string FormatTextPos(PointF loc)
		{
			PointF delta = new PointF(loc.X - dxdy.X, loc.Y - dxdy.Y);
			dxdy = new PointF(dxdy.X + delta.X, dxdy.Y + delta.Y);
			return FormatPos(delta);
		}

		private string FormatSize(SizeF size)
		{
			return FormatFloat(To72(size.Width)) + " " + FormatFloat(To72(size.Height));
		}

		private void InitState()
		{
			pathColor = Color.Transparent;
			textColor = Color.Transparent;
			// These sentinels match no real value, so the first colour, width, dash or font call
			// on each page and after each restored state always emits its operator.
			pathWidth = -1;
			pathPattern = "No pattern";
			cornerType = -1;
			currentFont = null;
			SetState(st.Nothing);
		}
		private enum st {Nothing, Text};
		private st state = st.Nothing;
		/// <summary>
		/// Only two transitions write anything: Nothing to Text writes BT, Text to Nothing writes
		/// ET; asking for the current state does nothing.
		/// </summary>
		private void SetState(st toState)
		{
			if (state == st.Nothing)
			{
				if (toState == st.Text) 
				{
					state = toState;
					WriteLine("BT");
					// Td offsets restart from the text origin at each BT, so the running total
					// must restart too.
					dxdy = PointF.Empty;
				}
			}
			else
			{
				if (toState == st.Nothing) 
				{
					state = toState;
					WriteLine("ET");
				}
			}
		}


		private Color pathColor = Color.Transparent;
		private Color textColor = Color.Transparent;
		private float pathWidth = -1;
		private string pathPattern = "No pattern";
		private int cornerType = -1;
		private Font currentFont = null;
		/// <summary>
		/// Sets the fill colour, which serves both text and filled rectangles. Example: (255,128,0)
		/// writes "1 0.502 0 rg"; black writes "0 g".
		/// </summary>
		public void SetTextColor(Color color)
		{
			if (textColor != color)
			{
				textColor = color;
				if (color != Color.Black)
				{
					float r = ((float) color.R) / 255;
					float g = ((float) color.G) / 255;
					float b = ((float) color.B) / 255;
					WriteLine(FormatFloat(r) + " " + FormatFloat(g) + " " + FormatFloat(b) + " rg");
				}
				else
				{
					WriteLine("0 g");
				}
			}
		}

		/// <summary>
		/// Stroke colour for lines and outlines; it ends any text object before writing RG.
		/// </summary>
		public void SetPathColor(Color color)
		{
			if (pathColor != color)
			{
				SetState(st.Nothing);
				pathColor = color;
				if (color != Color.Black)
				{
					float r = ((float) color.R) / 255;
					float g = ((float) color.G) / 255;
					float b = ((float) color.B) / 255;
					WriteLine(FormatFloat(r) + " " + FormatFloat(g) + " " + FormatFloat(b) + " RG");
				}
				else
				{
					WriteLine("0 G");
				}
			}
		}

		// Must use page.AddFont
		private void SetFont(Font font)
		{
			// Compares face, style and size, since Tf sets both the font and its size; the size is
			// written unscaled.
			if (currentFont == null || PdfFont.FontName(font) != PdfFont.FontName(currentFont) || font.Size != currentFont.Size)
			{
				// Registers the font in the page's resources as well as in the file's list.
				PdfFont PdfFont = page.AddFont(font);
				currentFont = font;
				// Tf is only written inside a text object, so one is opened if needed.
				SetState(st.Text);
				WriteLine("/F" + PdfFont.Num + " " + FormatFloat(font.Size) + " Tf");
			}
		}

		/// <summary>
		/// Text objects cannot span q and Q, so any open one is closed first.
		/// </summary>
		public void SaveState()
		{
			SetState(st.Nothing);
			WriteLine("q");
		}
		public void RestoreState()
		{
			SetState(st.Nothing);
			WriteLine("Q");
			// Q brings back the colours, line and font of the matching q, so the remembered ones
			// no longer hold and the next call writes its operator again.
			InitState();
		}

		/// <summary>
		/// Intersects the clip with the rectangle and ends the path unpainted ("n"); the clip can
		/// only be undone by restoring a saved state.
		/// </summary>
		public void SetClip(RectangleF rect)
		{
			SetState(st.Nothing);
			WriteLine(FormatPos(rect.Location) + " " + FormatSize(rect.Size) + " re W n");
		}

		/// <summary>
		/// Empty strings write nothing, not even colour or font changes.
		/// </summary>
		public void OutText(string text, PointF location, Font font, Color color)
		{
			if (text.Length > 0)
			{
				SetState(st.Text);
				SetTextColor(color);
				SetFont(font);
				WriteLine(FormatTextPos(location) + " Td");
				WriteLine(ConvertText(text) + " Tj");
			}
		}


		// Must use page.AddImage
		public void DrawImage(Image image, PointF location, SizeF size)
		{
			// Adds the image to this page's XObject resources and to the file's image objects.
			PdfImage pdfImage = page.AddImage(image);
			SetState(st.Nothing);

			// The q/Q pair keeps this matrix from affecting later drawing on the page.
			WriteLine("q");
			// The matrix scales the image's unit square to the size and moves it to the location,
			// e.g. at 72 DPI size 144x72 writes "144 0 0 72 x y cm".
			WriteLine(FormatFloat(To72(size.Width)) + " 0 0 " + FormatFloat(To72(size.Height)) + " " + FormatPos(location) + " cm");
			WriteLine("/I" + pdfImage.Num + " Do");
			WriteLine("Q");
		}


        public void SetLineParams(float width, string pattern)
        {
            SetLineWidth(width);
            // The pattern goes between brackets as dash and gap lengths, e.g. "3 2 1 2" writes "[3
            // 2 1 2] 0 d", and "" writes a solid line.
            if (pathPattern != pattern)
            {
                SetState(st.Nothing);
                WriteLine("[" + pattern + "] 0 d");
                pathPattern = pattern;
            }
            if (cornerType != 2)
            {
                SetState(st.Nothing);
                // Sets line cap style 2 once per page and again after each restored state, since it
                // is reset with the other cached values.
                WriteLine("2 J");
                cornerType = 2;
            }
        }

		/// <summary>
		/// Outlines the rectangle with the current stroke colour and line width.
		/// </summary>
		public void DrawRectangle(PointF location, SizeF size)
		{
			SetState(st.Nothing);
			WriteLine(FormatPos(location) + " " + FormatSize(size) + " re");
			WriteLine("S");
		}
		/// <summary>
		/// Fills using SetTextColor because rg is the shared fill colour.
		/// </summary>
		public void DrawFillRectangle(PointF location, SizeF size, Color color)
		{
			SetState(st.Nothing);
			SetTextColor(color);
			WriteLine(FormatPos(location) + " " + FormatSize(size) + " re");
			WriteLine("f");
		}

		public void SetLineWidth(float width)
		{
			if (pathWidth != width)
			{
				SetState(st.Nothing);
				WriteLine(FormatFloat(width) + " w");
				pathWidth = width;
			}
		}
		public void MoveTo(PointF location)
		{
			SetState(st.Nothing);
			WriteLine(FormatPos(location) + " m");
		}
		public void LineTo(PointF location)
		{
			SetState(st.Nothing);
			WriteLine(FormatPos(location) + " l");
		}
		/// <summary>
		/// Closes the current subpath and then strokes it.
		/// </summary>
		public void DrawPath()
		{
			SetState(st.Nothing);
			WriteLine("s");
		}

		public void DrawLine(PointF from, PointF to)
		{
			SetState(st.Nothing);
			MoveTo(from);
			LineTo(to);
			DrawPath();
		}

        /// <summary>
        /// Styles outside the switch only set the colour, keeping the previous width and dash.
        /// </summary>
        public void SetLineStyle(Basics.Drawing.BorderLine line)
        {
            SetPathColor(line.Color);
            switch (line.Style)
            {
                case JalveVex.Basics.Drawing.LineStyle.Solid:
                    SetLineParams(line.Width, "");
                    break;
                case JalveVex.Basics.Drawing.LineStyle.Dash:
                    SetLineParams(line.Width, "3");
                    break;
                case JalveVex.Basics.Drawing.LineStyle.DashDot:
                    SetLineParams(line.Width, "3 2 1 2");
                    break;
                case JalveVex.Basics.Drawing.LineStyle.DashDotDot:
                    SetLineParams(line.Width, "3 2 1 2 1 2");
                    break;
                case JalveVex.Basics.Drawing.LineStyle.Dot:
                    SetLineParams(line.Width, "2");
                    break;
            }
        }

 



		/// <summary>
		/// Takes its object number on construction; WriteIndirect records the offset, wraps the
		/// body in "obj"/"endobj" and leaves the body to subclasses.
		/// </summary>
		private abstract class PdfIndirect
		{
			private int num;
			private PdfFile file;
			internal int Num{get{return num;}}
			internal PdfFile File{get{return file;}}
			internal PdfIndirect(PdfFile file)
			{
				this.file = file;
				num = File.GetNextNum();
			}
			internal void WriteIndirect(StreamWriter writer)
			{
				File.SetXRef(writer, num);
				writer.WriteLine(num + " 0 obj");
				WriteBody(writer);
				writer.WriteLine("endobj");
			}
			abstract internal void WriteBody(StreamWriter writer);
		}
		private class PdfFont : PdfIndirect
		{
			private Font font = null;
			internal PdfFont(PdfFile file, Font font):base(file)
			{
				this.font = font;
			}
			internal Font Font{get{return font;}}
			// The codes where code page 1250 differs from WinAnsiEncoding, with the names of their glyphs.
			private const string CentralEuropeanDifferences = "[140 /Sacute /Tcaron 143 /Zacute 156 /sacute /tcaron 159 /zacute"
				+ " 161 /caron /breve /Lslash 165 /Aogonek 170 /Scedilla 175 /Zdotaccent 178 /ogonek /lslash 185 /aogonek /scedilla"
				+ " 188 /Lcaron /hungarumlaut /lcaron /zdotaccent /Racute 195 /Abreve 197 /Lacute /Cacute 200 /Ccaron 202 /Eogonek"
				+ " 204 /Ecaron 207 /Dcaron /Dcroat /Nacute /Ncaron 213 /Ohungarumlaut 216 /Rcaron /Uring 219 /Uhungarumlaut"
				+ " 222 /Tcommaaccent 224 /racute 227 /abreve 229 /lacute /cacute 232 /ccaron 234 /eogonek 236 /ecaron"
				+ " 239 /dcaron /dcroat /nacute /ncaron 245 /ohungarumlaut 248 /rcaron /uring 251 /uhungarumlaut 254 /tcommaaccent /dotaccent]";
			/// <summary>
			/// Example: "Times New Roman" bold and italic gives "TimesNewRoman,BoldItalic"; italic
			/// alone gives "TimesNewRoman,Italic".
			/// </summary>
			internal static string FontName(Font f)
			{
				string name = f.Name.Replace(" ", "");
				if (f.Bold) name += ",Bold";
				if (f.Italic) 
					if (f.Bold) name += "Italic";
					else name += ",Italic";
				return name;
			}
			internal string FullName
			{get{return FontName(Font);}}

			/// <summary>
			/// The Differences array maps code page 1250 bytes written by ConvertText to glyph
			/// names on top of WinAnsiEncoding.
			/// </summary>
			internal override void WriteBody(StreamWriter writer)
			{
				writer.WriteLine("<<");
				writer.WriteLine("/Type /Font");
				writer.WriteLine("/Subtype /TrueType");
				writer.WriteLine("/Name /F" + Num);
				writer.WriteLine("/BaseFont /" + FontName(Font));
				writer.WriteLine("/Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences " + CentralEuropeanDifferences + " >>");
				writer.WriteLine(">>");
			}
		}
		private class PdfImage : PdfIndirect
		{
			private Image image = null;
			internal PdfImage(PdfFile file, Image image):base(file)
			{
				this.image = image;
			}
			internal Image Image{get{return image;}}
			/// <summary>
			/// The image is stored as JPEG data, with width and height in pixels, e.g. 640 written
			/// as "640".
			/// </summary>
			internal override void WriteBody(StreamWriter writer)
			{
				writer.WriteLine("<<");
				writer.WriteLine("/Type /XObject");
				writer.WriteLine("/Subtype /Image");
				writer.WriteLine("/Name /I" + Num);
				writer.WriteLine("/Width " + File.FormatFloat(Image.Width));
				writer.WriteLine("/Height " + File.FormatFloat(Image.Height));
				writer.WriteLine("/ColorSpace /DeviceRGB");
				writer.WriteLine("/Filter /DCTDecode");
				writer.WriteLine("/BitsPerComponent 8");
				MemoryStream ms = new MemoryStream();
				Image.Save(ms, ImageFormat.Jpeg);
				writer.WriteLine("/Length " + ms.Length);
				writer.WriteLine(">>");
				writer.WriteLine("stream");
				// Flushing before the raw write keeps text and binary bytes in order, and the JPEG
				// bytes skip the text encoder.
				writer.Flush();
				writer.BaseStream.Write(ms.ToArray(), 0, (int)ms.Length);
				// The leading newline keeps "endstream" from touching the last byte of image data.
				writer.WriteLine("\nendstream");
			}
		}

		/// <summary>
		/// Each page holds its own content operators, its own font list and its image resource
		/// entries, which are written only at save time.
		/// </summary>
		private class PdfPage : PdfIndirect
		{
			private int contentNum;
			private SizeF size;
			private ArrayList fonts = new ArrayList();
			private StringBuilder images = new StringBuilder();
			private StringBuilder operators = new StringBuilder();
			internal PdfPage(PdfFile file, SizeF size):base(file)
			{
				// Converted with the DPI in effect now; later DPI changes do not affect this size.
				this.size = new SizeF(File.To72(size.Width), File.To72(size.Height));
				// Taken right after the page's own number, so the content stream is always the
				// page number plus one.
				contentNum = File.GetNextNum();
			}
			internal SizeF Size{get{return size;}}

			internal PdfFont AddFont(Font font)
			{
				string name = PdfFont.FontName(font);
				foreach(PdfFont existFont in fonts)
					if (existFont.FullName == name) return existFont;
				PdfFont newFont = File.AddFont(font);
				fonts.Add(newFont);
				return newFont;
			}

			internal PdfImage AddImage(Image image)
			{
				PdfImage img = File.AddImage(image);
				images.Append("/I" + img.Num + " " + img.Num + " 0 R ");
				return img;
			}

			/// <summary>
			/// Writes the page dictionary and its own "endobj", then opens the content-stream
			/// object, which the "endobj" from WriteIndirect closes.
			/// </summary>
			internal override void WriteBody(StreamWriter writer)
			{
				writer.WriteLine("<<");
				writer.WriteLine("/Type /Page");
				writer.WriteLine("/Parent " + File.pagesNum + " 0 R");
				writer.WriteLine("/Resources <<");
				writer.WriteLine("/ProcSet [/PDF /Text /ImageC]");
				if (fonts.Count != 0)
				{
					StringBuilder refs = new StringBuilder(fonts.Count);
					foreach (PdfFont font in fonts) refs.Append("/F" + font.Num + " " + font.Num + " 0 R ");
                    writer.WriteLine("/Font << " + refs + ">>");
				}
				if (images.Length != 0)
					writer.WriteLine("/XObject << " + images + ">>");
				writer.WriteLine(">>");
				
				writer.WriteLine("/MediaBox [0 0 " + File.FormatFloat(size.Width) + " " + File.FormatFloat(size.Height) + " ]");
				writer.WriteLine("/CropBox [0 0 " + File.FormatFloat(size.Width) + " " + File.FormatFloat(size.Height) + " ]");
				writer.WriteLine("/Contents " + contentNum + " 0 R");
				writer.WriteLine(">>");
				writer.WriteLine("endobj");
				
				File.SetXRef(writer, contentNum);
				writer.WriteLine(contentNum + " 0 obj");
				// The character count serves as the byte count because every operator character is
				// ASCII under code page 1252.
				writer.WriteLine("<</Length " + operators.Length + " >>");
				writer.WriteLine("stream");
				writer.Write(operators.ToString());
				writer.WriteLine("endstream");
			}

			/// <summary>
			/// Operators are collected here until Save writes them as the page's content stream.
			/// </summary>
			internal void Write(string s)
			{
				operators.Append(s);
			}
		}
	}

}
