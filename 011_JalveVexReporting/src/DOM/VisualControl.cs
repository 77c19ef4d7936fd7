namespace JalveVex.Reporting.DOM
{
	using System.ComponentModel ;
	using System.Drawing ;
	using System.Drawing.Design ;
    using JalveVex.Basics.Drawing ;

	/// <summary>
	/// Defines base class for visible report controls placed in sections.
	/// </summary>
	public class VisualControl : ReportControl
	{
        private bool growToBottom = false ;

        public VisualControl()
        {
        }

        [Browsable(false)]
        public RectangleF DisplayRectangle
        {
            get
            {
                // Local rectangle at the origin, independent of Location.
                return new RectangleF(new PointF(0,0), (SizeF)Size); 
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether the control should stretch or grow
        /// to fill all available space on the page. 
        /// </summary>
        /// <value>Value of <see cref="GrowToBottom"/> property determines whether the
        /// control should stretch or grow to fill all available space on the page.</value>
        [DefaultValue(false)]
        [ReportBindable]
        [Category("Render")]
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        public bool GrowToBottom
        {
            get { return growToBottom; }
            set { growToBottom = value; }
        }

        public override void GrowRenderHeight(float parentRenderHeight)
        {
            // Only ever stretches, never shrinks: the bottom is extended to the parent's render
            // height when it falls short.
            if (growToBottom)
            {
                // For example, Y 20 with RenderHeight 30 inside a parent of 100 gives RenderHeight
                // 80.
                float b = Location.Y + RenderHeight;
                if (b < parentRenderHeight)
                    RenderHeight = parentRenderHeight - Location.Y;
            }
        }
	}
}
