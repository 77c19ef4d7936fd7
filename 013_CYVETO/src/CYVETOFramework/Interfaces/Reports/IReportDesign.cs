using System.Collections.Generic;

namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Navrh sestavy: jmeno, nadpis, orientace, datovy zdroj, sloupce a skupiny; Copy prenese navrh do
    /// jineho navrhu.
    /// </summary>
    public interface IReportDesign
    {
        void Copy(IReportDesign reportDefinition);
        IRDDatovyZdroj RDDatovyZdroj { get; set; }
        string Jmeno { get; set; }
        string ID { get; set; }
        string Nadpis { get; set; }
        ICollection<IGroup> Groups { get; set; }
        ICollection<IColumn> Columns { get; set; }
        bool Portrait { get; set; }
    }
}
