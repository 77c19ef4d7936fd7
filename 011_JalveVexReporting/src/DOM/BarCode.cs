/*
 * A report box that draws a barcode. Every appearance property except Font reads and writes a
 * private BarCodePainter held in barCode, so the painter is the only store of those settings. Font
 * is kept locally and falls back to the style's font or a 12-point Arial. It is pushed into the
 * painter just before each paint. Render builds a fresh BarCode, copies the settings into it
 * through PopulateProperties, positions it and adds it to the engine's production page.
 * ShouldSerialize/Reset pairs store colors and label position only when they differ from black,
 * transparent or bottom-center.
 */
using System.Drawing;
using System.Drawing.Design;

using System.ComponentModel;
using JalveVex.Reporting.DOM.Design;

using JalveVex.Reporting.Rendering;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;

namespace JalveVex.Reporting.DOM
{
	/// <summary>
	/// BarCode
	/// 
	/// </summary>
	[ToolboxBitmap(typeof(JalveVex.Reporting.DOM.BarCode))]
	public class BarCode : Box
	{
		/// <summary>
		/// Instance field built with each BarCode; the Font getter returns it only when no font was
		/// set and GetStyle returns null.
		/// </summary>
		protected readonly Font DefaultFont = new Font("Arial", 12);

		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable, DefaultValue(false)]
		public bool ShowCheckDigit
		{
			get { return barCode.ShowCheckDigit; }
			set { barCode.ShowCheckDigit = value; }
		}

		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable, DefaultValue(0)]
		public int Angle
		{
			get { return barCode.Angle; }
			set { barCode.Angle = value; }
		}

		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable, DefaultValue(true)]
		public bool ShowLabel
		{
			get { return barCode.ShowLabel; }
			set { barCode.ShowLabel = value; }
		}

		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable, DefaultValue(false)]
		public bool CalcCheckSumm
		{
			get { return barCode.CheckSumm; }
			set { barCode.CheckSumm = value; }
		}

		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable, DefaultValue(BarCodeType.Code39)]
		public BarCodeType CodeType
		{
			get { return barCode.CodeType; }
			set { barCode.CodeType = value; }
		}

		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable]
		public Color BarColor
		{
			get { return barCode.BarColor; }
			set { barCode.BarColor = value; }
		}
		/// <summary>
		/// The Color properties carry no DefaultValue attribute, so this ShouldSerialize/Reset pair
		/// is what tells the designer that black is the default.
		/// </summary>
		public bool ShouldSerializeBarColor() { return BarColor != Color.Black; }
		public void ResetBarColor() { BarColor = Color.Black; }

		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable]
		public Color BackColor
		{
			get { return barCode.BackColor; }
			set { barCode.BackColor = value; }
		}
		public bool ShouldSerializeBackColor() { return BackColor != Color.Transparent; }
		public void ResetBackColor() { BackColor = Color.Transparent; }

		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable]
		public BarCodeLabelPosition LabelPosition
		{
			get { return barCode.LabelPosition; }
			set { barCode.LabelPosition = value; }
		}
		public bool ShouldSerializeLabelPosition() { return LabelPosition != BarCodeLabelPosition.BottomCenter; }
		public void ResetLabelPosition() { LabelPosition = BarCodeLabelPosition.BottomCenter; }

		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable]
		public Color TextColor
		{
			get { return barCode.TextColor; }
			set { barCode.TextColor = value; }
		}
		public bool ShouldSerializeTextColor() { return TextColor != Color.Black; }
		public void ResetTextColor() { TextColor = Color.Black; }


		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable, DefaultValue(2.0f)]
		public float BarRatio
		{
			get { return barCode.BarRatio; }
			set { barCode.BarRatio = value; }
		}

		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable, DefaultValue("")]
		[Editor(typeof(TextEditor), typeof(UITypeEditor))]
		public string Code
		{
			get { return barCode.Code; }
			set { barCode.Code = value; }
		}

		/// <summary>
		/// Null means the font is inherited; the getter then resolves it through the style.
		/// </summary>
		private Font font = null;

		[Category("Appearance"), Stored(StoredModes.Value), ReportBindable]
		public Font Font
		{
			get
			{
				// The font is resolved in this order: an explicit font, then the style's font,
				// then DefaultFont. With no font set and no style, a 12-point Arial is returned.
				if (font == null)
				{
					Style style = GetStyle();
					if (style == null) return DefaultFont;
					else return style.Font;
				}
				else return font;
			}
			set
			{
				font = value;
			}
		}

		/// <summary>
		/// Only an explicitly assigned font counts as stored; a font inherited from the style is
		/// not serialized.
		/// </summary>
		public bool ShouldSerializeFont() { return font != null; }
		public void ResetFont() { font = null; }
		#region PopulateProperties

		protected override void PopulateProperties(ReportControl production)
		{

			base.PopulateProperties(production);
			// Render passes a new BarCode here, so the cast yields that copy.
			BarCode p = production as BarCode;
			// The font is copied only when it was set explicitly, so an unset copy keeps resolving
			// its font through its own style lookup.
			if (ShouldSerializeFont()) p.Font = Font;
			// Each of these assignments lands in the copy's own painter, not in this control's
			// painter.
			p.BackColor = BackColor;
			p.BarColor = BarColor;
			p.BarRatio = BarRatio;
			p.Code = Code;
			p.CodeType = CodeType;
			p.ShowLabel = ShowLabel;
			p.LabelPosition = LabelPosition;
			p.TextColor = TextColor;
			p.ShowCheckDigit = ShowCheckDigit;
			p.Angle = Angle;
			p.CalcCheckSumm = CalcCheckSumm;
		}
		#endregion

		public override void Render()
		{
			// The design control is not placed on the page itself; a populated copy is placed
			// instead, at the location RenderLocation gives it.
			BarCode b = new BarCode();
			PopulateProperties(b);
			RenderLocation(b);

			Engine.ProductionPage.Controls.Add(b);
		}

		/// <summary>
		/// Each BarCode owns its own painter, so two controls never share barcode settings.
		/// </summary>
		private BarCodePainter barCode = new BarCodePainter();

		/// <summary>
		/// A newly created control gets the sample code "123456" so it has something to draw.
		/// </summary>
		public override void InitNew()
		{
			Code = "123456";
		}
		#region Paint
		protected override void PaintContent(PaintArguments args)
		{
			base.PaintContent(args);

			Graphics g = args.Graphics;

			RectangleF containerRect = (RectangleF)ContentRectangle;

			// The painter is given the font on every paint because the Font setter does not
			// forward to it, and a style font can change between paints.
			barCode.Font = Font;

			barCode.DrawBarCode(g, containerRect);
		}
		#endregion
	}


	
}
