namespace JalveVex.Reporting.DOM
{
	using System.ComponentModel ;
	using System.Drawing ;
	using JalveVex.Reporting.Rendering ;
    using JalveVex.Basics.Drawing ;

	/// <summary>
	/// Defines base class for report page sections objects.
	/// </summary>
	public class Section : ContainerControl
	{
        public Section()
        {
        }

        /// <summary>
        /// Returns the name of the section to paint on designer surface.
        /// </summary>
        /// <returns>string</returns>
        protected virtual string GetSectionCaption() 
		{
			return GetType().Name  ;		
		}

        /// <summary>
        /// Returns the color of the section to paint on designer surface.
        /// </summary>
        /// <returns>Color</returns>
        protected virtual Color GetSectionCaptionColor() 
		{
			return Color.Azure;
		}

        protected virtual void PrepareControls()
        {
            foreach (ReportControl c in Controls)
            {
                // Nested sections are left out of this pass.
                if (!(c is Section))
                    c.Prepare();
            }
        }
        protected virtual void RenderControls() 
		{
            foreach (ReportControl c in Controls)
            {
                // Hidden controls are still prepared but never rendered.
                if (!(c is Section) && c.Visible)
                    c.Render();
            }
		}

        protected virtual void CalculateCaretPosition()
        {
            // Sections start at the origin; derived sections may place the caret elsewhere.
            Engine.Caret = new Vector(0, 0);
        }
        protected virtual void UpdatePageArea()
        {
        }
        protected virtual bool CheckConditions()
        {
            return true;
        }

        [Browsable(false)]
        public virtual int SortPriority
        {
            get { return 500; }
        }

        public override bool IsValidChild(ReportControl c)
        {
            // Sections accept only VisualControl children, so this check rejects nested sections
            // and bands.
            return c is VisualControl;
        }
    }
}
