using System.Collections.Generic;
using CYVETO.CYVETOFramework.RD;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Okno definice sestavy, do ktereho lze nacist definici sestavenou jinde (ze seznamu agendy):
    /// zdroj, definici, sloupce, skupiny a mapovani sloupcu seznamu na SQL.
    /// </summary>
    public interface IRDReportDefinitionWindow
    {
        void NactiDefiniciZAgendy(cRDDatovyZdroj _cRDDatovyZdroj, cRDReportDefinition _cRDReportDefinition, List<cRDColumnDefinition> _cRDColumnDefinition_list, List<cRDGroupDefinition> _cRDGroupDefinition_list, string[,] _sQLColumnMapping);
    }
}
