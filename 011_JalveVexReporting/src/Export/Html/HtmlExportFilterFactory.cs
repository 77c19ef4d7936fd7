/*
 * Singleton factory for the HTML export filter. The Factory getter creates the one instance on
 * first read, and the private constructor keeps it the only one. CreateFilter returns a new,
 * separately configurable filter on every call, labelled as HTML with the html extension.
 */
namespace JalveVex.Reporting.Export.Html
{
    public class HtmlExportFilterFactory : ExportFilterFactory
    {
        private static HtmlExportFilterFactory factory = null;

        private HtmlExportFilterFactory()
        {
        }

        public static HtmlExportFilterFactory Factory
        {
            get
            {
                if (factory == null)
                    factory = new HtmlExportFilterFactory();
                return factory;
            }
        }

        public override ExportFilter CreateFilter()
        {
            return new HtmlExportFilter();
        }

        public override string GetFilterName()
        {
            return "Html export filter";
        }

        public override string GetFilterFormat()
        {
            return "HTML";
        }

        public override string GetFilterFileExtension()
        {
            return "html";
        }
    }
}
