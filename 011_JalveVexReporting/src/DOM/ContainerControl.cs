/*
 * A report control that owns an ordered list of child controls and passes painting, hit-testing,
 * name lookup and drop-target search down to them. Child locations are relative to this control,
 * so each operation shifts coordinates before recursing. Painting runs first to last, so later
 * children draw over earlier ones. Hit-testing and parent search run last to first, so the topmost
 * child is asked first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using JalveVex.Basics.Drawing ;

namespace JalveVex.Reporting.DOM
{
	public class ContainerControl : ReportControl, IContainerControl
	{
        private ReportControlCollection controls;

		public ContainerControl()
		{
            controls = new ReportControlCollection(this);
        }

        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Entity)]
        [Browsable(false)]
        public ReportControlCollection Controls
		{
			get
			{
				return controls ;
			}
		}

		/// <summary>
		/// Paints the section and its child controls.
		/// </summary>
		protected override void OnPaint( PaintArguments args )
		{
			Graphics g = args.Graphics; 
            foreach (ReportControl c in controls)
            {
                // Each child paints inside its own graphics container, so the unit and translation
                // set here are undone by EndContainer before the next child.
                System.Drawing.Drawing2D.GraphicsContainer gc = g.BeginContainer();
                g.PageUnit = GraphicsUnit.Document;
                PointF p = (PointF)c.Location;
                g.TranslateTransform(p.X, p.Y);
                // The clip comes in this control's coordinates and is shifted into the child's
                // local space. For example, a clip at (100,50) with a child at (30,20) becomes
                // (70,30).
                RectangleF clip = (RectangleF)args.Clip;
                clip.X -= p.X;
                clip.Y -= p.Y;
                c.Paint(new PaintArguments(g, (VectorRect)clip, args.ShowBounds));
                g.EndContainer(gc);
            }
		}

        public override ReportControl ControlAt(PointF point)
        {
            if (Bounds.Contains((Vector)point))
            {
                // Child bounds are relative to this control, so the point is converted to local
                // coordinates first.
                PointF lp = new PointF(point.X - Location.X, point.Y - Location.Y);
                for (int i = Controls.Count - 1; i >= 0; i--)
                {
                    ReportControl c = Controls[i];
                    ReportControl f = c.ControlAt(lp);
                    if (f != null)
                        return f;
                }
                return this;
            }
            return null;
        }
        /// <summary>
        /// Depth-first search: this control is checked before its children, and the first match
        /// wins. Returns null if nothing matches.
        /// </summary>
        public override ReportControl ControlByName(string controlName)
        {
            if (Name == controlName)
                return this;
            foreach (ReportControl c in Controls)
            {
                ReportControl cc = c.ControlByName(controlName);
                if (cc != null)
                    return cc;
            }
            return null;
        }

        /// <summary>
        /// Indicates whether the specified control is valid within this one (as a child).
        /// </summary>
        /// <param name="c">Control to test</param>
        /// <returns>true if control can be added to this control, false otherwise.
        /// Base implementation returns always true.</returns>
        public virtual bool IsValidChild(ReportControl c)
        {
            return true;
        }
        public override IContainerControl FindParent(ReportControl c)
        {
            // Returns the deepest container that holds the control's page location. Returns this
            // control if no child claims it, and null if the location lies outside.
            if (PageBounds.Contains(c.PageLocation))
            {
                for (int i = Controls.Count-1; i >= 0; i--)
                {
                    ReportControl cc = Controls[i];
                    IContainerControl pc = cc.FindParent(c);
                    if (pc != null)
                        return pc;
                }
                return this;
            }
            return null;
        }
    }
	
}
