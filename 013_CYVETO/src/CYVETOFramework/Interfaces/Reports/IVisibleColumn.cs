using CYVETO.CYVETOFramework.RDReports;

namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Sloupec, ktery se v sestave zobrazuje (sloupec nebo skupina), s razenim.
    /// </summary>
    public interface IVisibleColumn : IColumnBase
    {
        SortDirectionEnum SortDirection { get; set; }
        int SortOrder { get; set; }
    }
}
