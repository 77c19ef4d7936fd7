/*
 * Implements IShowReport by handing reports to a report form or to the static ShowReport helper.
 * The three-argument ReportGrid loads a frmSestavySestava from a report definition and shows it
 * only for on-screen, non-Excel output. ReportRdlc and the list-or-tree ReportGrid pass their
 * arguments on to ShowReport and report any exception through CYVETOErrors.UserErrors with the
 * current session id and login name, instead of throwing. TiskHistorie forwards to
 * ShowReport.TiskHistorie without catching anything.
 */
using System;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Reports;
using System.ComponentModel;
using CYVETO.Sys;
using CYVETO.XAMLControls.Basic;
using CYVETO.WinControls.Report;

namespace CYVETO.XAMLControls.Prizpusobeni
{
    internal class XAMLReportGrid : IShowReport
    {

        #region IShowReport Members

        public void ReportGrid(object agenda, object definiceSestavy, System.Data.DataSet dataSource)
        {
            // The casts of agenda and definiceSestavy throw InvalidCastException for other types,
            // and this method has no catch, so such errors reach the caller.
            CYVETO.XAMLControls.Reports.frmSestavySestava f = new frmSestavySestava((PraAgenda) agenda);

            // Loading happens for every output type. Only the on-screen, non-Excel case then shows
            // the form, with the agenda passed again to ShowAsForm.
            f.Nacti((CYVETO.Sestavy.DefiniceSestavy) definiceSestavy, dataSource);
            if (((CYVETO.Sestavy.DefiniceSestavy) definiceSestavy).ReportOutput == ReportUtility.ReportOutputs.OnScreen && ((CYVETO.Sestavy.DefiniceSestavy) definiceSestavy).ReportFormat != ReportUtility.ReportFormats.Excel)
                f.ShowAsForm((PraAgenda)agenda);
        }

        /// <summary>
        /// Tails report using RDLC. To report all parameters are set and then source dataset is passed to report.
        /// </summary>
        /// <param name="dataSourceDataset">Source dataset for report.</param>
        /// <param name="templatePath">Path to report template.</param>
        /// <param name="reportPaperOrientations">Paper orientation</param>
        /// <param name="reportPaperSize">Paper size</param>
        /// <param name="jmenoSestavy">Name of report in window</param>
        /// <param name="titulek">Name of application each report</param>
        /// <param name="predTiskem">Event, ktery je raised just before showing the report (without ShowOptions),
        /// tedy takovej predtiskovej hook.</param>
        public void ReportRdlc(PraAgenda _agenda, System.Data.DataSet dataSourceDataset, string templatePath, ReportUtility.ReportPaperOrientations reportPaperOrientations = default(ReportUtility.ReportPaperOrientations), CYVETO.Sestavy.GeneralReportRdlc.PaperSize reportPaperSize = CYVETO.Sestavy.GeneralReportRdlc.PaperSize.A4, string jmenoSestavy = null, string titulek = null, CancelEventHandler predTiskem = null)
        {
            try
            {
                CYVETO.CYVETOFramework.PraAgenda pAgenda = null;
                // Since _agenda is already declared as PraAgenda, pAgenda ends up equal to
                // _agenda, including when it is null.
                if (_agenda != null && _agenda is CYVETO.CYVETOFramework.PraAgenda)
                    pAgenda = _agenda;
                ShowReport.ReportRdlc(pAgenda, dataSourceDataset, templatePath
                    , reportPaperOrientations, reportPaperSize, jmenoSestavy
                    , titulek, null, null, predTiskem);
            }
            catch (Exception ex)
            {
                // The caller gets no exception and no return value, so a failed report is visible
                // only through the error display.
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        public void ReportGrid(object _avSeznamSCudly, object _agenda, string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti, System.Data.DataSet dataSource, bool bgrid, string ceskyVyraz, string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, string[] summaryFields)
        {
            try
            {
                CYVETO.CYVETOFramework.PraAgenda pAgenda = null;
                if (_agenda != null && _agenda is CYVETO.CYVETOFramework.PraAgenda)
                    pAgenda = (CYVETO.CYVETOFramework.PraAgenda)_agenda;

                // This check and the tree check below are independent, not else-if. An object
                // implementing both interfaces gets both a grid report and a tree print, and an
                // object implementing neither does nothing.
                if (_avSeznamSCudly is CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma)
                {
                    CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly = null;
                    if (_avSeznamSCudly != null && _avSeznamSCudly is CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma)
                        avSeznamSCudly = (CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma)_avSeznamSCudly;
                    ShowReport.ReportGrid(avSeznamSCudly, pAgenda, sReportFileName, bGeneralTemplate, bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti
                        , dataSource, bgrid, ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku, summaryFields);
                }
                if (_avSeznamSCudly is CYVETO.WinControls.Prizpusobeni.ITreeViewSeVsemaVlastnostma)
                {
                    CYVETO.WinControls.Prizpusobeni.ITreeViewSeVsemaVlastnostma avStrom = null;
                    if (_avSeznamSCudly != null && _avSeznamSCudly is CYVETO.WinControls.Prizpusobeni.ITreeViewSeVsemaVlastnostma)
                        avStrom = (CYVETO.WinControls.Prizpusobeni.ITreeViewSeVsemaVlastnostma)_avSeznamSCudly;
                    // For a tree, only the tree and the agenda are passed on, and the file name,
                    // flags, dataset, titles, callback and summary fields play no part.
                    ShowReport.TiskTree(avStrom, pAgenda);
                }
            }
            catch (Exception ex)
            {
                // Errors from either branch land here, so if the grid report fails, a tree print
                // for the same object does not run.
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        public void TiskHistorie(object Agenda, string ProcName, string historicObjectTable, string popisObjektu, string UID, string nazevObjektu)
        {
            // The agenda cast and the history print run outside any try block, unlike the other
            // members. The literal "cHistoryShow" is passed as the procedure name.
            ShowReport.TiskHistorie((CYVETO.CYVETOFramework.PraAgenda) Agenda, "cHistoryShow", historicObjectTable, popisObjektu, UID, nazevObjektu);
        }

        #endregion
    }
}
