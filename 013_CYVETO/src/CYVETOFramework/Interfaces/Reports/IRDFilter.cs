using System;

namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Pouziti sloupce datoveho zdroje ve filtru sestavy.
    /// </summary>
    public interface IRDFilter : IDCColumn
    {
        int FilterOrder { get; set; }
        bool IsFilter { get; set; }
        bool IsFilterUseRequired { get; set; }
        string SqlName { get; set; }
        Guid cRDDatovyZdrojId { get; set; }
        Guid CRDDatovyZdrojIdCurrent { get; set; }
    }
}
