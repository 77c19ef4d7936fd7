using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;
using JalveVex.Basics.Text;
using JalveVex.Reporting.DOM.Design;
using JalveVex.Reporting.View;

namespace JalveVex.Reporting.DOM
{
	/// <summary>
	/// Text Box report element
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class TextBox : TextControl
	{
		#region fields

		/// <summary>
		/// Null means "not set here"; the TextFill getter then falls back to the style.
		/// </summary>
		JalveVex.Basics.Drawing.FillPattern textFill = null;
		private bool canGrow = false;
		private bool canShrink = false;
		private int angle = 0;


		#endregion

		/// <summary>
		/// gets and sets pattern used to draw text
		/// </summary>
		[Category("Appearance")]
		[Stored(StoredModes.Entity)]
		[ReportBindable]
		public FillPattern TextFill
		{
			get 
			{
				if(textFill!=null) return textFill;
				Style style = GetStyle();
				if(style!=null) return style.TextFill;
				return null;
			}
			set{textFill = value;}
		}
		/// <summary>
		/// determines if serializer should serialize the value of TextFill property
		/// </summary>
		public bool ShouldSerializeTextFill ()
		{
			return textFill!=null;
		}
		/// <summary>
		/// sets the value of TextFill to null
		/// </summary>
		public void ResetTextFill () {textFill=null;}


		/// <summary>
		/// gets and sets whether control should grow
		/// </summary>
		[DefaultValue(false)]
		[Category("Render")]
		[Stored(StoredModes.Value)]
		[ReportBindable]
		public bool CanGrow
		{
			get {return canGrow;}
			set{canGrow = value;}
		}

		/// <summary>
		/// gets and sets whether control should shrink
		/// </summary>
		[DefaultValue(false)]
		[Category("Render")]
		[Stored(StoredModes.Value)]
		[ReportBindable]
		public bool CanShrink
		{
			get {return canShrink;}
			set{canShrink = value;}
		}


		/// <summary>
		/// returns angle of rotate
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(0)]
		[Stored(StoredModes.Value)]
		[ReportBindable]
		public int Angle
		{
			get	{return angle;}
			set	
			{
				// Only 0, 90, 180 and 270 are accepted; any other value is silently ignored and
				// the old angle kept.
				switch(value)
				{
					case 0:
					case 90:
					case 180:
					case 270:
						angle = value; break;
				}
			}
		}


		private StringFormat GetStringFormat()
		{
			StringFormat format = new StringFormat();
			switch(TextAlign)
			{
				case ContentAlignment.BottomCenter:
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Far;
					break;
				case ContentAlignment.BottomLeft:
					format.Alignment = StringAlignment.Near;
					format.LineAlignment = StringAlignment.Far;
					break;
				case ContentAlignment.BottomRight:
					format.Alignment = StringAlignment.Far;
					format.LineAlignment = StringAlignment.Far;
					break;
				case ContentAlignment.MiddleCenter:
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.MiddleLeft:
					format.Alignment = StringAlignment.Near;
					format.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.MiddleRight:
					format.Alignment = StringAlignment.Far;
					format.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.TopCenter:
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Near;
					break;
				case ContentAlignment.TopLeft:
					format.Alignment = StringAlignment.Near;
					format.LineAlignment = StringAlignment.Near;
					break;
				case ContentAlignment.TopRight:
					format.Alignment = StringAlignment.Far;
					format.LineAlignment = StringAlignment.Near;
					break;
			}
			return format;
		}

		/// <summary>
		/// Rotates the canvas about the rectangle's corner and returns the rectangle to lay text
		/// into, at 0,0. At 90 and 270 width and height swap, so a 200 x 100 box lays text into
		/// 100 x 200. The translation is chosen from Angle, the rotation from the parameter.
		/// </summary>
		private RectangleF RotateGraphics(float angle, Graphics g, RectangleF r) 
		{
			RectangleF result = new RectangleF(0, 0, r.Width, r.Height);
			g.TranslateTransform(r.Left, r.Top);
			switch(Angle) 
			{
				case 90:
					result = new RectangleF(0, 0, r.Height, r.Width);
					g.TranslateTransform(r.Width, 0);
					break;
				case 180:
					g.TranslateTransform(r.Width, r.Height);
					break;
				case 270:
					result = new RectangleF(0, 0, r.Height, r.Width);
					g.TranslateTransform(0, r.Height);
					break;
			}
			
			g.RotateTransform(angle);
			return result;
		}

