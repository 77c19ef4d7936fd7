// Stand-in for CrystalDecisions.CrystalReports.Engine.PrintOptions (Crystal Reports): paper size, orientation and margins of a report.
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        private PageMargins pageMargins;

        public PaperSize PaperSize { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
        public PageMargins PageMargins { get { return pageMargins; } }

        public void ApplyPageMargins(PageMargins margins)
        {
            pageMargins = margins;
        }
    }
}
