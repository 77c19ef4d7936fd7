/*
 * Singleton factory for the PDF export filter, which PDFExportFilter.GetFactory returns. The
 * instance is created on first read of Factory. CreateFilter returns a new filter each time,
 * labelled as PDF with the pdf extension.
 */
namespace JalveVex.Reporting.Export.PDF
{
    public class PDFExportFilterFactory : ExportFilterFactory
    {
        private static PDFExportFilterFactory factory = null;

        private PDFExportFilterFactory()
        {
        }

        public static PDFExportFilterFactory Factory
        {
            get
            {
                if (factory == null)
                    factory = new PDFExportFilterFactory();
                return factory;
            }
        }

        public override ExportFilter CreateFilter()
        {
            return new PDFExportFilter();
        }

        public override string GetFilterName()
        {
            return "Pdf export filter";
        }

        public override string GetFilterFormat()
        {
            return "PDF";
        }

        public override string GetFilterFileExtension()
        {
            return "pdf";
        }
    }
}