		/// <summary>
		/// paints content
		/// </summary>
		/// <param name="args">arguments</param>
		protected override void PaintContent(PaintArguments args)
		{
			Graphics g = args.Graphics;

			RectangleF rect = ContentRectangle;
			GraphicsContainer container = null;
			// The container restores the transform and page unit after drawing, so rotation does
			// not leak into later elements.
			if(Angle != 0) 
			{
				container = g.BeginContainer();
				g.PageUnit = GraphicsUnit.Document;
				rect = RotateGraphics(Angle, g, rect);
			}
			StringFormat format = GetStringFormat();

			Brush brush;
			// A pattern brush is sized to the possibly rotated rectangle; without a text fill the
			// text is black.
			if(TextFill!=null)
				brush = TextFill.CreateBrush (rect);
			else
				brush = new SolidBrush(Color.Black);
			
			g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit; 
			string text = Text;
			// With no value but a binding on Value, the expression is shown in angle brackets as a
			// placeholder; with a value and a format, the formatted value replaces Text.
			if(this.Value==null)
			{
				if(DataBindings.FindBinding("Value")!=null)
                    text = "<"+DataBindings.FindBinding("Value").Expression+">";
            }
			else if(TextFormat!=null)
				text = TextFormat.FormatValue(this.Value);

			TextPainter.DrawString (g,text,Font,brush,rect,format);
			// The brush is created per paint and disposed here.
			brush.Dispose();
			if(Angle != 0) 
			{
				g.EndContainer(container);
			}
		}

		/// <summary>
		/// calculates height
		/// </summary>
		protected override void CalculateRenderHeight()
		{
			RenderHeight = Size.Height;
			// Only unrotated or upside-down text is measured, since at 90 and 270 the text height
			// lies along the element's width.
			if((CanGrow||CanShrink) && (angle == 0 || angle == 180))
			{
				SizeF r = (SizeF)ContentRectangle.Size;
				// 50000 stands for an unlimited height, so only the width limits wrapping.
				r.Height=50000;
				string s = Text;
				if(TextFormat!=null) s=TextFormat.FormatValue(this.Value);
				float height = Engine.GetGraphics().MeasureString(s,this.Font,r,GetStringFormat()).Height;
				float newHeight = height+Margins.Top+Margins.Bottom;
				// Growing takes priority and returns early; shrinking applies only when not grown.
				// Example: height 100, margins 5 and 5, measured 40 gives 50.
				if(CanGrow && newHeight>Size.Height)
				{
					RenderHeight = newHeight;
					return;
				}
				if(CanShrink && newHeight<Size.Height)
				{
					RenderHeight = newHeight;
				}
			}
		}

		/// <summary>
		/// creates new instance of object
		/// </summary>
		public override void InitNew()
		{
			base.InitNew ();
			Text="text";
		}

		/// <summary>
		/// populates fields of production with values of 
		/// fields of this design element
		/// </summary>
		/// <param name="production">production</param>
		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties (production);
			TextBox p = production as TextBox;
			// Only an own text fill is copied; otherwise the production resolves it from its
			// style.
			if(textFill!=null) p.TextFill=TextFill;
			// The production receives the already formatted string, so it no longer needs the
			// value or the format.
			if(TextFormat!=null) p.Text=TextFormat.FormatValue(Value);
			p.Angle=Angle;
		}

		/// <summary>
		/// renders this element
		/// </summary>
		public override void Render()
		{
			TextBox r = new TextBox();
			PopulateProperties(r);
			RenderLocation (r);
			Engine.ProductionPage.Controls.Add(r);
		}
	}
}
