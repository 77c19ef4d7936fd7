using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM.Design;
using JalveVex.Basics;
using JalveVex.Reporting.View;

namespace JalveVex.Reporting.DOM
{
	/// <summary>
	/// Реализация элемента отчета Rich Text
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
	[ToolboxBitmap(typeof(RichText))]
	//renders as metafile
	public class RichText : Box
	{
		#region fields

		/// <summary>
		/// Forces the first paint to build the metafile; cleared once a metafile has been built and
		/// set again whenever RTFText changes.
		/// </summary>
		private bool refreshMetafile = true;
		private string rtfText = string.Empty;
		private bool canGrow = false;
		private bool canShrink = false;
		/// <summary>
		/// Shared scratch control. Text, PaintContent, CalcMaxHeight and FindText all reload it
		/// from RTFText before reading, so its content is only valid right after such a load.
		/// </summary>
		RichTextBox box = new RichTextBox();
		/// <summary>
		/// Size the cached metafile was laid out for; a different size forces a rebuild.
		/// </summary>
		Vector oldSize = new Vector(0,0);
		Image metaFile = null;

		#endregion

		#region interops

		[StructLayout(LayoutKind.Sequential)]
		private struct STRUCT_CHARRANGE
		{
			public int cpMin;
			public int cpMax;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct STRUCT_FORMATRANGE
		{
			public IntPtr hdc;
			public IntPtr hdcTarget;
			public STRUCT_RECT rc;
			public STRUCT_RECT rcPage;
			public STRUCT_CHARRANGE chrg;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct STRUCT_RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		private const int WM_USER=0x0400;
		private const int EM_FORMATRANGE=(WM_USER + 57);
		[DllImport("user32.dll")]
		private static extern int SendMessage(IntPtr hWnd,
			int msg,int wParam,IntPtr lParam);

		#endregion

		/// <summary>
		/// RTF text
		/// </summary>
		[EditorAttribute(typeof(RichTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Category("Appearance")]
		[Stored(StoredModes.Value)]
		[DefaultValue("")]
		[ReportBindable]
		public string RTFText
		{
			// Setting an equal string keeps the cached metafile; only a real change marks it
			// stale.
			get { return rtfText; }
			set
			{
				if(rtfText!=value)
				{
					rtfText=value;
					refreshMetafile = true;
				}
			}
		}

		/// <summary>
		///  gets plain text
		/// </summary>
		[Browsable(false)]
		public string Text 
		{
			get
			{
				// Reloads the shared box on every read, replacing whatever it held before.
				box.Rtf=RTFText;
				return box.Text; 
			}
		}

		/// <summary>
		/// gets or sets whether control should grow
		/// </summary>
		[ReportBindable]
		[DefaultValue(false)]
		[Category("Render")]
		[Stored(StoredModes.Value)]
		public bool CanGrow
		{
			get {return canGrow;}
			set{canGrow = value;}
		}

		/// <summary>
		/// gets or sets whether control should shrink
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
		/// populates fields of production with values of 
		/// fields of this design element
		/// </summary>
		/// <param name="production">production</param>
		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties (production);
			RichText p = production as RichText;
			p.RTFText = RTFText;
		}

		/// <summary>
		/// renders this element
		/// </summary>
		public override void Render()
		{
			RichText r = new RichText();
			PopulateProperties(r);
			RenderLocation (r);
			Engine.ProductionPage.Controls.Add(r);
		}

		/// <summary>
		/// Rebuilds the cached metafile only when the text changed or the target size differs from
		/// the last build; otherwise the earlier picture is reused. The old metafile is disposed
		/// before it is replaced.
		/// </summary>
		private void DoControlImage(Vector sizeRect)
		{
			if(refreshMetafile || oldSize!=sizeRect)
			{
				#region metafile conversion
				if(metaFile!=null) metaFile.Dispose();
				using(Graphics g = box.CreateGraphics())
				{
					IntPtr hdc = g.GetHdc();
					// The box's device context only serves as the reference for the new metafile
					// and is released right away; drawing then goes through a separate Graphics on
					// the metafile.
					metaFile = new Metafile(new System.IO.MemoryStream(),hdc,System.Drawing.Imaging.EmfType.EmfOnly);
					g.ReleaseHdc(hdc);
					using(Graphics gr = Graphics.FromImage(metaFile))
					{
						// Document units are 1/300 inch, matching the units FormatRange converts
						// to twips.
						gr.PageUnit = GraphicsUnit.Document;
						FormatRange(false,gr,sizeRect);
						refreshMetafile = false;
					}
					oldSize = sizeRect;
				}
				#endregion
			}
				
		}


		/// <summary>
		/// paints content
		/// </summary>
		/// <param name="args">arguments</param>
		protected override void PaintContent(PaintArguments args)
		{
			Graphics g = args.Graphics;
			// FormatRange reads from the box, so it must hold the current text before the metafile
			// is built.
			box.Rtf=RTFText;
			DoControlImage(ContentRectangle.Size);

			if (metaFile!=null) 
			{
				// Converts the metafile size from 96 per inch to 300 per inch: a width of 96
				// becomes 300.
				VectorRect rect = new VectorRect (
					ContentRectangle.TopLeft,
					new Vector (
						metaFile.Width/96.0f*300.0f,
						metaFile.Height/96.0f*300.0f) );
				g.DrawImage (metaFile,rect);
			}

		}

		//implementation of binary search to calculate actual height
		//of rich text
		private int CalcMaxHeight()
		{
			// An empty text skips measuring and yields height 0.
			box.Rtf=RTFText;
			int result = 0;
			if(box.Text.Length!=0)
			{
				result = CalcMaxHeight1();
				//too small control on error, try another method
				if(result<2)
				{
					for(int i = 0; i < box.TextLength; i++)
					{
						box.SelectionStart = i;
						box.SelectionLength = 1;
						result = Math.Max(result, (int)box.SelectionFont.GetHeight(300.0f));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Binary search between 0 and the page height for the smallest height at which the whole
		/// text fits. With a page height of 3300 the first probe is 1650; the loop stops once max
		/// and min differ by at most 1 and returns max.
		/// </summary>
		private int CalcMaxHeight1()
		{
			Graphics graph = box.CreateGraphics();
			graph.PageUnit=GraphicsUnit.Document;
			int maxValue = (int)Page.Size.Height;
			int minValue = 0;
			int middleValue = (maxValue-minValue)/2;
			int printCharCount;
			Vector r = new Vector(ContentRectangle.Width,(float)middleValue);
			do
			{
				r.Height = middleValue;
				// Do binary search over the layout area to find the maximum height needed 
				// to print all characters.
				printCharCount = FormatRange(true,graph,r);
				// Counts as everything fitting when the returned count minus one equals the text
				// length.
				if (printCharCount-1 == box.Text.Length)
				{
					// Need to decrease the area high. Set the maximum to middle value and middle to average
					// of max and min.
					maxValue = middleValue;
					middleValue-=(maxValue-minValue)/2;
				}
				else
				{
					// Need to increase the area high. Set the minimum to middle value and middle to average
					// of max and min.
					minValue = middleValue;
					middleValue+=(maxValue-minValue)/2;
				}
			}
			while(maxValue-minValue>1);
			graph.Dispose();
			return maxValue;
		}
		
		/// <summary>
		/// calculate height of control
		/// </summary>
		protected override void CalculateRenderHeight()
		{
			// Starts from the designed height; growing takes priority and returns early, shrinking
			// applies only otherwise. Example: height 100, margins 10 and 10, text 50 gives 70,
			// used only with CanShrink.
			RenderHeight = Size.Height;
			if(CanGrow || CanShrink)
			{
				float newHeight = CalcMaxHeight()+Margins.Top+Margins.Bottom;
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
		/// determine if pattern is found 
		/// </summary>
		/// <param name="pattern">text to find</param>
		/// <param name="options">search parameters</param>
		/// <returns>success</returns>
		public override bool FindText(string pattern, FindTextOptions options)
		{
			box.Rtf=RTFText;
			// A null pattern becomes empty, and IndexOf of an empty string returns 0, so it always
			// matches.
			string text = box.Text??"";
			string p = pattern??"";
			if(!options.MatchCase) 
			{
				// ToUpper uses the current culture.
				text=text.ToUpper(); p = p.ToUpper();
			}
			return (text.IndexOf(p)!=-1);
		}

		/// <summary>
		/// measure=true only measures (wParam 0); false also draws into g (wParam 1). Returns the
		/// message result, used by the search as a character count.
		/// </summary>
		private int FormatRange(bool measure, Graphics g, Vector sizeRect) 
		{
			STRUCT_CHARRANGE cr;
			cr.cpMin = 0;
			// cpMin 0 with cpMax -1 selects the whole text.
			cr.cpMax = -1;

			STRUCT_RECT rc;
			rc.top = HundredthInchToTwips(0);
			rc.bottom = HundredthInchToTwips((int)sizeRect.Y);
			rc.left = HundredthInchToTwips(0);
			rc.right = HundredthInchToTwips((int)sizeRect.X);

			// Layout and page rectangles are the same, so nothing is laid out beyond the given
			// size.
			STRUCT_RECT rcPage = rc;

			// No GDI+ drawing on g may happen until ReleaseHdc; the handle serves as both render
			// and target device.
			IntPtr hdc = g.GetHdc();

			STRUCT_FORMATRANGE fr;
			fr.chrg = cr;
			fr.hdc = hdc;
			fr.hdcTarget = hdc;
			fr.rc = rc;
			fr.rcPage = rcPage;

			IntPtr lParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(fr));
			// The unmanaged copy is freed right after the synchronous send.
			Marshal.StructureToPtr(fr,lParam,false);

			int res = SendMessage(box.Handle,EM_FORMATRANGE,measure?0:1,lParam);

			Marshal.FreeCoTaskMem(lParam);

			g.ReleaseHdc(hdc);

			
			// A null lParam lets the control drop its cached formatting data after each pass.
			SendMessage(box.Handle,EM_FORMATRANGE,0,IntPtr.Zero);

			return res;
		}

		private int HundredthInchToTwips(int n) 
		{
			// Scales by 4.8: 300 becomes 1440, so one inch in 1/300-inch units maps to 1440 twips.
			return (int)(n*14.4f/3);
		}
	}
}
