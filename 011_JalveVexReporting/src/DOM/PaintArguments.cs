/*
 * Carries the graphics target, clip rectangle and bounds-display flag into paint methods; all
 * three are read-only after construction.
 */
using System.Drawing;
using JalveVex.Basics.Drawing;

namespace JalveVex.Reporting.DOM
{
	public class PaintArguments
	{
		private VectorRect clip;

		/// <summary>
		/// Leaves ShowBounds false.
		/// </summary>
		public PaintArguments(Graphics graphics, VectorRect clip) : this(graphics, clip, false)
		{
		}
		private Graphics graphics=null;

		private bool showBounds=false;



		public PaintArguments(Graphics graphics, VectorRect clip, bool showBounds)
		{
			this.graphics=graphics;
			this.clip=clip;
			this.showBounds=showBounds;
		}

		public System.Drawing.Graphics Graphics
		{
			get
			{
				return graphics;
			}
		}

		public VectorRect Clip
		{
			get
			{
				return clip;
			}
		}

		public bool ShowBounds
		{
			get
			{
				return showBounds;
			}
		}
	}
}
