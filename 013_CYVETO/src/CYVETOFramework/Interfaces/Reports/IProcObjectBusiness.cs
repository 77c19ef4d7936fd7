using System.Collections.Generic;

namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Procedura datoveho zdroje, jak se uklada v XML: vybrane a vlastni sloupce, pripojene tabulky a podminka.
    /// </summary>
    public interface IProcObjectBusiness
    {
        IList<IRDDataSourceColumn> ColumnsToSelect { get; set; }
        IList<IRDDataSourceColumn> CustomSelectColumns { get; set; }
        IList<IJoinObjectBusiness> JoinedTables { get; set; }
        string WhereCondition { get; set; }
    }
}
