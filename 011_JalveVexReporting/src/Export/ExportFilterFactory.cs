namespace JalveVex.Reporting.Export
{
    // Describes an export format and creates its filter.
    public abstract class ExportFilterFactory
    {
        public abstract ExportFilter CreateFilter();

        public abstract string GetFilterName();

        public abstract string GetFilterFormat();

        public abstract string GetFilterFileExtension();
    }
}
