/*
 * Defines a report page template: its paper size, orientation, margins and script, plus the page
 * bands. Render stores the template in Engine, creates a production page through RenderInstance,
 * and then either renders the sorted regular bands or raises ManualBuild so a script drives the
 * build. RenderInstance resets the shared Engine state for each new page: page number, used size,
 * render area, caret and clear flag. Page bands then shrink Engine.PageRenderArea, leaving the
 * area that is still free. ControlAt and FindParent check children in reverse order, so the child
 * added last wins a hit test.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using JalveVex.Reporting;
using JalveVex.Reporting.Rendering;
using JalveVex.Basics.Drawing.Design;
using JalveVex.Basics.Drawing;
using System.Drawing.Design;
using JalveVex.Reporting.DOM.Design;
using JalveVex.Basics;



namespace JalveVex.Reporting.DOM
{
	public class Page : ContainerControl
	{
		private PageOrientation orientation=PageOrientation.Portrait;
		private PaperKind paperKind=PaperKind.A4;
		/// <summary>
		/// Fixed default values, passed in the constructor's order: top, bottom, left, right.
		/// </summary>
		private Margins margins=new Margins(118.11024f, 141.73228f, 177.16536f, 118.11024f);
		private Vector templateSize=new Vector(0,0);
		private Vector customSize;
		private string manualBuildScript=string.Empty;


		#region Page Size
		/// <summary>
		/// Indexed by the numeric value of paperKind, so the enum's order must match this table.
		/// Each entry is in millimetres and converted to internal units.
		/// </summary>
		static Vector[] pageSizes=new Vector[]
							  {
								  new Vector(420, 594).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),	//A2
								  new Vector(297, 420).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),	//A3
								  new Vector(210, 297).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),	//A4
								  new Vector(148, 210).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),	//A5
								  new Vector(105, 148).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),	//A6

								  new Vector(250, 353).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),	//B4

								  new Vector(176, 250).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),	//B5
								  new Vector(215.9f, 355.6f).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),			//Legal
								  new Vector(215.9f, 279.4f).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),			//Letter
								  new Vector(215.9f, 330.19998f).ConvertUnits(Unit.Millimeter, Unit.InternalUnit),			//Folio
							  };

		[DefaultValue(PaperKind.A4)]
		[Stored(StoredModes.Value)]
		[Category("Page Settings")]
		public PaperKind PaperKind 
		{
			get
			{
				return paperKind;
			}

			set
			{
				paperKind=value;
			}
		}

		[Stored(StoredModes.Entity)]
		[Category("Page Settings")]
		public Margins Margins 
		{
			get
			{
				// Replaces a null value with zero margins, so readers of the property never get
				// null.
				if (margins == null) margins = new Margins(0, 0, 0, 0);
				return margins;
			}

			set
			{
				margins=value;
			}
		}

		private Vector PageSize
		{
			get
			{
				Vector s=new Vector(1, 1);
				// Custom paper skips the table and uses customSize.
				if (paperKind==PaperKind.Custom)
				{
					s=customSize;
				}
				else
				{
					s=pageSizes[(int)paperKind];
				}

				// Landscape swaps the sides. For example, A4 at 210×297 mm becomes 297×210 before
				// unit conversion.
				if (orientation==PageOrientation.Portrait) return s;
				else return new Vector(s.Y, s.X);
			}
		}

		/// <summary>
		/// Bounds always start at the origin and take PageSize as their size; values assigned to
		/// the setter are discarded.
		/// </summary>
		public override VectorRect Bounds
		{
			get
			{
				return new VectorRect(new Vector(0,0), PageSize);
			}
			set
			{
				;
			}
		}

		[Stored(StoredModes.Value)]
		[Category("Page Settings")]
		public Vector TemplateSize 
		{
			get
			{
				// Takes the larger of the stored size and the page size on each axis. A stored
				// (0,0) therefore yields the page size.
				return new Vector(
					Math.Max(
					templateSize.Width, this.PageSize.Width), 
					Math.Max(
					templateSize.Height, this.PageSize.Height));
			}

			set
			{
				templateSize = value;
			}
		}

		public bool ShouldSerializeTemplateSize()
		{
			// Saved only when the template is larger than the paper on at least one axis.
			return (this.PageSize.Width<this.TemplateSize.Width || this.PageSize.Height<this.TemplateSize.Height);
		}

		[DefaultValue(PageOrientation.Portrait)]
		[Stored(StoredModes.Value)]
		[Category("Page Settings")]
		public PageOrientation Orientation 
		{
			get
			{
				return orientation;
			}

			set
			{
				orientation=value;
			}
		}

		[Stored(StoredModes.Value)]
		[Category("Page Settings")]
		public Vector CustomSize 
		{
			get
			{
				return customSize;
			}

			set
			{
				customSize=value;
			}
		}

		public bool ShouldSerializeCustomSize()
		{
			return !customSize.IsEmpty;
		}

		#endregion

		[DefaultValue("")]
		[Stored(StoredModes.Value)]
		[Category("Script")]
		[Editor(typeof(ScriptEditor), typeof(UITypeEditor))]
		public string ManualBuildScript 
		{
			get
			{
				return manualBuildScript;
			}

			set
			{
				manualBuildScript=value;
			}
		}

		public event EventHandler ManualBuild;
		protected virtual void OnManualBuild(EventArgs e)
		{
			if (ManualBuild!=null) ManualBuild(this, e);
		}

		protected void RaiseManualBuild()
		{
			OnManualBuild(EventArgs.Empty);
		}

		public override void GetScripts(ScriptInfoCollection scripts)
		{
			base.GetScripts (scripts);
			// Only a non-empty script gets a ScriptInfo, which binds the script text to the
			// ManualBuild event as an EventHandler.
			if (manualBuildScript!=string.Empty)
			{
				ScriptInfo si=new ScriptInfo();
				si.Control=this;
				si.EventArgType=typeof(EventArgs);
				si.EventDelegateType=typeof(EventHandler);
				si.EventName="ManualBuild";
				si.ScriptText=manualBuildScript;
				scripts.Add(si);
			}
		}


		/// <summary>
		/// Returns the page minus its margins. For a 1000×1400 page with left 100, right 50, top 80
		/// and bottom 120, the result is (100, 80, 850, 1200).
		/// </summary>
		public VectorRect GetInternalRectangle()
		{
			Vector s=PageSize;
			return new VectorRect(margins.Left,
				margins.Top, 
				s.X-margins.Right-margins.Left,
				s.Y-margins.Bottom-margins.Top);
		}

		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties (production);
			Page pagePrd=production as Page;
			pagePrd.Orientation=this.Orientation;
			pagePrd.PaperKind=this.PaperKind;
			// Margins are not copied here; RenderInstance assigns the production page a cloned
			// Margins.
			pagePrd.CustomSize=this.CustomSize;
		}


		#region Production

		public override void Render()
		{
			Engine.TemplatePage=this;
			RenderInstance();

			// If a ManualBuild handler exists, it replaces the automatic band pass entirely.
			if (ManualBuild==null)
			{
				foreach(IRegularBand bnd in GetSortedBands()) bnd.Render();
			}
			else
			{
				RaiseManualBuild();
			}
		}

		public Page RenderInstance()
		{
			Engine.CheckCancel();
			Page pagePrd=new Page();
			// Increments the page number before page bands run, so their odd/even checks see the
			// new page's number.
			Engine.PageNumber++;

			Engine.productionDocument.Pages.Add(pagePrd);
			Engine.ProductionPage=pagePrd;
			Engine.crossPages.Add(pagePrd);


			// Raises Generate before copying properties onto the production page.
			RaiseGenerate();
			PopulateProperties(pagePrd);
			pagePrd.Margins=(Margins)Margins.Clone();
			Engine.UsedHeight=0;
			Engine.UsedWidth=0;

			// The render area starts as the inner rectangle; page headers and footers then shrink
			// it.
			Engine.PageRenderArea=GetInternalRectangle();

			Engine.IsClearPage=true;
			Engine.Caret=new Vector(0,0);

			// Controls that are not sections are prepared first and rendered only if visible.
			foreach(ReportControl ctrl in Controls)
			{
				if (! (ctrl is Section))
				{
					ctrl.Prepare();
					if (ctrl.Visible) ctrl.Render();
				}
			}

			// Page bands render after that pass and change the render area shared through Engine.
			foreach(ReportControl ctrl in Controls)
			{
				if (ctrl is PageBand)
				{
					((PageBand)ctrl).Render();
				}
			}

			return pagePrd;
		}


		/// <summary>
		/// Returns bands ordered by ascending SortPriority and, for equal priority, by Location.Y
		/// from top to bottom. A header (0) therefore comes before a footer (1100).
		/// </summary>
		protected IRegularBand[] GetSortedBands()
		{
			ArrayList list=new ArrayList();
			foreach(ReportControl c in Controls)
				if (c is IRegularBand) list.Add(c);
			IRegularBand[] bands=(IRegularBand[])list.ToArray(typeof(IRegularBand));
			//we'll use bubble sorting, because in most cases the amount of bands is very small

			for(int i=0; i<bands.Length; i++)
				for(int j=i+1; j<bands.Length; j++)
					if (bands[i].SortPriority>bands[j].SortPriority || 
						bands[i].SortPriority==bands[j].SortPriority && 
						((ReportControl)bands[i]).Location.Y>((ReportControl)bands[j]).Location.Y)
					{
						IRegularBand bnd=bands[i];
						bands[i]=bands[j];
						bands[j]=bnd;
					}

			return bands;
		}


		

		protected override void OnPaint(PaintArguments args)
		{
			base.OnPaint (args);
			// In the Trial version, draws a fixed red notice at (100,100) on top of the normal
			// paint.
			if (JalveVex.Reporting.Register.Version==ProductVersion.Trial)
			{
				Graphics g=args.Graphics;
				TextPainter.DrawString(g, "Report Sharp-Shooter - Unregistered", 
						new Font("Arial", 12),
						Brushes.Red,
						new PointF(100, 100));
			}
		}

		public override ReportControl ControlAt(PointF point)
		{
			// Converts the point into page-local coordinates before asking the children.
			PointF inner=new PointF(
				point.X-this.Location.X,
				point.Y-this.Location.Y);
			for(int i=Controls.Count-1; i>=0; i--)
			{
				ReportControl c=Controls[i];
				ReportControl result=c.ControlAt(inner);
				if (result!=null) return result;
			}
			// Never returns null: a point that hits no child returns the page itself.
			return this;
		}

		public override IContainerControl FindParent(ReportControl c)
		{
			// Returns null when the control's page location is outside the template area. Inside
			// that area, the first child that accepts the control wins, and the page is the
			// fallback.
			if (new VectorRect(this.Location, TemplateSize).Contains(c.PageLocation))
			{
				for(int i=Controls.Count-1; i>=0; --i)
				{
					ReportControl ic=Controls[i];
					IContainerControl parent=ic.FindParent(c);
					if (parent!=null) return parent;
				}
				return this;
			}
			else return null;
			
		}

		#endregion

	}


	/// <summary>
	/// A band that is placed directly on a page and can be limited to odd or even pages.
	/// </summary>
	public class PageBand : BandBase
	{
		private PageBandMode mode=PageBandMode.AllPages;

		[Stored(StoredModes.Value)]
		[Category("Render")]
		[DefaultValue(PageBandMode.AllPages)]
		public PageBandMode Mode 
		{
			get
			{
				return mode;
			}

			set
			{
				mode=value;
			}
		}


		protected override Color GetSectionCaptionColor () 
		{
			return Color.PeachPuff;
		}

		public override void Render()
		{
			RenderInstance();
		}

		private void RenderInstance()
		{
			// A band that fails the page condition is skipped, including its Generate event.
			if (! CheckConditions()) return;

			RaiseGenerate();
			if (Visible)
			{
				// The order is fixed: each step uses the result of the one before, and
				// UpdatePageArea comes last so it uses the final RenderHeight.
				PrepareControls();
				CalculateRenderHeight();

				GrowControls();
				CalculateCaretPosition();

				RenderControls();
				UpdatePageArea();
				
			}
		}

		protected override bool CheckConditions()
		{
			switch(mode)
			{
				case PageBandMode.AllPages:
					return true;
				case PageBandMode.EvenPages:
					// Page number 4 passes EvenPages and page 3 passes OddPages. Unknown modes
					// render on every page.
					return Engine.PageNumber%2==0;
				case PageBandMode.OddPages:
					return Engine.PageNumber%2!=0;
				default:
					return true;
			}
		}

		public override bool IsValidParent(ReportControl c)
		{
			// Only a Page is accepted as parent.
			return c is Page;
		}

	}
}
