using System.Collections.Generic;

namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Datovy zdroj sestav: identifikace, nazvy a sloupce.
    /// </summary>
    public interface IRDDatovyZdroj
    {
        string ID { get; set; }
        string Name { get; set; }
        string SqlName { get; set; }
        string Caption { get; set; }
        bool IsBase { get; set; }
        IList<IRDDataSourceColumn> Columns { get; }
        string GetNazev();
    }
}
