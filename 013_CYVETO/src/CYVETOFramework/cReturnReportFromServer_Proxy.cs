using System.Data;
using CYVETO.Sestavy;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Sestava pripravena bez okna (napr. na serveru do prilohy): stejne jako frmReports pres ReturnReport,
    /// velikost papiru a filtr na sestave se predaji dovnitr a vrati spolu se sestavou.
    /// </summary>
    public static class cReturnReportFromServer_Proxy
    {
        public static NH_Object_String_Bool ReturnReportObject(DefiniceSestavy definiceSestavy, string paperSize, bool isFilterOnReport,
            DataSet dataSource, CYVETO.LanbeVan.Servis.cUserActivity userActivityLog)
        {
            ReturnReport returnReport = new ReturnReport();
            returnReport.PaperSize = paperSize;
            returnReport.IsFilterOnReport = isFilterOnReport;
            object sestava = returnReport.ReturnReportObject(definiceSestavy, dataSource, userActivityLog);
            return new NH_Object_String_Bool(sestava, returnReport.PaperSize, returnReport.IsFilterOnReport);
        }
    }
}
