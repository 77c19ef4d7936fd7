using System.Collections;
using System.ComponentModel;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.Export
{
    // Base of the export filters. Creating a filter (e.g. placing it on a form) installs its
    // factory in ExportFilters, the list the viewer offers in its export dialog.
    public abstract class ExportFilter : Component
    {
        private static readonly ArrayList exportFilters = new ArrayList();

        protected ExportFilter()
        {
            ExportFilterFactory f = GetFactory();
            lock (exportFilters)
                if (f != null && !exportFilters.Contains(f))
                    exportFilters.Add(f);
        }

        public static ArrayList ExportFilters
        {
            get { return exportFilters; }
        }

        public void Export(Document document, string fileName)
        {
            Export(document, fileName, false);
        }

        // Writes the document; with showDialog the filter's settings are offered first.
        public abstract void Export(Document document, string fileName, bool showDialog);

        public abstract void ShowDialog();

        public abstract ExportFilterFactory GetFactory();

        public string GetFilterFileExtension()
        {
            return GetFactory().GetFilterFileExtension();
        }
    }
}
