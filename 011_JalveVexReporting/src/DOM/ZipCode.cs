/*
 * A report box that draws its code string as segmented digits through a ZipCodePainter, sizing
 * them from the content rectangle height. Rendering copies the code and color into a fresh
 * instance placed on the production page.
 */
namespace JalveVex.Reporting.DOM 
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Xml.Serialization;
	using JalveVex.Basics;
	using JalveVex.Basics.Drawing;
	using JalveVex.Reporting;

	[ToolboxBitmap ( typeof(ZipCode) )]
	public class ZipCode : Box
	{
		///<summary>Изображаемый код</summary>
		[Category("Appearance"), DefaultValue(""),ReportBindable, Stored ( StoredModes.Value )]
		public string Code
		{
			get{return code;}
			set{code = value;}
		}

		[Stored ( StoredModes.Value ), Category("Appearance"), ReportBindable]
		public Color Color
		{
			get{return color;}
			set{color = value;}
		}

		///<summary>Устанавливает значение изображаемого кода по умолчанию</summary>
		public override void InitNew()
		{
			// Gives a newly created control a ten-digit sample code so something is visible at
			// design time.
			code = "1234567890";
		}

		protected override void PaintContent ( PaintArguments args )
		{
			Graphics gr = args.Graphics;
			VectorRect cr = ContentRectangle;
			painter.ActiveColor = color;
			painter.InactiveColor = color;
			// Digit geometry follows the content height only, so the width is ignored. For a
			// height of 60, digits are 60 high and 30 wide, spaced 6 apart, with segments 1 thick.
			painter.DigitHeight = cr.Height;
			painter.DigitWidth = cr.Height/2;
			painter.DigitSpace = cr.Height/10;
			painter.SegmentThickness = cr.Height/60;

			painter.PaintString ( gr, ContentRectangle.Location, code );
		}

		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties (production);
			ZipCode p = production as ZipCode;
			p.Code = Code;
			p.Color = Color;
		}

		public override void Render()
		{
			ZipCode r = new ZipCode();
			PopulateProperties(r);
			RenderLocation (r);
			// The positioned copy goes onto the production page, so this instance itself is never
			// added there.
			Engine.ProductionPage.Controls.Add(r);
		}

		ZipCodePainter painter = new ZipCodePainter();
		string code = String.Empty;
		Color color = Color.Black;
	}

 }
