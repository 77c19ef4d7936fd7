// Stand-in for CrystalDecisions.CrystalReports.Engine.ReportDocument (Crystal Reports): a loaded report template, its data and print options.
using System.ComponentModel;
using System.Data;
using System.IO;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// Holds the template path, the data set and the layout changes the caller makes. The .rpt file
    /// itself is not read (its format is Crystal's own), so sections and report objects exist from the
    /// moment the caller names them.
    /// </summary>
    public class ReportDocument : Component
    {
        private ReportDefinition reportDefinition = new ReportDefinition();
        private PrintOptions printOptions = new PrintOptions();

        public string FileName { get; private set; }
        public object DataSource { get; private set; }
        public ReportDefinition ReportDefinition { get { return reportDefinition; } }
        public PrintOptions PrintOptions { get { return printOptions; } }

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Šablonu sestavy nelze nalézt.", filename);
            FileName = filename;
            reportDefinition = new ReportDefinition();
            printOptions = new PrintOptions();
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        public void SetDataSource(DataTable dataTable)
        {
            DataSource = dataTable;
        }
    }
}
