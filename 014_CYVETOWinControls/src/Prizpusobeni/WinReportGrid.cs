/*
 * Implements IShowReport by casting the object arguments to PraAgenda, DefiniceSestavy or a grid
 * or tree interface and calling the matching static ShowReport method. A wrong type throws
 * InvalidCastException.
 */
namespace CYVETO.WinControls.Prizpusobeni
{
    using CYVETO.Prizpusobeni;
    using CYVETO.Sestavy;
    using CYVETO.WinControls.Report;
    using CYVETO.CYVETOFramework;
    using System;
    using System.Data;

    public class WinReportGrid : IShowReport
    {
        public void ReportGrid(object agenda, object definiceSestavy, DataSet dataSourceDataset)
        {
            ShowReport.ReportGrid((PraAgenda)agenda, (DefiniceSestavy)definiceSestavy, dataSourceDataset);
        }

        public void ReportGrid(object avSeznamSCudly, object agenda, string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti, DataSet dataSource, bool bgrid, string ceskyVyraz, string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, string[] summaryFields)
        {
            // The two interface checks are independent, so an object implementing both produces
            // both a grid report and a tree print, and an object implementing neither does
            // nothing. The tree print uses only the agenda and ignores every other argument.
            if (avSeznamSCudly is ISeznamSCudlySeVsemaVlastnostma)
            {
                ShowReport.ReportGrid((ISeznamSCudlySeVsemaVlastnostma)avSeznamSCudly, (PraAgenda)agenda, sReportFileName, bGeneralTemplate, bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dataSource, bgrid, ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku, summaryFields);
            }
            if (avSeznamSCudly is ITreeViewSeVsemaVlastnostma)
            {
                ShowReport.TiskTree((ITreeViewSeVsemaVlastnostma)avSeznamSCudly, (PraAgenda)agenda);
            }
        }

        /// <summary>
        /// Casts only Agenda and forwards the strings unchanged.
        /// </summary>
        public void TiskHistorie(object Agenda, string ProcName, string historicObjectTable, string popisObjektu, string UID, string nazevObjektu)
        {
            ShowReport.TiskHistorie((PraAgenda)Agenda, ProcName, historicObjectTable, popisObjektu, UID, nazevObjektu);
        }
    }
}
