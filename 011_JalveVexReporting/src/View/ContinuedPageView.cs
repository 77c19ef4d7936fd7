/*
 * Stacks every page vertically, with Gap between neighbours, in one scrolling layout. PageOrigin
 * and LayoutSize both sum page heights, so they must keep the same gap rule. PageNumber is derived
 * from the scroll position rather than stored, and it updates currentPage each time it is read.
 */
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.View
{
    // Shows all pages one below the other; the page number is the page at the top of the view.
    public class ContinuedPageView : PageView
    {
        public ContinuedPageView(Document document) : base(document)
        {
        }

        protected override int[] VisiblePages
        {
            get
            {
                int[] all = new int[Document.Pages.Count];
                for (int i = 0; i < all.Length; i++)
                    all[i] = i;
                return all;
            }
        }

        protected override Vector PageOrigin(int page)
        {
            float y = 0;
            for (int i = 0; i < page; i++)
                y += PageSize(i).Height + Gap;
            return new Vector(0, y);
        }

        protected override Vector LayoutSize
        {
            get
            {
                float w = 0, h = 0;
                for (int i = 0; i < Document.Pages.Count; i++)
                {
                    w = System.Math.Max(w, PageSize(i).Width);
                    // Only gaps between pages count, so n pages add n - 1 gaps; the width is that
                    // of the widest page.
                    h += PageSize(i).Height + (i > 0 ? Gap : 0);
                }
                return new Vector(w, h);
            }
        }

        public override int PageNumber
        {
            get
            {
                // The last page whose top is above the middle of the view.
                int p = 0;
                for (int i = 0; i < Document.Pages.Count; i++)
                    if (PageTop(i) <= ScrollY + ClientSize.Height / 2f)
                        p = i;
                currentPage = p;
                return p;
            }
            set
            {
                // Out-of-range page numbers are ignored, leaving scroll and currentPage unchanged.
                if (value >= 0 && value < Document.Pages.Count)
                {
                    currentPage = value;
                    ScrollTo(PageTop(value));
                    Invalidate();
                }
            }
        }

        public override void PageDown()
        {
            VScrollBarPosition = ScrollY + VScrollBarLarge;
        }

        public override void PageUp()
        {
            VScrollBarPosition = ScrollY - VScrollBarLarge;
        }

        public override void MouseWheel(bool upDownFlag)
        {
            // Each wheel notch moves three small scroll steps, upward when upDownFlag is true.
            VScrollBarPosition = ScrollY + (upDownFlag ? -3 : 3) * VScrollBarSmall;
        }

        public override void PageHome()
        {
            // currentPage is synced from the scroll position before the base class acts on it.
            currentPage = PageNumber;
            base.PageHome();
        }

        public override void PageEnd()
        {
            currentPage = PageNumber;
            base.PageEnd();
        }
    }
}
