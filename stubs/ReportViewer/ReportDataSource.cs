// Stand-in for Microsoft.Reporting.WinForms.ReportDataSource and its collection (Microsoft ReportViewer): a named data set of a report.
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }
}
