/*
 * One joined table of a data-source procedure as ProcObjectBusiness writes it to XML: every string
 * becomes an attribute and each column is kept only by its ID.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Pripojena tabulka procedury datoveho zdroje, jak se uklada v XML procedury.
    /// </summary>
    [Serializable]
    public class JoinObjectBusiness : IJoinObjectBusiness
    {
        public string TableName { get; set; }
        public string TableAlias { get; set; }
        public string JoinCondition { get; set; }
        public string JoinProperty { get; set; }
        public string SqlName { get; set; }
        public Guid CRDDatovyZdrojId { get; set; }
        /// <summary>
        /// Starts as an empty list; ProcObjectBusiness writes a null list as an empty element.
        /// </summary>
        public IList<IRDDataSourceColumn> ColumnsToSelect { get; set; } = new List<IRDDataSourceColumn>();
    }
}
