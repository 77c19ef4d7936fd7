/*
 * Ppu links document units, layout space and client pixels; it comes from the zoom mode, the
 * stored scale, the current page and the client size. Painting, hit testing, scrolling and the
 * scroll-bar figures all go through Ppu and ScreenOrigin. Every mutator stores the new scale or
 * scroll, clamps the scroll with ClampScroll and then calls Invalidate. Derived classes keep
 * currentPage and place the pages through VisiblePages, PageOrigin and LayoutSize.
 */
using System;
using System.Drawing;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.View
{
    // The common part of the page views: the pages laid out in document units (1/300 in), shown
    // at a zoom scale (1 = real size at 96 dpi) and scrolled in pixels. A derived view says which
    // pages are laid out where.
    public abstract class PageView : ViewController
    {
        protected const float ScreenDpi = 96f;
        /// <summary>
        /// Margin around the layout in document units, 19.2 px at scale 1; PageAt also counts half
        /// of it above and below each page as part of that page.
        /// </summary>
        protected const float Gap = 60f;
        /// <summary>
        /// Bounds for the stored scale; MinScale is also the floor of a fitted scale.
        /// </summary>
        private const float MinScale = 0.05f, MaxScale = 16f;

        private Size clientSize;
        private ZoomMode zoomMode = ZoomMode.WholePage;
        private float scale = 1f;
        /// <summary>
        /// Client pixels, always between 0 and the scroll-bar maxima once ClampScroll has run.
        /// </summary>
        private float scrollX = 0, scrollY = 0;
        protected int currentPage = 0;

        protected PageView(Document document) : base(document)
        {
        }

        // The pages shown, with their place in layout space.
        protected abstract int[] VisiblePages { get; }

        protected abstract Vector PageOrigin(int page);

        protected abstract Vector LayoutSize { get; }

        protected Vector PageSize(int page)
        {
            return Document.Pages[page].Size;
        }

        // Pixels per document unit.
        protected float Ppu
        {
            // Scale 1 gives 96/300 = 0.32 pixel per unit.
            get { return EffectiveScale * ScreenDpi / 300f; }
        }

        private float EffectiveScale
        {
            get
            {
                // The stored scale serves Scale mode and every case with nothing to fit; otherwise
                // the current page is fitted inside the client, less one gap on each side.
                if (zoomMode == ZoomMode.Scale || Document.Pages.Count == 0 || clientSize.Width <= 0 || clientSize.Height <= 0)
                    return scale;
                Vector s = PageSize(currentPage);
                float sw = (clientSize.Width - 2 * Gap * ScreenDpi / 300f) / (s.Width * ScreenDpi / 300f);
                float sh = (clientSize.Height - 2 * Gap * ScreenDpi / 300f) / (s.Height * ScreenDpi / 300f);
                // Example: page 2400x3000 units in a 900x700 client: the gaps take 38.4 px, sw =
                // 861.6/768 = 1.12 and sh = 661.6/960 = 0.69, so PageWidth gives 1.12 and
                // WholePage gives 0.69.
                float f = zoomMode == ZoomMode.PageWidth ? sw : Math.Min(sw, sh);
                return Math.Max(MinScale, f);
            }
        }

        // Left and top of the layout on screen: centred when narrower than the client.
        private PointF ScreenOrigin
        {
            get
            {
                Vector l = LayoutSize;
                float w = (l.Width + 2 * Gap) * Ppu, h = (l.Height + 2 * Gap) * Ppu;
                // Scroll counts only on an axis where the layout plus its gaps is larger than the
                // client. Example: width 2400 at Ppu 0.32 is 806.4 px in a 900 px client, so x =
                // 46.8 and the layout starts at 66.
                float x = w < clientSize.Width ? (clientSize.Width - w) / 2 : -scrollX;
                float y = h < clientSize.Height ? (clientSize.Height - h) / 2 : -scrollY;
                return new PointF(x + Gap * Ppu, y + Gap * Ppu);
            }
        }

        private PointF ToScreen(int page, Vector p)
        {
            PointF o = ScreenOrigin;
            Vector l = PageOrigin(page) + p;
            return new PointF(o.X + l.X * Ppu, o.Y + l.Y * Ppu);
        }

        // The page under a client point (or the nearest shown one) and the point on it.
        protected int PageAt(Vector screen, out Vector onPage)
        {
            PointF o = ScreenOrigin;
            Vector l = new Vector((screen.X - o.X) / Ppu, (screen.Y - o.Y) / Ppu);
            int best = currentPage;
            // Only the vertical position picks the page: the last visible page whose band holds
            // the point wins, otherwise currentPage is used, and onPage may lie outside that page.
            foreach (int p in VisiblePages)
            {
                Vector po = PageOrigin(p);
                if (l.Y >= po.Y - Gap / 2 && l.Y < po.Y + PageSize(p).Height + Gap / 2)
                    best = p;
            }
            onPage = l - PageOrigin(best);
            return best;
        }

        public override Size ClientSize
        {
            get { return clientSize; }
            set
            {
                if (clientSize != value)
                {
                    clientSize = value;
                    // A new size can lower the scroll maxima and change a fitted scale, so the
                    // scroll is clamped again.
                    ClampScroll();
                    Invalidate();
                }
            }
        }

        public override void Paint(Graphics g)
        {
            foreach (int i in VisiblePages)
            {
                Page page = Document.Pages[i];
                PointF o = ToScreen(i, new Vector(0, 0));
                SizeF s = new SizeF(page.Size.Width * Ppu, page.Size.Height * Ppu);
                if (o.X > clientSize.Width || o.Y > clientSize.Height || o.X + s.Width < 0 || o.Y + s.Height < 0)
                    continue;
                g.FillRectangle(Brushes.DimGray, o.X + 3, o.Y + 3, s.Width, s.Height);
                // The visible part of the page is painted into a bitmap first: the page paints in
                // document units with its own containers, independent of the target's clip.
                Rectangle vis = Rectangle.Intersect(Rectangle.Round(new RectangleF(o, s)), new Rectangle(Point.Empty, clientSize));
                if (vis.Width <= 0 || vis.Height <= 0)
                    continue;
                using (Bitmap bmp = new Bitmap(vis.Width, vis.Height))
                {
                    using (Graphics bg = Graphics.FromImage(bmp))
                    {
                        bg.Clear(Color.White);
                        bg.PageUnit = GraphicsUnit.Document;
                        // With PageUnit Document one unit is DpiX/300 pixels, so the scale makes
                        // one page unit Ppu pixels. The translation is the pixel offset converted
                        // to units, which puts the page's top-left at o relative to a bitmap that
                        // starts at vis.
                        bg.TranslateTransform((o.X - vis.X) * 300f / bg.DpiX, (o.Y - vis.Y) * 300f / bg.DpiY);
                        bg.ScaleTransform(EffectiveScale * ScreenDpi / bg.DpiX, EffectiveScale * ScreenDpi / bg.DpiY);
                        page.Paint(new PaintArguments(bg, new VectorRect(0, 0, page.Size.Width, page.Size.Height), ShowBounds));
                    }
                    g.DrawImage(bmp, vis);
                }
            }
        }

        public override void PanView(float dx, float dy)
        {
            // Dragging the content right or down lowers the scroll offsets.
            scrollX -= dx;
            scrollY -= dy;
            ClampScroll();
            Invalidate();
        }

        private void ClampScroll()
        {
            // The maxima are never negative, so the result lies between 0 and the maximum.
            scrollX = Math.Max(0, Math.Min(scrollX, HScrollBarMaximum));
            scrollY = Math.Max(0, Math.Min(scrollY, VScrollBarMaximum));
        }

        public override Vector PointToScreen(Vector point)
        {
            // Always maps through the current page, whatever page the point belongs to.
            return (Vector)ToScreen(currentPage, point);
        }

        public override Vector ScreenToPage(Vector point)
        {
            Vector onPage;
            PageAt(point, out onPage);
            return onPage;
        }

        private int PageOf(ReportControl control)
        {
            // A page maps to itself, and a control on no page of this document falls back to the
            // current page.
            Page p = control.Page ?? control as Page;
            int i = p == null ? -1 : Document.Pages.IndexOf(p);
            return i < 0 ? currentPage : i;
        }

        public override VectorRect ObjectBounds2Screen(ReportControl control)
        {
            VectorRect b = control.PageBounds;
            PointF tl = ToScreen(PageOf(control), b.Location);
            return new VectorRect(tl.X, tl.Y, b.Width * Ppu, b.Height * Ppu);
        }

        public override ReportControl GetObjectAt(Point point)
        {
            if (Document.Pages.Count == 0)
                return null;
            Vector onPage;
            int p = PageAt((Vector)point, out onPage);
            // Points in the gap around the page hit nothing.
            if (!Document.Pages[p].Bounds.Contains(onPage))
                return null;
            return Document.Pages[p].ControlAt((PointF)onPage);
        }

        public override bool IsVisible(ReportControl control)
        {
            int p = PageOf(control);
            // A control on a page that is not laid out counts as hidden.
            if (Array.IndexOf(VisiblePages, p) < 0)
                return false;
            return ((RectangleF)ObjectBounds2Screen(control)).IntersectsWith(new RectangleF(PointF.Empty, clientSize));
        }

        public override void EnsureVisible(ReportControl control, bool alignTop)
        {
            // The update block folds the repaints from the page change and from the scroll into
            // one.
            BeginUpdate();
            try
            {
                PageNumber = PageOf(control);
                if (alignTop || !IsVisible(control))
                {
                    VectorRect r = ObjectBounds2Screen(control);
                    // Adding the control's screen top to the scroll moves the control to the top,
                    // or a third of the way down. Example: r.Y 900 in a 600 px client scrolls by
                    // 700, which leaves it at 200. Sideways it scrolls only by the amount the
                    // right edge overflows.
                    scrollY += r.Y - (alignTop ? 0 : clientSize.Height / 3);
                    scrollX += Math.Max(0, r.Right - clientSize.Width);
                    ClampScroll();
                }
                Invalidate();
            }
            finally
            {
                EndUpdate();
            }
        }

        public override bool HScrollBarActive { get { return HScrollBarMaximum > 0; } }
        /// <summary>
        /// The layout plus both gaps in pixels, minus the client; the page and line steps are at
        /// least 1 even for an empty client.
        /// </summary>
        public override float HScrollBarMaximum { get { return Math.Max(0, (LayoutSize.Width + 2 * Gap) * Ppu - clientSize.Width); } }
        public override float HScrollBarLarge { get { return Math.Max(1, clientSize.Width); } }
        public override float HScrollBarSmall { get { return Math.Max(1, clientSize.Width / 20f); } }

        public override float HScrollBarPosition
        {
            get { return scrollX; }
            set { scrollX = value; ClampScroll(); Invalidate(); }
        }

        public override bool VScrollBarActive { get { return VScrollBarMaximum > 0; } }
        public override float VScrollBarMaximum { get { return Math.Max(0, (LayoutSize.Height + 2 * Gap) * Ppu - clientSize.Height); } }
        public override float VScrollBarLarge { get { return Math.Max(1, clientSize.Height); } }
        public override float VScrollBarSmall { get { return Math.Max(1, clientSize.Height / 20f); } }

        public override float VScrollBarPosition
        {
            get { return scrollY; }
            set { scrollY = value; ClampScroll(); Invalidate(); }
        }

        // Scroll position (pixels) of the top of a page.
        protected float PageTop(int page)
        {
            // Because ScreenOrigin adds the gap, this scroll shows the page top Gap*Ppu below the
            // client top.
            return PageOrigin(page).Y * Ppu;
        }

        public override Zoom Zoom
        {
            get { return new Zoom(zoomMode, EffectiveScale); }
            set
            {
                zoomMode = value.Mode;
                // In a fit mode the clamped scale is stored, but EffectiveScale ignores it until
                // the mode is Scale.
                scale = Math.Max(MinScale, Math.Min(MaxScale, value.Scale));
                ClampScroll();
                Invalidate();
            }
        }

        public override void ChangeZoom(Point center, float newScale)
        {
            // The document point under the centre stays under it.
            Vector onPage;
            // The layout point is found with the old Ppu before the scale changes, and the new
            // scroll puts it back under center at the new Ppu. Example: point (1000, 1500) at
            // scale 2 (Ppu 0.64) with center (450, 350) gives scroll 228.4, 648.4.
            int page = PageAt((Vector)center, out onPage);
            Vector layout = PageOrigin(page) + onPage;
            zoomMode = ZoomMode.Scale;
            scale = Math.Max(MinScale, Math.Min(MaxScale, newScale));
            scrollX = (layout.X + Gap) * Ppu - center.X;
            scrollY = (layout.Y + Gap) * Ppu - center.Y;
            ClampScroll();
            Invalidate();
        }

        public override void ZoomWindow(Rectangle rect)
        {
            if (rect.Width < 2 || rect.Height < 2)
                return;
            // Rectangles under 2 px on a side were ignored above. The factor fits the rectangle
            // into the client: a 900x700 client and a 300x200 rectangle give k = min(3, 3.5) = 3,
            // and the rectangle's top-left goes to the client's top-left.
            float k = Math.Min(clientSize.Width / (float)rect.Width, clientSize.Height / (float)rect.Height);
            Vector onPage;
            int page = PageAt(new Vector(rect.X, rect.Y), out onPage);
            Vector layout = PageOrigin(page) + onPage;
            zoomMode = ZoomMode.Scale;
            scale = Math.Max(MinScale, Math.Min(MaxScale, EffectiveScale * k));
            scrollX = (layout.X + Gap) * Ppu;
            scrollY = (layout.Y + Gap) * Ppu;
            ClampScroll();
            Invalidate();
        }

        public override void ZoomIn(Point center)
        {
            // Steps of 1.25 about center: scale 1 becomes 1.25, then 1.5625, within the scale
            // bounds.
            ChangeZoom(center, EffectiveScale * 1.25f);
        }

        public override void ZoomOut(Point center)
        {
            ChangeZoom(center, EffectiveScale / 1.25f);
        }

        public override void PageHome()
        {
            scrollY = PageTop(currentPage);
            ClampScroll();
            Invalidate();
        }

        public override void PageEnd()
        {
            // Puts the page bottom Gap*Ppu above the client bottom, so the lower gap stays in
            // view.
            scrollY = PageTop(currentPage) + PageSize(currentPage).Height * Ppu - clientSize.Height + 2 * Gap * Ppu;
            ClampScroll();
            Invalidate();
        }

        public override bool Equals(object obj)
        {
            PageView v = obj as PageView;
            // Client size and ShowBounds are not compared, and the hash uses only fields that are
            // compared, so equal views hash alike.
            return v != null && v.GetType() == GetType() && v.Document == Document && v.currentPage == currentPage
                && v.zoomMode == zoomMode && v.scale == scale && v.scrollX == scrollX && v.scrollY == scrollY;
        }

        public override int GetHashCode()
        {
            return currentPage ^ scale.GetHashCode();
        }

        public override ViewController Clone()
        {
            // A shallow copy: it shares the Document and copies the size, zoom, scroll and page.
            return CloneState();
        }

        protected void ScrollTo(float y)
        {
            // Unlike the public setters this does not call Invalidate; the caller must.
            scrollY = y;
            ClampScroll();
        }

        protected float ScrollY
        {
            get { return scrollY; }
        }
    }
}
