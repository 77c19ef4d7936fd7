/*
 * A plain serializable holder for one data source column. Every IRDDataSourceColumn member is an
 * auto-property with no load, save or conversion logic, so values set here live only in this
 * object and travel with it wherever it is serialized.
 */
using System;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RDReports;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Odpojena kopie sloupce datoveho zdroje (napr. vybrany sloupec pripojene tabulky procedury).
    /// </summary>
    [Serializable]
    public class RDDataSourceColumnBusiness : IRDDataSourceColumn
    {
        public Guid ID { get; set; }
        public int FilterOrder { get; set; }
        public bool IsFilter { get; set; }
        public bool IsFilterUseRequired { get; set; }
        public string SqlName { get; set; }
        /// <summary>
        /// cRDDatovyZdrojId and CRDDatovyZdrojIdCurrent are separate properties that differ only in
        /// the case of the first letter; setting one leaves the other unchanged.
        /// </summary>
        public Guid cRDDatovyZdrojId { get; set; }
        public Guid CRDDatovyZdrojIdCurrent { get; set; }
        /// <summary>
        /// Null means no module is set, which is a different value from Guid.Empty.
        /// </summary>
        public Guid? CModulIdViditelnost { get; set; }
        public bool PouzitWhereUcetniRok { get; set; }
        public string Description { get; set; }
        public string FullDescription { get; set; }
        public string Expression { get; set; }
        public int Order { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public DataTypeEnum DataType { get; set; }
        public string CRDDatovyZdrojInterniNazev { get; set; }
        public string Caption { get; set; }
        public string Alias { get; set; }
        public string NazevSql { get; set; }
        public string CodeTableObject { get; set; }
        public string CodeTableColumn { get; set; }
    }
}
