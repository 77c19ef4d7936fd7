/*
 * Declares what a report data-source column carries, both as a stored column and as one placed in
 * a diagram. It extends IRDFilter, which supplies the ID that ProcObjectBusiness saves for each
 * column.
 */
using System;
using CYVETO.CYVETOFramework.RDReports;

namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Sloupec datoveho zdroje sestav (ulozeny sloupec i sloupec v diagramu).
    /// </summary>
    public interface IRDDataSourceColumn : IRDFilter
    {
        Guid? CModulIdViditelnost { get; set; }
        bool PouzitWhereUcetniRok { get; set; }
        string Description { get; set; }
        string FullDescription { get; set; }
        /// <summary>
        /// ProcObjectBusiness.CheckPropertyExpression scans this text for alias.column references.
        /// </summary>
        string Expression { get; set; }
        int Order { get; set; }
        string AssemblyName { get; set; }
        string ClassName { get; set; }
        DataTypeEnum DataType { get; set; }
        string CRDDatovyZdrojInterniNazev { get; set; }
        string Caption { get; set; }
        string Alias { get; set; }
        string NazevSql { get; set; }
        string CodeTableObject { get; set; }
        string CodeTableColumn { get; set; }
    }
}
