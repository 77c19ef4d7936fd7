using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Navrh sestavy jako data (vraci ho server navrhari): jmeno, nadpis, orientace, zdroj, sloupce,
    /// skupiny a vlastnik.
    /// </summary>
    [Serializable]
    public class ReportDesignData : IReportDesign
    {
        public string ID { get; set; }
        public string Jmeno { get; set; }
        public string Nadpis { get; set; }
        public bool Portrait { get; set; }
        public IRDDatovyZdroj RDDatovyZdroj { get; set; }
        public ICollection<IColumn> Columns { get; set; } = new List<IColumn>();
        public ICollection<IGroup> Groups { get; set; } = new List<IGroup>();
        public Guid Owner { get; set; }

        public void Copy(IReportDesign reportDefinition)
        {
            PropertiesCopier.Copy<IReportDesign>(this, reportDefinition);
        }
    }
}
