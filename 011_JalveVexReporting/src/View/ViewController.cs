/*
 * Holds the document and the repaint bookkeeping shared by every view: state changes call
 * Invalidate, which raises NeedInvalidate at once or, inside BeginUpdate/EndUpdate, once when the
 * outermost block ends. The abstract members are the geometry, scrolling, zoom and paging
 * operations that a concrete view supplies. Sync and Clone carry state from one view to another.
 */
using System;
using System.Drawing;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.View
{
    // Maps the pages of a document onto a client area in pixels: painting, zoom, scrolling,
    // paging and hit testing. The viewer and the designer only talk to this class.
    public abstract class ViewController
    {
        private Document document;
        /// <summary>
        /// Depth of nested BeginUpdate calls.
        /// </summary>
        private int updateCount = 0;
        /// <summary>
        /// Set when a repaint was asked for during an update block.
        /// </summary>
        private bool invalidated = false;
        private bool showBounds = false;

        protected ViewController(Document document)
        {
            this.document = document;
        }

        public Document Document
        {
            get { return document; }
        }

        // Paints the bounds markers of the controls (design view).
        public bool ShowBounds
        {
            get { return showBounds; }
            // Repaints even when the value is unchanged.
            set { showBounds = value; Invalidate(); }
        }

        /// <summary>
        /// Raised by Invalidate only outside an update block.
        /// </summary>
        public event EventHandler NeedInvalidate;

        public abstract ViewController Clone();

        public abstract void Paint(Graphics g);

        public abstract Size ClientSize { get; set; }

        public abstract void PanView(float dx, float dy);

        public abstract Vector PointToScreen(Vector point);

        // The point of the current page (document units) under a client point.
        public virtual Vector ScreenToPage(Vector point)
        {
            // The default maps every point to the origin.
            return new Vector(0, 0);
        }

        public Vector ScreenToPage(Point point)
        {
            return ScreenToPage((Vector)point);
        }

        public abstract VectorRect ObjectBounds2Screen(ReportControl control);

        public abstract ReportControl GetObjectAt(Point point);

        public abstract bool IsVisible(ReportControl control);

        public abstract void EnsureVisible(ReportControl control, bool alignTop);

        public void EnsureVisible(ReportControl control)
        {
            EnsureVisible(control, false);
        }

        public abstract bool HScrollBarActive { get; }
        public abstract float HScrollBarMaximum { get; }
        public abstract float HScrollBarLarge { get; }
        public abstract float HScrollBarSmall { get; }
        public abstract float HScrollBarPosition { get; set; }
        public abstract bool VScrollBarActive { get; }
        public abstract float VScrollBarMaximum { get; }
        public abstract float VScrollBarLarge { get; }
        public abstract float VScrollBarSmall { get; }
        public abstract float VScrollBarPosition { get; set; }

        public abstract int PageNumber { get; set; }

        public abstract void ChangeZoom(Point center, float scale);
        public abstract void ZoomWindow(Rectangle rect);
        public abstract Zoom Zoom { get; set; }
        public abstract void ZoomIn(Point center);
        public abstract void ZoomOut(Point center);

        // Zoom about the middle of the client area.
        public void ZoomIn()
        {
            // Integer division: a client 901 px wide zooms about x 450.
            ZoomIn(new Point(ClientSize.Width / 2, ClientSize.Height / 2));
        }

        public void ZoomOut()
        {
            ZoomOut(new Point(ClientSize.Width / 2, ClientSize.Height / 2));
        }

        public abstract void PageDown();
        public abstract void PageUp();
        public abstract void PageHome();
        public abstract void PageEnd();

        public abstract void MouseWheel(bool upDownFlag);

        // Takes over the zoom and the page of the previous view (when the view mode changes).
        public virtual void Sync(ViewController previous)
        {
            // Does nothing when either view or its document is missing.
            if (previous == null || previous.Document == null || Document == null)
                return;
            BeginUpdate();
            try
            {
                // The client size comes first because the fitted scale and the scroll clamp depend
                // on it. Zoom carries the mode and the effective scale. A page index beyond this
                // document's pages is skipped.
                ClientSize = previous.ClientSize;
                Zoom = previous.Zoom;
                if (previous.PageNumber < Document.Pages.Count)
                    PageNumber = previous.PageNumber;
            }
            finally
            {
                EndUpdate();
            }
        }

        // Changes between BeginUpdate and EndUpdate ask for one repaint at the end.
        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            // Extra EndUpdate calls are ignored. Nested blocks defer the repaint to the outermost
            // one, and it happens only if something invalidated in the meantime.
            if (updateCount > 0 && --updateCount == 0 && invalidated)
                Invalidate();
        }

        public void Invalidate()
        {
            // Inside a block only the request is recorded.
            if (updateCount > 0)
            {
                invalidated = true;
                return;
            }
            invalidated = false;
            if (NeedInvalidate != null)
                NeedInvalidate(this, EventArgs.Empty);
        }

        protected ViewController CloneState()
        {
            // MemberwiseClone copies the event's delegate too, so it is cleared: the copy does not
            // notify the original's listeners, and it starts outside any update block.
            ViewController c = (ViewController)MemberwiseClone();
            c.NeedInvalidate = null;
            c.updateCount = 0;
            c.invalidated = false;
            return c;
        }
    }
}
