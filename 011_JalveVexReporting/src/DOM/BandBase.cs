namespace JalveVex.Reporting.DOM
{
	using System ;
	using System.Drawing ;
	using System.Drawing.Design ;
    using System.ComponentModel;
	using JalveVex.Reporting.Rendering ;
    using System.ComponentModel.Design;
    using JalveVex.Basics.Drawing ;

	/// <summary>
	/// Defines base class for report page sections objects.
	/// </summary>
	public class BandBase : Section
	{
        /// <summary>
        /// The caption strip is painted above the band, from -captionHeight to 0 in local
        /// coordinates, so it takes no space from the band's content.
        /// </summary>
        private const float captionHeight = 45;
        private bool canGrow = false;
        private bool canShrink = false;
        private bool showCaption = true;

        public BandBase()
        {
        }

        protected override void OnPaint( PaintArguments args )
		{
			Graphics g = args.Graphics;

            if (ShowCaption)
            {
				g.FillRectangle(new SolidBrush(GetSectionCaptionColor()),  0,  -captionHeight, Size.X, captionHeight);
                Pen p = new Pen(Color.Gray, 4.16666650772095f);
				g.DrawRectangle(p, 0, -captionHeight, Size.X, captionHeight);
				TextPainter.DrawString(g, GetSectionCaption(), new Font("Arial", 8), Brushes.Black, new PointF(0.4f,-44.98f));
			}
            g.DrawRectangle(new Pen(Color.Gray,4.16666650772095f), 0, 0, Size.X, Size.Y);
			base.OnPaint( args );
		}

		protected override string GetSectionCaption() 
		{
            if (Name == string.Empty)
                return GetType().Name;
            else
                return Name + ":" + GetType().Name;
        }

        public override ReportControl ControlAt(PointF point)
        {
            VectorRect b = Bounds;
            // The hit area is extended upward by the caption strip, so clicking the caption
            // selects the band.
            b.Y -= captionHeight;
            b.Height += captionHeight; 
            if (b.Contains((Vector)point))
            {
                // Children are tested from the last to the first, so the topmost child wins.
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
            return null ;
        }

        protected override VectorRect ReCalculateBounds(VectorRect currentBounds)
        {
            if (this.Page != null)
            {
                // On a page a band always spans the page: X is forced to 0 and Width to the page
                // width, while Y and Height are kept. The Bounds getter stores this back.
                return new VectorRect(0, currentBounds.Y, this.Page.Size.Width, currentBounds.Height);
            }
            return currentBounds;
        }

        /// <summary>
        /// Gets or sets value indicating whether the control may grow to fit data.
        /// </summary>
        /// <value>Value of <see cref="CanGrow"/> property specifies whether the control may grow to
        /// fit data.</value>
        [DefaultValue(false)]
        [ReportBindable]
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        [Category("Render")]
        public bool CanGrow
        {
            get { return canGrow; }
            set { canGrow = value; }
        }
        /// <summary>
        /// Gets or sets value indicating whether the control may shrink to fit growing content.
        /// </summary>
        /// <value>Value of <see cref="CanShrink"/> property specifies whether the control may
        /// shrink to fit growing content.</value>
        [ReportBindable]
        [Category("Render")]
        [DefaultValue(false)]
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        public bool CanShrink
        {
            get { return canShrink; }
            set { canShrink = value; }
        }

        /// <summary>
        /// Gets or sets value indicating whether the section caption is painted
        /// on the designer surface.
        /// </summary>
        /// <value>Value of <see cref="ShowCaption"/> property determines whether the section
        /// caption is painted.</value>
        [DefaultValue(true)]
        [JalveVex.Basics.Stored(JalveVex.Basics.StoredModes.Value)]
        [Category("Design")]
        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; }
        }

        protected override void CalculateRenderHeight()
        {
            // Starts from the design height; the lowest visible child bottom may replace it.
            RenderHeight = Size.Height;

            float max = 0f;

            foreach (ReportControl c in Controls)
            {
                if (c.Visible)
                {
                    // Uses each child's RenderHeight, which is 0 until that child has been
                    // prepared.
                    float v = c.Bounds.Top + c.RenderHeight;

                    max = Math.Max(v, max);
                }
            }

            // For example, with a design height of 100 and children ending at 80 and 130, CanGrow
            // gives 130. With only the child at 80, CanShrink gives 80. With no visible children,
            // max stays 0 and CanShrink collapses the band to 0.
            if (CanGrow && max > Size.Height)
            {
                RenderHeight = max;
            }
            if (CanShrink && max < Size.Height)
            {
                RenderHeight = max;
            }
        }

        protected override void CalculateCaretPosition()
        {
            Engine.Caret = new Vector(0, 0);
        }

        protected virtual void GrowControls()
        {
            foreach (ReportControl c in Controls)
            {
                // Passes the band's final RenderHeight, so CalculateRenderHeight must have run
                // first. Children with GrowToBottom stretch to it.
                if (!(c is Section))
                    c.GrowRenderHeight(RenderHeight);
            }
        }
    }
}
