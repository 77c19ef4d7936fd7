// Stand-in for Microsoft.Reporting.WinForms.LocalReport (Microsoft ReportViewer): a report definition and its data sources.
using System.IO;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
        private string reportDefinition;

        public ReportDataSourceCollection DataSources { get { return dataSources; } }

        /// <summary>The RDLC text read from the stream, kept as it came.</summary>
        internal string ReportDefinition { get { return reportDefinition; } }

        public void LoadReportDefinition(Stream report)
        {
            using (StreamReader reader = new StreamReader(report))
                reportDefinition = reader.ReadToEnd();
        }
    }
}
