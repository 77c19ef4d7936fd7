/*
 * Lays out only the current page, at the layout origin, so PageView's geometry covers a single
 * page. The paging and wheel methods scroll within that page and move to the next or previous page
 * only at either end.
 */
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.View
{
    // Shows one page at a time; scrolling past its end turns to the next page.
    public class SinglePageView : PageView
    {
        public SinglePageView(Document document) : base(document)
        {
        }

        protected override int[] VisiblePages
        {
            // With no pages there are no visible pages and the layout size is zero.
            get { return Document.Pages.Count == 0 ? new int[0] : new int[] { currentPage }; }
        }

        protected override Vector PageOrigin(int page)
        {
            return new Vector(0, 0);
        }

        protected override Vector LayoutSize
        {
            get { return Document.Pages.Count == 0 ? new Vector(0, 0) : PageSize(currentPage); }
        }

        public override int PageNumber
        {
            get { return currentPage; }
            set
            {
                // Out-of-range or unchanged values are ignored, and a new page starts scrolled to
                // the top.
                if (value >= 0 && value < Document.Pages.Count && value != currentPage)
                {
                    currentPage = value;
                    ScrollTo(0);
                    Invalidate();
                }
            }
        }

        public override void PageDown()
        {
            // The page turns only at the bottom of a page that is not the last; otherwise it
            // scrolls one client height, clamped.
            if (ScrollY >= VScrollBarMaximum && currentPage < Document.Pages.Count - 1)
                PageNumber = currentPage + 1;
            else
                VScrollBarPosition = ScrollY + VScrollBarLarge;
        }

        public override void PageUp()
        {
            if (ScrollY <= 0 && currentPage > 0)
            {
                // The page is changed first because PageEnd measures currentPage; the setter's
                // scroll to 0 is then replaced by the page bottom.
                PageNumber = currentPage - 1;
                PageEnd();
            }
            else
                VScrollBarPosition = ScrollY - VScrollBarLarge;
        }

        public override void MouseWheel(bool upDownFlag)
        {
            // true scrolls up.
            if (upDownFlag)
            {
                if (ScrollY <= 0 && currentPage > 0)
                {
                    PageNumber = currentPage - 1;
                    PageEnd();
                }
                else
                    VScrollBarPosition = ScrollY - VScrollBarSmall * 3;
            }
            else
            {
                if (ScrollY >= VScrollBarMaximum && currentPage < Document.Pages.Count - 1)
                    PageNumber = currentPage + 1;
                else
                    VScrollBarPosition = ScrollY + VScrollBarSmall * 3;
            }
        }
    }
}
