/*
 * Defines a header, a footer and an overlay band. They differ in where they put the Engine caret
 * and in how much of Engine.PageRenderArea they use up. Headers take space from the top and
 * footers from the bottom; the overlay starts at the top and leaves the area unchanged.
 */
using System.Drawing;
using JalveVex.Basics.Drawing;

namespace JalveVex.Reporting.DOM
{
	[ToolboxBitmap(typeof(PageFooter))]
	public class PageFooter : PageBand
	{
		#region Rendering
		protected override void CalculateCaretPosition() 
		{
			// With an area Y of 100, height 1000 and RenderHeight 50, the caret Y is 1050, so the
			// footer sits at the bottom of the remaining area.
			Engine.Caret=new Vector(0, Engine.PageRenderArea.Y+Engine.PageRenderArea.Height-RenderHeight);
		}

		protected override void UpdatePageArea() 
		{
			VectorRect r=Engine.PageRenderArea;
			// Keeping Y and reducing the height takes the footer's space from the bottom; in the
			// example above the height becomes 950.
			r.Height-=RenderHeight;
			Engine.PageRenderArea=r;
		}
		#endregion

		#region Implementation of IRegularBand
		public override int SortPriority
		{
			get
			{
				return 1100;
			}
		}
		#endregion

	}

	[ToolboxBitmap(typeof(PageHeader))]
	public class PageHeader : PageBand
	{
		#region Rendering
		protected override void CalculateCaretPosition() 
		{
			Engine.Caret=new Vector(0, Engine.PageRenderArea.Y);
		}

		protected override void UpdatePageArea() 
		{
			VectorRect r=Engine.PageRenderArea;
			// Moves the top down and shrinks the height by the same amount, so the bottom edge
			// stays in place.
			r.Y+=RenderHeight;
			r.Height-=RenderHeight;
			Engine.PageRenderArea=r;
		}
		#endregion

		#region Implementation of IRegularBand
		public override int SortPriority
		{
			get
			{
				return 0;
			}
		}
		#endregion
	}

	[ToolboxBitmap(typeof(PageOverlay))]
	public class PageOverlay : PageBand
	{
		protected override Color GetSectionCaptionColor () 
		{
			return Color.Lavender;
		}

		#region Rendering
		protected override void CalculateCaretPosition() 
		{
			// Starts at the top of the current area.
			Engine.Caret=new Vector(0, Engine.PageRenderArea.Y);
		}

		/// <summary>
		/// Leaves the area unchanged, so later content may print over the overlay.
		/// </summary>
		protected override void UpdatePageArea() 
		{
		}
		#endregion
	}
}
