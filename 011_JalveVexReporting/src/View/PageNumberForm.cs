/*
 * A go-to-page dialog that shows one-based page numbers and turns the choice back into a
 * zero-based index.
 */
namespace JalveVex.Reporting.View
{
    // "Go to page": shows pages from 1, PageNumber is the zero-based index.
    public class PageNumberForm : NumberForm
    {
        public PageNumberForm()
        {
            Text = "Přejít na stránku";
            label.Text = "Stránka:";
        }

        public void SetParams(int pageIndex, int pageCount)
        {
            // The range is set before Value so the value is accepted, and the maximum stays at
            // least 1 even when pageCount is 0. Index 4 of 10 pages shows 5.
            number.Minimum = 1;
            number.Maximum = System.Math.Max(1, pageCount);
            number.Value = System.Math.Min(number.Maximum, pageIndex + 1);
            label.Text = "Stránka (1 - " + pageCount + "):";
        }

        public int PageNumber
        {
            get { return (int)number.Value - 1; }
        }
    }
}
