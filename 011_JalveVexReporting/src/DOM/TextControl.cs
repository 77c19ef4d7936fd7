using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;
using JalveVex.Basics.Text;
using JalveVex.Reporting.DOM.Design;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.View;

namespace JalveVex.Reporting.DOM
{
	/// <summary>
	/// Реализация элемента отчета Text Box
	/// </summary>
	/// <example><C#>
	/// Report report = (Report)Report.Load("report.nrx",typeof(Report));
	/// JalveVex.Reporting.Engine engine = new JalveVex.Reporting.Engine(report);
	/// using(Graphics g = Graphics.FromImage(DummyImage))
	/// 	engine.Graphics=g;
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
	public class TextControl : Box
	{
		/// <summary>
		/// Backing store for both Text and Value; assigning either replaces the other.
		/// </summary>
		private object value = null;
		private TextFormat textFormat = null;
		
		/// <summary>
		/// serializable font - default value
		/// </summary>
		protected readonly System.Drawing.Font DefaultFont =
			new Font("Arial",12);

		System.Drawing.Font font = null;
		private ContentAlignment textAlign = ContentAlignment.MiddleCenter;

		/// <summary>
		/// gets and sets text that will be displayed
		/// </summary>
		[EditorAttribute(typeof(TextEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Category("Appearance")]
		[Stored(StoredModes.Value)]
		[DefaultValue("")]
		public string Text 
		{
			get
			{
				// A non-string value is shown through its ToString.
				if(value==null) return string.Empty;
				else return value.ToString(); 
			}
			set
			{
				// An empty string is stored as null so the element counts as having no value.
				if(value==string.Empty) this.value=null;
				else this.value = value;
			}
		}

		/// <summary>
		/// gets and sets describing object or value for Data Bindings
		/// </summary>
		[DefaultValue(null)]
		[Category("Appearance")]
		[Browsable(false)]
		[ReportBindable]
		public object Value
		{
			get {return this.value;}
			set{this.value = value;}
		}
		

		/// <summary>
		/// provides formating of value
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(null)]
		[Stored(StoredModes.Entity)]
		public TextFormat TextFormat
		{
			get{return textFormat;}
			set{textFormat = value;}
		}


		/// <summary>
		/// gets and sets font used to draw text
		/// </summary>
		[Stored(StoredModes.Value)]
		[Category("Appearance")]
		[ReportBindable]
		public System.Drawing.Font Font
		{
			get
			{
				// Order: own font, then the style's font, then DefaultFont; never null unless the
				// style's font is null.
				if(font==null)
				{
					Style style = GetStyle();
					if(style==null) return DefaultFont;
					return style.Font;
				}
				else
					return font;
			}
			set 
			{
				font = value;
			}
		}
		/// <summary>
		/// determines if serializer should serialize the value of Font property
		/// </summary>
		public bool ShouldSerializeFont ()
		{
			// Only an own font is saved, not one taken from the style or the default.
			return font!=null;
		}
		/// <summary>
		/// sets the value of Font to null
		/// </summary>
		public void ResetFont () {font=null;}

		/// <summary>
		/// gets and sets alignment of text
		/// </summary>
		[DefaultValue(ContentAlignment.MiddleCenter)]
		[ReportBindable]
		[Stored(StoredModes.Value)]
		[Category("Appearance")]
		public ContentAlignment TextAlign
		{
			get {return textAlign;}
			set{textAlign = value;}
		}

		/// <summary>
		/// populates fields of production with values of 
		/// fields of this design element
		/// </summary>
		/// <param name="production">production</param>
		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties (production);
			TextControl p = production as TextControl;
			// Copies the string form, so a bound object reaches the production as its ToString
			// text.
			p.Text = Text;
			p.TextAlign = TextAlign;
			// Font is copied only when set here; otherwise the production resolves it from its own
			// style.
			if(ShouldSerializeFont())
				p.Font = Font;
		}

		/// <summary>
		/// determine if pattern is found 
		/// </summary>
		/// <param name="pattern">text to find</param>
		/// <param name="options">search parameters</param>
		/// <returns>success</returns>
		public override bool FindText(string pattern, FindTextOptions options)
		{
			string text = Text??"";
			// A null pattern becomes empty and then always matches.
			string p = pattern??"";
			if(!options.MatchCase) 
			{
				text=text.ToUpper(); p = p.ToUpper();
			}
			return (text.IndexOf(p)!=-1);
		}

	}
}
