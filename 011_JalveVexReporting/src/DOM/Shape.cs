using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM.Design;
using JalveVex.Reporting.View;


namespace JalveVex.Reporting.DOM
{
	/// <summary>
	/// Реализация элемента отчета Shape
	/// </summary>
	/// <example><C#>
	/// Report report = (Report)Report.Load("report.nrx",typeof(Report));
	/// JalveVex.Reporting.Engine engine = new JalveVex.Reporting.Engine(report);
	/// using(Graphics g = Graphics.FromImage(DummyImage))
	///		engine.Graphics=g;
	/// engine.Run();
	/// engine.Graphics=null;
	/// int pageIndex = 0;
	/// Surface surface = new Surface();
	/// surface.Report=report;
	/// surface.Left=0;
	/// surface.Top=0;
	/// surface.Dock=DockStyle.None;
	/// Panel view = new Panel();
	/// report.Engine2Surface(engine,surface,pageIndex);
	/// view.Controls.Add(surface);
	/// view.Size=surface.Size;
	/// view.BackColor=System.Drawing.SystemColors.AppWorkspace;
	/// form.Controls.Add(view);
	/// </C#></example>
	[ToolboxBitmap(typeof(Shape))]
	public class Shape : VisualControl
	{
		/// <summary>
		/// Null means "not set here"; the Fill getter then falls back to the style.
		/// </summary>
		private FillPattern fill = null;
		private FillPattern shadowFill = null;
		private Shadow shadow = new Shadow();
		private ShapeBase shapeStyle = null;
		private BorderLine line = new BorderLine(
			LineStyle.Solid,Color.Black,0);

		/// <summary>
		/// gets and sets fill pattern to paint shape
		/// </summary>
		[Category("Appearance")]
		[Stored(StoredModes.Entity)]
		[ReportBindable]
		public FillPattern Fill
		{
			get 
			{
				// Order: own fill, then the style's fill, then null (no interior painted).
				if(fill!=null) return fill;
				Style style = GetStyle();
				if(style!=null) return style.Fill;
				return null;
			}
			set{fill = value;}
		}
		/// <summary>
		/// determines if serializer should serialize value of Fill
		/// </summary>
		public bool ShouldSerializeFill ()
		{
			// Only an own value is saved, so a fill inherited from a style is not written into the
			// element.
			return fill!=null;
		}
		/// <summary>
		/// sets Fill to null
		/// </summary>
		public void ResetFill () {fill=null;}


		/// <summary>
		/// gets and sets fill pattern to paint shape
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(null)]
		[Stored(StoredModes.Entity)]
		[ReportBindable]
		public FillPattern ShadowFill
		{
			get {return shadowFill;}
			set{shadowFill = value;}
		}
		/// <summary>
		/// gets and sets shadow parameters of shape
		/// </summary>
		[Category("Appearance")]
		[Stored(StoredModes.Entity)]
		[ReportBindable]
		public Shadow Shadow
		{
			get {return shadow;}
			set{if(shadow!=value) shadow=value;}
		}
		/// <summary>
		/// determines if serializer should serialize value of Shadow
		/// </summary>
		public bool ShouldSerializeShadow ()
		{
			// Zero offsets in both directions count as no shadow; the shadow is then neither saved
			// nor painted.
			return shadow.DX!=0 || shadow.DY!=0;
		}

		/// <summary>
		/// gets and sets shape definition
		/// </summary>
		[Category("Appearance")]
		[Stored(StoredModes.Entity)]
		[ReportBindable]
		public ShapeBase ShapeStyle
		{
			get{return shapeStyle;}
			set{shapeStyle = value;}
		}

		/// <summary>
		/// gets and sets border used top draw outline of shape
		/// </summary>
		[Stored(StoredModes.Value)]
		[ReportBindable]
		[Category("Appearance")]
		public BorderLine Line
		{
			get{return line;}
			set{line = value;}
		}

		/// <summary>
		/// creates new instance of object
		/// </summary>
		public override void InitNew()
		{
			// Without a shape definition OnPaint draws nothing.
			shapeStyle = new RectangleShape();
		}


		/// <summary>
		/// paints content
		/// </summary>
		/// <param name="args">arguments</param>
		protected override void OnPaint(PaintArguments args)
		{
			Graphics graphics = args.Graphics;
			RectangleF rect = DisplayRectangle;

			// A zero width or height skips all painting.
			if(rect.Width!=0.0f && rect.Height!=0.0f)
			{
				//Drawing Shadow
				if(shadow.DX!=0 || shadow.DY!=0)
				{
					// The shape is shrunk by the shadow offset so shape and shadow together stay
					// inside the element. A negative offset moves the shape right or down instead:
					// width 100 with DX -10 puts the shape at X+10, width 90, and the shadow at X.
					rect.Width -= Math.Abs(shadow.DX);
					rect.Height -= Math.Abs(shadow.DY);
					if(shadow.DX<0) rect.X -= shadow.DX;
					if(shadow.DY<0) rect.Y -= shadow.DY;
					RectangleF rectTmp = rect;
					rectTmp.X += shadow.DX;
					rectTmp.Y += shadow.DY;
					if(shapeStyle!=null)
					{
						// The shadow is drawn before the shape so the shape covers it; shadowFill
						// is passed on even when null.
						shapeStyle.FillShape(graphics,shadowFill,rectTmp);
					}
				}
				if(shapeStyle!=null)
				{
					// The outline is drawn after the fill so the fill does not cover it.
					if(Fill!=null) shapeStyle.FillShape(graphics,Fill,rect);
					if(line.Style != LineStyle.None)
						shapeStyle.DrawShape(graphics,line,rect);
				}
			}
	
		}

		/// <summary>
		/// populates fields of production with values of 
		/// fields of this design element
		/// </summary>
		/// <param name="production">production</param>
		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties (production);

			Shape p = production as Shape;
			// Fill is copied only when set on this element; otherwise the production keeps null
			// and resolves through its own style.
			if(ShouldSerializeFill()) p.Fill = (FillPattern)Fill.Clone();
			p.Line = Line;
			p.Shadow = Shadow;
			if(ShadowFill!=null) p.ShadowFill = (FillPattern)ShadowFill.Clone();
			// The shape definition is cloned so the production does not share it with the design
			// element.
			if(ShapeStyle!=null)
				p.ShapeStyle = (ShapeBase)ShapeStyle.Clone();
			else
				p.ShapeStyle = null;
		}


		/// <summary>
		/// renders this element
		/// </summary>
		public override void Render()
		{
			Shape r = new Shape();
			PopulateProperties(r);
			RenderLocation (r);
			Engine.ProductionPage.Controls.Add(r);
		}
	}
}
