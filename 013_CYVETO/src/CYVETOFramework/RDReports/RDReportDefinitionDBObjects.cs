using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework.RD;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Definice sestavy s jejim zdrojem, sloupci a skupinami, jak ji pro navrhar sestavi volajici
    /// (napr. ze seznamu agendy), a mapovani sloupcu seznamu na SQL.
    /// </summary>
    [Serializable]
    public class RDReportDefinitionDBObjects
    {
        public cRDDatovyZdroj RDDatovyZdroj { get; set; }
        public cRDReportDefinition RDReportDefinition { get; set; }
        public List<cRDGroupDefinition> RDGroupDefinitions { get; set; }
        public List<cRDColumnDefinition> RDColumnDefinitions { get; set; }
        public string[,] SQLColumnMapping { get; set; }
    }
}
