using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Seznam agendy, jak ho vidi menu a detail: zdroj dat, aktualni radek, multiselect a znovunacteni.
    /// </summary>
    public interface ISeznamProMenu
    {
        IDataSource ObjektProLoad { get; set; }
        DataRow CurrentDataRow { get; }
        int CurrentRowNumber { get; set; }
        bool IsMultiSelect { get; set; }
        DataTable GetDataTable();
        void RefreshDataset();
    }
}
