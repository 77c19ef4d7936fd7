using CYVETO.CYVETOFramework.RDReports;

namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Sloupec pouzitelny ve filtru sestavy; jeho vlastnosti se kopiruji do sloupce nebo skupiny, do
    /// ktere se pretahne.
    /// </summary>
    public interface IFilterColumn
    {
        string SqlName { get; set; }
        string Caption { get; set; }
        bool IsFilter { get; set; }
        bool IsFilterUseRequired { get; set; }
        int FilterOrder { get; set; }
        string AssemblyName { get; set; }
        string ClassName { get; set; }
        DataTypeEnum DataType { get; set; }
    }
}
