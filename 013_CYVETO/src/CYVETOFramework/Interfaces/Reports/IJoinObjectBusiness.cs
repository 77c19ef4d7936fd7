using System;
using System.Collections.Generic;

namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Pripojena tabulka datoveho zdroje, jak se uklada v XML procedury.
    /// </summary>
    public interface IJoinObjectBusiness
    {
        string TableName { get; set; }
        string TableAlias { get; set; }
        string JoinCondition { get; set; }
        string JoinProperty { get; set; }
        string SqlName { get; set; }
        Guid CRDDatovyZdrojId { get; set; }
        IList<IRDDataSourceColumn> ColumnsToSelect { get; set; }
    }
}
