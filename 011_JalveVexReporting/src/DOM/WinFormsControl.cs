using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using JalveVex.Basics;
using JalveVex.Basics.Utils;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.DOM.Design;
using JalveVex.Reporting.View;


namespace JalveVex.Reporting.DOM
{
	/// <summary>
	/// Реализация элемента отчета WinFormsControl
	/// </summary>
	/// <example><C#>
	/// Report report = (Report)Report.Load("report.nrx",typeof(Report));
	/// JalveVex.Reporting.Engine engine = new JalveVex.Reporting.Engine(report);
	/// using(Graphics g = Graphics.FromImage(DummyImage))
	///		engine.Graphics=g;
	///	engine.Run();
	///	engine.Graphics=null;
	///	int pageIndex = 0;
	///	Surface surface = new Surface();
	///	surface.Report=report;
	///	surface.Left=0;
	///	surface.Top=0;
	///	surface.Dock=DockStyle.None;
	///	Panel view = new Panel();
	///	report.Engine2Surface(engine,surface,pageIndex);
	///	view.Controls.Add(surface);
	///	view.Size=surface.Size;
	///	view.BackColor=System.Drawing.SystemColors.AppWorkspace;
	///	form.Controls.Add(view);
	/// </C#></example>
	[ToolboxBitmap(typeof(WinFormsControl))]
	public class WinFormsControl : Box
	{
		string text = string.Empty;
		string controlTypeName = string.Empty;
		/// <summary>
		/// Created from ControlTypeName and disposed whenever that name changes.
		/// </summary>
		Control control = null;

		/// <summary>
		/// text that will be diaplayed
		/// </summary>
		[Category("Appearance")]
		[ReportBindable]
		[EditorAttribute(typeof(TextEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Stored(StoredModes.Value)]
		[DefaultValue("")]
		public string Text {get{return text;} set{text = value;}}

		/// <summary>
		/// gets and sets type od control
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("")]
		[Stored(StoredModes.Value)]
		public string ControlTypeName 
		{
			get{return controlTypeName;}
			set
			{
				// Assigning the same name keeps the existing control.
				if(value!=controlTypeName)
				{
					controlTypeName = value;
					RecreateControl();
				}
			}
		}

		/// <summary>
		/// gets created control - can use for initialization
		/// of fields of controls
		/// </summary>
		[Browsable(false)]
		public Control Control 
		{
			get{return control;}
		}

		private void RecreateControl()
		{
			if(control!=null)
			{
				control.Dispose();
				control=null;
			}
			// The type must derive from Control; otherwise control stays null and nothing is
			// painted. A type without a public parameterless constructor throws here.
			Type type = TypeUtils.FindType(controlTypeName);
			if(type!=null && type.IsSubclassOf(typeof(Control)))
			{
				this.control = (Control)type.GetConstructor(new Type[]{}).Invoke(null);
			}			
		}

		private void PaintControl(Graphics g)
		{
			if(control!=null)
			{
				#region painting control into graphics
				Type type = control.GetType();
				MethodInfo setStyle = type.GetMethod("SetStyle",BindingFlags.Instance|
					BindingFlags.NonPublic);
				MethodInfo getStyle = type.GetMethod("GetStyle",BindingFlags.Instance|
					BindingFlags.NonPublic);
				MethodInfo wndProc = type.GetMethod("WndProc",BindingFlags.Instance|
					BindingFlags.NonPublic);
				// Double buffering is switched off so the control paints straight onto the
				// supplied device context; the earlier setting is restored afterwards.
				bool doubleBufferedOld = (bool)getStyle.Invoke(control,new object[]{ControlStyles.DoubleBuffer});
				setStyle.Invoke(control,new object[]{ControlStyles.DoubleBuffer,false});
				
				
				// No GDI+ drawing on g may happen until ReleaseHdc. Reading control.Handle creates
				// the window if it does not exist yet.
				IntPtr hdc = g.GetHdc();
				Message message = Message.Create(control.Handle,0x000F,hdc,System.IntPtr.Zero);
				wndProc.Invoke(control,new object[]{message});
				g.ReleaseHdc(hdc);
				setStyle.Invoke(control,new object[]{ControlStyles.DoubleBuffer,doubleBufferedOld});
								
				#endregion
			}
		}

		private System.Drawing.Image GetControlImage()
		{
			if(control!=null)
			{
				// Converts 1/300-inch units to 96-per-inch pixels: a width of 600 becomes 192.
				int w = (int)(this.Size.Width/300*96);
				int h = (int)(this.Size.Height/300*96);
				control.Width = w;
				control.Height = h;
				control.Text = Text;
				if(Fill!=null) control.BackColor=Fill.GetReplaceColor();

				// The caller owns the returned bitmap and must dispose it.
				Bitmap cBit = new Bitmap(w, h);
				using(Graphics cGraph = Graphics.FromImage(cBit))
				{
					// Painted onto white so areas the control leaves untouched are not
					// transparent.
					cGraph.FillRectangle(Brushes.White,0,0,w,h);
					PaintControl(cGraph);
				}
				return cBit;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// paints content
		/// </summary>
		/// <param name="args">arguments</param>
		protected override void PaintContent(PaintArguments args)
		{
			Graphics g = args.Graphics;
			// A new image is built on every paint and disposed right after drawing.
			Image img = GetControlImage();
			if(img!=null) 
			{
				g.DrawImage(img,new Point(0,0));
				img.Dispose();
			}
		}


		/// <summary>
		/// creates new instance of object
		/// </summary>
		public override void InitNew()
		{
			ControlTypeName = ("System.Windows.Forms.CheckBox");
			// The default caption is the element's name.
			Text = Name;
		}

		/// <summary>
		/// populates fields of production with values of 
		/// fields of this design element
		/// </summary>
		/// <param name="production">production</param>
		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties (production);
			// The production is a Picture, so the output page holds a static image of the control,
			// not a live control.
			Picture p = production as Picture;
			p.Image = GetControlImage();
		}

		/// <summary>
		/// renders this element
		/// </summary>
		public override void Render()
		{
			Picture r = new Picture();
			PopulateProperties(r);
			RenderLocation (r);
			Engine.ProductionPage.Controls.Add(r);
		}
	}
}
