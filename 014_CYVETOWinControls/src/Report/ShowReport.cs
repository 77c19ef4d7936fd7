/*
 * Builds a report definition (DefiniceSestavy) from a grid list, a tree, a history query or an
 * explicit RDLC template, and sends it either to an frmReports form or, when running with the web
 * interface, to the agenda's web add-on. The many ReportGrid overloads funnel into two cores:
 * list-based calls wrap a DataTable in a DataSet and reach the sixteen-parameter overload, while
 * definition-based calls reach the overload taking a CancelEventHandler. On the desktop, every
 * path runs the same order: PrepareTabsAndForms, then the tab-change handler when neither sort nor
 * filter is wanted, then ShowAsForm only for Siroka output. EmptyReport is shown as a message box
 * and any other exception goes to CYVETOErrors.UserErrors. The static fields col and dr are
 * working state of PrepareDataTree and are shared by every caller of the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Agendy;
using CYVETO.Prizpusobeni;
using CYVETO.Sestavy;
using System.Windows.Forms;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.TransparentProxy;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using System.Data;
using System.IO;
using System.Drawing;
using CYVETO.CYVETOFramework.RDReports;
using System.ComponentModel;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Předvolba parametrů pro generátor sestav.
    /// </summary>
    public class ShowReport
    {
        /// <summary>
        /// Path segments of the node PrepareDataTree is handling. The field is static, so it is
        /// shared by all calls and keeps its last value between them.
        /// </summary>
        private static string[] col = null;
        /// <summary>
        /// Row PrepareDataTree is filling. Like col, it is static and shared by every call.
        /// </summary>
        private static DataRow dr = null;

        #region Constructors

        //nelze vytvořit objekt mimo třídu
        private ShowReport()
        {

        }

        #endregion

        #region MetodyRDLC

        /// <summary>
        /// Shortcut for a report that has no definition yet. It passes null, so the overload below
        /// creates a fresh definition.
        /// </summary>
        public static void GenerateReportRdlc(PraAgenda agenda, GeneralReportRdlc generalReportRdlc,
            CancelEventHandler predTiskem = null)
        {
            GenerateReportRdlc(agenda, null, generalReportRdlc, predTiskem);
        }

        /// <summary>
        /// Reuses the given definition, or creates one when it is null. It attaches the RDLC
        /// report, forces RDLC format, and switches off the filter and sort tabs and empty-report
        /// display. Then it sends the report's own ReportSource through ReportGrid, so the data
        /// shown is always the one stored on generalReportRdlc.
        /// </summary>
        public static void GenerateReportRdlc(PraAgenda agenda, DefiniceSestavy definiceSestavy,
            GeneralReportRdlc generalReportRdlc, CancelEventHandler predTiskem = null)
        {
            //definiceSestavy je vždy NULL, pokud nebylo generováno už dříve rdlc sestavou. V tomto případě se nemusí duplikavat definicesestavy
            if (definiceSestavy == null)
            {
                // The definition is keyed by the current session id, the current user id and the
                // machine name. The same user id and machine name are later used to read per-user,
                // per-machine configuration.
                definiceSestavy = new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id, Environment.MachineName);
            }
            definiceSestavy.GeneralReportRdlc = generalReportRdlc;

            definiceSestavy.ReportFormat = ReportUtility.ReportFormats.Rdlc;
            definiceSestavy.ObecnaSestava = false;
            // With both HaveFilter and HaveSort false, ReportGrid calls the report tab handler
            // directly, so generation starts without waiting for the user to pick filter or sort
            // tabs.
            definiceSestavy.HaveFilter = false;
            definiceSestavy.HaveSort = false;
            definiceSestavy.HaveReport = true;
            definiceSestavy.ShowEmptyReport = false;

            // Passes a null pre-print handler through the two-argument chain only when predTiskem
            // is null. The value given here is not forwarded, because this call has no handler
            // argument.
            ReportGrid(agenda, definiceSestavy, generalReportRdlc.ReportSource);
        }

        /// <summary>
        /// Používá se pro tisky reportu zadefinované rdlc templatě
        /// Všechny vstupní parametry jsou nepovinné.
        /// </summary>
        /// <param name="dataSourceDataset"></param>
        /// <param name="templatePath"></param>
        /// <param name="reportPaperOrientations"></param>
        /// <param name="reportPaperSize"></param>
        /// <param name="jmenoSestavy"></param>
        /// <param name="titulek"></param>
        /// <param name="reportParameters"></param>
        /// <param name="predTiskem"></param>
        public static void ReportRdlc(PraAgenda agenda, DataSet dataSourceDataset, string templatePath,
            ReportUtility.ReportPaperOrientations reportPaperOrientations = ReportUtility.ReportPaperOrientations.Portrait,
            GeneralReportRdlc.PaperSize reportPaperSize = GeneralReportRdlc.PaperSize.A4, string jmenoSestavy = null, string titulek = null,
            string ceskyVyraz = null, Hashtable reportParameters = null, CancelEventHandler predTiskem = null, LLReportData llData = null)
        {
            // All work sits inside the try, so any failure is caught by one of the two handlers
            // below. A null dataSourceDataset throws a NullReferenceException when DataSetName is
            // set, and that exception ends up in CYVETOErrors.UserErrors.
            try
            {
                var definiceSestavy =
                   new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id, Environment.MachineName);
                definiceSestavy.HaveReport = true;
                definiceSestavy.PathRpt = templatePath;

                // The dataset is renamed after the template file without its extension. For
                // example, a templatePath of "Sestavy\Faktura.rdlc" gives DataSetName "Faktura". A
                // null templatePath yields a null name.
                dataSourceDataset.DataSetName = Path.GetFileNameWithoutExtension(templatePath);

                GeneralReportRdlc generalReportRdlc = new GeneralReportRdlc();
                // GeneralTemplate marks a report that is driven by the template at PathRpt rather
                // than by column definitions built in code.
                generalReportRdlc.TypeOfReport = GeneralReportRdlc.ReportTypeEnum.GeneralTemplate;
                generalReportRdlc.ReportPaperOrientation = reportPaperOrientations;
                // Reference na data
                generalReportRdlc.ReportSource = dataSourceDataset;
                generalReportRdlc.ReportPaperSize = reportPaperSize;

                // jmenoSestavy and titulek are copied only when given. Otherwise the defaults of
                // the new definition and report stay in place.
                if (jmenoSestavy != null)
                {
                    definiceSestavy.CisloSestavy = jmenoSestavy;
                    generalReportRdlc.JmenoSestavy = jmenoSestavy;
                }
                if (titulek != null)
                {
                    generalReportRdlc.ReportSections.PageHeader.Nadpis = titulek;
                    definiceSestavy.Titulek = titulek;
                }
                definiceSestavy.GeneralReportRdlc = generalReportRdlc;

                //tady se totiž definujou parametry a generuje se sestava.
                frmReports f = new frmReports(agenda);
                // The definition is passed by ref, so this call may replace the object. For that
                // reason format, output and side processing are written after it, and those values
                // win over anything it set.
                f.PrepareTabsAndForms(ref definiceSestavy, dataSourceDataset, null, predTiskem, llData);
                definiceSestavy.ReportFormat = ReportUtility.ReportFormats.Rdlc;
                definiceSestavy.ReportOutput = ReportUtility.ReportOutputs.Siroka;
                definiceSestavy.SideProcessing = ReportUtility.SideProcessings.FormClientAgenda;

                // filter_k is always present. It holds "Filtr sestavy: " plus the trimmed
                // expression, or "Filtr sestavy: žádný" when the expression is null or whitespace.
                // For example, "  Stav = 1 " becomes "Filtr sestavy: Stav = 1".
                Hashtable filterData = new Hashtable();
                if (!string.IsNullOrWhiteSpace(ceskyVyraz)) Utility.AddFormulaField(filterData, "filter_k", "Filtr sestavy: " + ceskyVyraz.Trim());
                else Utility.AddFormulaField(filterData, "filter_k", "Filtr sestavy: žádný");
                if (reportParameters != null)
                {
                    foreach (DictionaryEntry item in reportParameters)
                    {
                        // Keys already in filterData win. A duplicate key from reportParameters is
                        // skipped, which also keeps Hashtable.Add from throwing on duplicates.
                        if (!filterData.ContainsKey(item.Key)) filterData.Add(item.Key, item.Value);
                    }
                }
                // Formula fields are set after PrepareTabsAndForms here, so they are only on the
                // definition by the time the tab handler or the form reads them.
                definiceSestavy.FormulaFields = filterData;
                // The tab handler is called with null sender and args as a direct trigger for
                // generation when no sort or filter tab is wanted.
                if (!definiceSestavy.HaveSort && !definiceSestavy.HaveFilter)
                    f.AvReportTab_SelectedIndexChanged(null, null);

                // Only the Siroka output opens the report form for the agenda. Other outputs end
                // after the tab handler.
                if (definiceSestavy.ReportOutput.Equals(ReportUtility.ReportOutputs.Siroka))
                    f.ShowAsForm(agenda);
            }
            catch (EmptyReport ex)
            {
                //V situaci, že systém nezná cestu ke generovanému reportu, tak se obeti nezdaří
                AvMessageBox.Show(ex.Message, "Tisk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                // Errors are reported together with the current session id and login name and the
                // agenda.
                CYVETOErrors.UserErrors(exception, CYVETO.CYVETOFramework.Session.Current.ID,
                    CYVETO.CYVETOFramework.Session.Current.LoginName, agenda);
            }
        }

        #endregion

        #region Metody

        /// <summary>
        /// Založí definiční objekt sestavy s implicitními parametry a zavolá tisk.
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="dataSourceTable"></param>
        public static void ReportGrid(PraAgenda agenda,
                                        DefiniceSestavy definiceSestavy, DataTable dataSourceTable, LLReportData llData = null)
        {
            // The table is wrapped in a new DataSet. A table that already belongs to another
            // DataSet makes Tables.Add throw ArgumentException. That happens here, outside the try
            // of the target overload, so it reaches the caller.
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(dataSourceTable);
            ReportGrid(agenda, definiceSestavy, dataSet, llData);
        }
        public static void ReportGrid(PraAgenda agenda,
                                        DefiniceSestavy definiceSestavy, DataSet dataSourceDataset, LLReportData llData = null)
        {
            // No pre-print handler on this route.
            ReportGrid(agenda, definiceSestavy, dataSourceDataset, null, llData);
        }
        public static void ReportGrid(PraAgenda agenda,
                                        DefiniceSestavy definiceSestavy, DataSet dataSourceDataset, CancelEventHandler predTiskem, LLReportData llData = null)
        {
            // Common end point for callers that already hold a definition. It does no column or
            // filter setup of its own and only dispatches to the form or the web add-on.
            try
            {
                // Empty-report display is switched off on every call, whatever the caller set.
                definiceSestavy.ShowEmptyReport = false;
                // On the desktop the report goes through frmReports. With the web interface, the
                // definition and data are only handed to the agenda and nothing is displayed here.
                if (!HlavniTrida.Instance.BezimSWebovymRozhranim)
                {
                    frmReports f = new frmReports(agenda);
                    f.PrepareTabsAndForms(ref definiceSestavy, dataSourceDataset, null, predTiskem, llData);
                    if (!definiceSestavy.HaveSort && !definiceSestavy.HaveFilter)
                        f.AvReportTab_SelectedIndexChanged(null, null);

                    if (definiceSestavy.ReportOutput.Equals(ReportUtility.ReportOutputs.Siroka))
                        f.ShowAsForm(agenda);
                }
                else
                {
                    // Stores the definition and dataset for the web control. Exceptions here are
                    // handled by the same catch blocks as the desktop path.
                    parametryProWebAkci(agenda, definiceSestavy, dataSourceDataset);
                }
            }
            catch (EmptyReport ex)
            {
                //V situaci, že systém nezná cestu ke generovanému reportu, tak se obeti nezdaří
                AvMessageBox.Show(ex.Message, "Tisk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                CYVETOErrors.UserErrors(exception, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, agenda);
            }
        }

        /// <summary>
        /// Definuje jméno reportu Gridové sestavy z jeho pojmenování
        /// Doplňuje definici sestavy o potřebné údaje, potom spouští tisk
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="avSeznamSCudly"></param>
        /// <param name="sReportFileName"> jméno souboru a cesta k sestavě</param>
        /// 
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda,
                                        string sReportFileName, LLReportData llData = null)
        {
            // Defaults: look for a template in the database, visible columns only, portrait,
            // options dialog shown, grid mode. Copy() gives an independent table, so the column
            // renaming and row filtering done later in the core overload never touch the list's
            // own table.
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, true, false, true, true,
                avSeznamSCudly.GetDataTable().Copy(), true, null, null, null, null, llData);
        }

        /// <summary>
        /// Definuje jméno reportu Gridové sestavy z jeho pojmenování
        /// Doplňuje definici sestavy o potřebné údaje, potom spouští tisk
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="avSeznamSCudly"></param>
        /// <param name="bGeneralTemplate">Vyvolání pokusu o hledání sestavy v databázi</param>
        /// <param name="bZobrazitVsechnySloupce">Režim contextového reportu: Ukázat v sestavě pouze viditelné sloupce než vsechny zobrazitelné seznamu</param>
        /// <param name="bOrientationPortrail">True = Portrait, False = Landscape</param>
        /// <param name="bZobrazitMoznosti">Ukázat dialog nastavení</param>
        /// <param name="ceskyVyraz">Výraz v textové podobě pro tisk ve výstupu sestavy</param>
        /// <param name="jmenoSestavy">Premísťuje se do proměnné Y reportu do COSTVS</param>
        /// <param name="titulek">Nastavuje Titulek sestavy(a také defaultní název reportu v exportech)</param>
        /// <param name="titulekPopis">Popisek pod titulkem v reportu</param>
        /// <param name="sReportFileName">Předvolené jméno sestavy</param>

        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda,
                                        string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce,
                                        bool bOrientationPortrail, bool bZobrazitMoznosti, DataTable dt, bool bgrid, string ceskyVyraz,
                                        string jmenoSestavy, string titulek, string titulekPopis, LLReportData llData = null)
        {
            // Adds a null after-print handler and continues down the overload chain.
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate,
                  bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dt, bgrid, ceskyVyraz, jmenoSestavy, titulek, titulekPopis,
                 null, llData);
        }

        /// <summary>
        /// Jako predchozi, bez titulku a popisku: titulkem sestavy je popisek agendy.
        /// </summary>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda,
                                        string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce,
                                        bool bOrientationPortrail, bool bZobrazitMoznosti, DataTable dt, bool bgrid, string ceskyVyraz,
                                        string jmenoSestavy)
        {
            // The cast to LLReportData is what picks the overload with an EventHandler and
            // LLReportData as its last two parameters. Without it, the fifteenth argument could
            // also be read as the string[] summaryFields of the sixteen-parameter overload.
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate,
                  bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dt, bgrid, ceskyVyraz, jmenoSestavy, null, null,
                 null, (LLReportData)null);
        }

        /// <summary>
        /// Definuje jméno reportu Gridové sestavy z jeho pojmenování
        /// Doplňuje definici sestavy o potřebné údaje, potom spouští tisk
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="avSeznamSCudly"></param>
        /// <param name="sReportFileName">Předvolené jméno sestavy</param>
        /// <param name="bGeneralTemplate">Vyvolání pokusu o hledání sestavy v databázi</param>
        /// <param name="bZobrazitVsechnySloupce">Režim contextového reportu: Ukázat v sestavě pouze viditelné sloupce než vsechny zobrazitelné seznamu</param>
        /// <param name="bOrientationPortrail">True = Portrait, False = Landscape</param>
        /// <param name="bZobrazitMoznosti">Ukázat dialog nastavení</param>
        /// <param name="ceskyVyraz">Výraz v textové podobě pro tisk ve výstupu sestavy</param>
        /// <param name="jmenoSestavy">Premísťuje se do proměnné Y reportu do COSTVS</param>
        /// <param name="titulek">Nastavuje Titulek sestavy(a také defaultní název reportu v exportech)</param>
        /// <param name="titulekPopis">Popisek pod titulkem v reportu</param>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda,
                                        string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce,
                                        bool bOrientationPortrail, bool bZobrazitMoznosti, DataTable dt, bool bgrid, string ceskyVyraz,
                                        string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, LLReportData llData = null)
        {
            // summaryFields is null here, so the non-RDLC branch of the core overload falls back
            // to the list's own summary items.
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate,
                  bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dt, bgrid,
                  ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku,
                 null, llData);
        }

        /// <summary>
        /// Definuje jméno reportu Gridové sestavy z jeho pojmenování
        /// Doplňuje definici sestavy o potřebné údaje, potom spouští tisk
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="avSeznamSCudly"></param>
        /// <param name="sReportFileName">Předvolené jméno sestavy</param>
        /// <param name="bGeneralTemplate">Vyvolání pokusu o hledání sestavy v databázi</param>
        /// <param name="bZobrazitVsechnySloupce">Režim contextového reportu: Ukázat v sestavě pouze viditelné sloupce než vsechny zobrazitelné seznamu</param>
        /// <param name="bOrientationPortrail">True = Portrait, False = Landscape</param>
        /// <param name="bZobrazitMoznosti">Ukázat dialog nastavení</param>
        /// <param name="ceskyVyraz">Výraz v textové podobě pro tisk ve výstupu sestavy</param>
        /// <param name="jmenoSestavy">Premísťuje se do proměnné Y reportu do COSTVS</param>
        /// <param name="titulek">Nastavuje Titulek sestavy(a také defaultní název reportu v exportech)</param>
        /// <param name="titulekPopis">Popisek pod titulkem v reportu</param>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda,
                                        string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce,
                                        bool bOrientationPortrail, bool bZobrazitMoznosti, DataTable dt, bool bgrid, string ceskyVyraz,
                                        string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku,
                                        string[] summaryFields, LLReportData llData = null)
        {
            // Same wrapping as for the definition-based overloads. The caller's table becomes
            // table 0 of a new DataSet, and the core overload then renames and may replace that
            // table.
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(dt);
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate,
                   bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dataSet, bgrid,
                   ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku,
                   summaryFields, llData);
        }

        /// <summary>
        /// Definuje jméno reportu Gridové sestavy z jeho pojmenování
        /// Doplňuje definici sestavy o potřebné údaje, potom spouští tisk
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="avSeznamSCudly"></param>
        /// <param name="sReportFileName">Předvolené jméno sestavy</param>
        /// <param name="bGeneralTemplate">Vyvolání pokusu o hledání sestavy v databázi</param>
        /// <param name="bZobrazitVsechnySloupce">Režim contextového reportu: Ukázat v sestavě pouze viditelné sloupce než vsechny zobrazitelné seznamu</param>
        /// <param name="bOrientationPortrail">True = Portrait, False = Landscape</param>
        /// <param name="bZobrazitMoznosti">Ukázat dialog nastavení</param>
        /// <param name="ceskyVyraz">Výraz v textové podobě pro tisk ve výstupu sestavy</param>
        /// <param name="jmenoSestavy">Premísťuje se do proměnné Y reportu do COSTVS</param>
        /// <param name="titulek">Nastavuje Titulek sestavy(a také defaultní název reportu v exportech)</param>
        /// <param name="titulekPopis">Popisek pod titulkem v reportu</param>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda,
                                       string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce,
                                       bool bOrientationPortrail, bool bZobrazitMoznosti, DataSet dataSource, bool bgrid, string ceskyVyraz,
                                       string jmenoSestavy, string titulek, string titulekPopis, LLReportData llData = null)
        {
            // DataSet variant without an after-print handler.
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate,
                  bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dataSource, bgrid,
                  ceskyVyraz, jmenoSestavy, titulek, titulekPopis, null, llData);
        }

        /// <summary>
        /// Definuje jméno reportu Gridové sestavy z jeho pojmenování
        /// Doplňuje definici sestavy o potřebné údaje, potom spouští tisk
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="avSeznamSCudly"></param>
        /// <param name="sReportFileName">Předvolené jméno sestavy</param>
        /// <param name="bGeneralTemplate">Vyvolání pokusu o hledání sestavy v databázi</param>
        /// <param name="bZobrazitVsechnySloupce">Režim contextového reportu: Ukázat v sestavě pouze viditelné sloupce než vsechny zobrazitelné seznamu</param>
        /// <param name="bOrientationPortrail">True = Portrait, False = Landscape</param>
        /// <param name="bZobrazitMoznosti">Ukázat dialog nastavení</param>
        /// <param name="ceskyVyraz">Výraz v textové podobě pro tisk ve výstupu sestavy</param>
        /// <param name="jmenoSestavy">Premísťuje se do proměnné Y reportu do COSTVS</param>
        /// <param name="titulek">Nastavuje Titulek sestavy(a také defaultní název reportu v exportech)</param>
        /// <param name="titulekPopis">Popisek pod titulkem v reportu</param>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda,
                                       string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce,
                                       bool bOrientationPortrail, bool bZobrazitMoznosti, DataSet dataSource, bool bgrid, string ceskyVyraz,
                                       string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, LLReportData llData = null)
        {
            // DataSet variant with an after-print handler and no explicit summary fields.
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate,
                  bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dataSource, bgrid,
                  ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku, null, llData);
        }

        /// <summary>
        /// Definuje jméno reportu Gridové sestavy z jeho pojmenování
        /// Doplňuje definici sestavy o potřebné údaje, potom spouští tisk
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="avSeznamSCudly"></param>
        /// <param name="dataSource">Datová sada se kterou pracuje report. Použití namísto Get.DataTable</param>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda,
                                        string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce,
                                        bool bOrientationPortrail, bool bZobrazitMoznosti, DataSet dataSource, bool bgrid, string ceskyVyraz,
                                        string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, string[] summaryFields, LLReportData llData = null)
        {
            // Core list overload. It fills the definition from the list's grid settings, and for
            // RDLC grids it also builds columns, groups, sorting, row colouring and the row
            // filter. Then it dispatches exactly as the definition-based core does, except that
            // poTisku is passed as the after-print handler and there is no pre-print handler.
            try
            {
                // Collects the formula fields that end up in definiceSestavy.FormulaFields.
                Hashtable filterData = new Hashtable();

                /*
                 *  Příprava dat potřebných k nastavení report. šablony
                 */
                DefiniceSestavy definiceSestavy =
                    new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id, Environment.MachineName);
                definiceSestavy.IsGrid = bgrid;
                definiceSestavy.PathRpt = sReportFileName;
                definiceSestavy.GeneralTemplate = bGeneralTemplate;
                // Decides ReportFormat and side processing. The RDLC or non-RDLC branch taken
                // below depends on what this call sets.
                ReportUtility.SetSideProcessingAndFormat(ref definiceSestavy);

                // Only landscape is set explicitly. Portrait leaves the definition's default
                // orientation in place.
                if (!bOrientationPortrail)
                    definiceSestavy.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Landscape;
                definiceSestavy.ObecnaSestava = false;
                definiceSestavy.CisloSestavy = jmenoSestavy;

                if (ceskyVyraz != null && ceskyVyraz.Trim().Length > 0) Utility.AddFormulaField(filterData, "filter_k", "Filtr sestavy: " + ceskyVyraz.Trim());
                else Utility.AddFormulaField(filterData, "filter_k", "Filtr sestavy: žádný");

                if (avSeznamSCudly != null)
                {
                    if (avSeznamSCudly.PolozkyProGridReport != null)
                    {
                        // PolozkyProGridReport has two rows: row 0 holds field names and row 1
                        // their values, and the loop walks the second dimension. For example,
                        // {{"a","b"},{"1","2"}} adds a=1 and b=2.
                        string[,] p = avSeznamSCudly.PolozkyProGridReport;
                        for (int i = 0; i < p.GetLength(1); i++)
                            Utility.AddFormulaField(filterData, p[0, i].ToString(), p[1, i].ToString());
                    }
                }

                definiceSestavy.FormulaFields = filterData;

                // The agenda label is used as the title only when titulek is null. If the agenda
                // is null too, the title stays null.
                definiceSestavy.Titulek = titulek;
                if (titulek == null)
                    if (agenda != null)
                        definiceSestavy.Titulek = agenda.Label;

                definiceSestavy.TitulekPopis = titulekPopis;
                definiceSestavy.HaveFilter = false;
                definiceSestavy.HaveSort = false;
                definiceSestavy.HaveReport = true;
                definiceSestavy.ShowEmptyReport = false;

                // Column setup runs only for grid reports. Non-grid calls, such as the history
                // print, skip straight to the dispatch with the dataset unchanged.
                if (definiceSestavy.IsGrid == true)
                {
                    // --------------------------------- RDLC -------------------------------
                    if (definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.Rdlc))
                    {

                        GeneralReportRdlc generalReportRdlc1 = new GeneralReportRdlc();

                        const string sectionName = @"NastaveniAplikace\Sestavy";
                        // Both settings are read per user and machine from the report settings
                        // section. Only the exact lowercase string "true" switches them on; a
                        // blank value leaves the report defaults in place.
                        string fixedColumnWidthProp = AvCompConfigSingl.GetProperty(definiceSestavy.User_id, definiceSestavy.MachineName, sectionName + "\\AdjustColumnsToGridSize");
                        string gridShowColorProp = AvCompConfigSingl.GetProperty(definiceSestavy.User_id, definiceSestavy.MachineName, sectionName + "\\GridShowColor");
                        if (definiceSestavy.IsGrid == true) generalReportRdlc1.TypeOfReport = GeneralReportRdlc.ReportTypeEnum.Standard;
                        // nastavení nastavení
                        if (!string.IsNullOrWhiteSpace(fixedColumnWidthProp)) generalReportRdlc1.FixedColumnWidth = fixedColumnWidthProp.Equals("true");
                        generalReportRdlc1.ReportSections.PageHeader.Nadpis = definiceSestavy.Titulek;
                        generalReportRdlc1.JmenoSestavy = jmenoSestavy;
                        generalReportRdlc1.ShowFilterKriteriaOnReport = true;
                        generalReportRdlc1.ShowSortKriteriaOnReport = true;
                        generalReportRdlc1.SortKriteriaVisibleOnReport = true;
                        generalReportRdlc1.FilterKriteriaVisibleOnReport = true;
                        // Records whether the list's SQL panel carries a real filter, so that the
                        // grid filter added later is either appended to it or replaces it.
                        var isFilter = true;
                        // Zobraz/Schovej filtr na sestavě
                        generalReportRdlc1.FilterOnReport = (avSeznamSCudly.SqlPanelText == null) ? "" : avSeznamSCudly.SqlPanelText;
                        // A panel text of "1 = 1" (ignoring surrounding spaces), blank or null
                        // counts as no filter and is shown as "žádná".
                        if (generalReportRdlc1.FilterOnReport.Trim().Equals("1 = 1") || String.IsNullOrWhiteSpace(generalReportRdlc1.FilterOnReport))
                        {
                            generalReportRdlc1.FilterOnReport = "žádná";
                            isFilter = false;
                        }
                        generalReportRdlc1.ShowNumberOfRecords = true;
                        // nastavení sortu seznamu
                        string sSort = avSeznamSCudly.GetSort();
                        // The sort is split on commas, and only items that split into exactly two
                        // words on single spaces are added. The direction is Descending only for
                        // an exact "Desc" and Ascending otherwise. For example, "Cena Desc,Nazev"
                        // adds Cena descending only. "$" becomes "_" to match the renamed data
                        // columns.
                        if (!string.IsNullOrWhiteSpace(sSort))
                        {
                            foreach (var s in sSort.Split(','))
                            {
                                if (s.Split(' ').Length == 2)
                                {
                                    generalReportRdlc1.ColumnsToSort.Add(s.Split(' ')[0].Replace("$", "_"), s.Split(' ')[1] == "Desc" ? GeneralReportRdlc.SortDirection.Descending : GeneralReportRdlc.SortDirection.Ascending);
                                }
                            }
                            // Builds the sort text shown on the report. For example, "Cena Desc"
                            // becomes "Cena Sestupně". Column names are swapped for captions
                            // further on.
                            sSort = sSort.Trim().Replace(" Desc", " Sestupně").Replace(" Asc", " Vzestupně");
                        }
                        else sSort = "žádná";
                        List<string> sumaryFields = new List<string>();
                        // Summary items default to an empty list, so the Contains check below
                        // needs no null test.
                        if (avSeznamSCudly.GetSummaryItem() != null) sumaryFields = avSeznamSCudly.GetSummaryItem().ToList();
                        ;
                        // Columns, groups, colouring and filtering are prepared only for a dataset
                        // with exactly one table. Any other dataset reaches the report unchanged.
                        if (dataSource.Tables.Count == 1)
                        {
                            // nastavení databity pro report
                            foreach (DataColumn c in dataSource.Tables[0].Columns) { c.ColumnName = c.ColumnName.Replace("$", "_"); }
                            // Commits the table after the "$" to "_" renaming, which has to match
                            // the names used in the grid column array below.
                            dataSource.Tables[0].AcceptChanges();
                            // Layout of the grid column array as used here: row 0 holds the column
                            // name, row 1 the caption, row 2 the display position (negative means
                            // hidden), row 3 the sort text, row 4 the group position (negative
                            // means none) and row 6 the grid width.
                            string[,] columns = avSeznamSCudly.GetGridColumns();
                            var showColumnCount = 0;
                            for (int i = 0; i < columns.GetLength(1); i++)
                            {
                                // Counts the visible columns and renames "$" to "_" in the name
                                // row, so that dictionary keys match the data columns.
                                if (Int16.Parse(columns[2, i]) >= 0) showColumnCount++;
                                columns[0, i] = columns[0, i].Replace("$", "_");
                            }

                            // For each position from 0 up to the visible count, the inner loop
                            // finds the column holding that position, so report columns follow
                            // grid order. For example, positions A=2, B=-1, C=0, D=1 give a count
                            // of 3 and the order C, D, A. A position at or above the count never
                            // matches and is left out.
                            for (int i = 0; i < showColumnCount; i++)
                            {
                                for (int j = 0; j < columns.GetLength(1); j++)
                                {
                                    if (i == Int16.Parse(columns[2, j]))
                                    {
                                        // ColumnsMapping and ColumnMapping map the data column
                                        // name to the caption shown in the header.
                                        generalReportRdlc1.ColumnsMapping.Add(columns[0, j], columns[1, j]);
                                        var column = new GeneralReportRdlc.ColumnDefinition();
                                        column.ColumnMapping.Add(columns[0, j], columns[1, j]);
                                        column.Type = dataSource.Tables[0].Columns[columns[0, j]].DataType;
                                        // A column listed among the summary items is summed.
                                        if (sumaryFields.Contains(columns[0, j])) column.Aggregate = GeneralReportRdlc.Aggregate.Sum;
                                        if (!string.IsNullOrWhiteSpace(columns[3, j]))
                                        {
                                            // Only "Asc", "Ascending", "Desc" and "Descending" set
                                            // a direction. Any other non-blank text leaves the
                                            // ColumnDefinition default.
                                            switch (columns[3, j])
                                            {
                                                case "Asc":
                                                case "Ascending":
                                                    column.SortDirection = GeneralReportRdlc.SortDirection.Ascending;
                                                    break;
                                                case "Desc":
                                                case "Descending":
                                                    column.SortDirection = GeneralReportRdlc.SortDirection.Descending;
                                                    break;
                                            }
                                        }
                                        else column.SortDirection = GeneralReportRdlc.SortDirection.None;

                                        if (generalReportRdlc1.FixedColumnWidth)
                                        {

                                            // The width is 0.75 of the grid width, rounded by
                                            // Convert.ToInt32 to the nearest even integer on a
                                            // tie. For example, 150 gives 112.5 and then 112, and
                                            // 120 gives 90. double.Parse follows the current
                                            // culture.
                                            double zprava = 0.75 * (double.Parse(columns[6, j]));
                                            column.Width = Convert.ToInt32(zprava);

                                        }



                                        generalReportRdlc1.ReportColumnDefinition.Add(columns[0, j], column);
                                        // Replaces "name " with "caption " in the displayed sort
                                        // text. For example, "Cena Sestupně" becomes "Cena s DPH
                                        // Sestupně" when that is the caption.
                                        sSort = sSort.Replace(columns[0, j] + " ", columns[1, j] + " ");

                                    }
                                }
                            }


                            //tady se resi podminka ne indexu<0,pridal jsem dalpo
                            //dico naplnit sloupci
                            Dictionary<int, String> group = new Dictionary<int, String>();
                            // Group columns get a definition whose caption is the column name
                            // itself, and they are collected by group position for ordering.
                            for (int i = 0; i < columns.GetLength(1); i++)
                            {
                                if (Int16.Parse(columns[4, i]) >= 0)
                                {
                                    // Two columns with the same group position make Dictionary.Add
                                    // throw ArgumentException. That exception is handled by the
                                    // general catch below.
                                    group.Add(Int32.Parse(columns[4, i]), columns[0, i]);

                                    generalReportRdlc1.ColumnsMapping.Add(columns[0, i], columns[0, i]);
                                    var column = new GeneralReportRdlc.ColumnDefinition();
                                    column.ColumnMapping.Add(columns[0, i], columns[0, i]);
                                    column.Type = dataSource.Tables[0].Columns[columns[0, i]].DataType;
                                    if (!string.IsNullOrWhiteSpace(columns[3, i])) //nastav poradi
                                    {
                                        switch (columns[3, i])
                                        {
                                            case "Asc":
                                            case "Ascending":
                                                column.SortDirection = GeneralReportRdlc.SortDirection.Ascending;

                                                break;
                                            case "Desc":
                                            case "Descending":

                                                column.SortDirection = GeneralReportRdlc.SortDirection.Descending;
                                                break;


                                        }

                                    }


                                    generalReportRdlc1.ReportColumnDefinition.Add(columns[0, i], column);


                                }
                            }

                            //abychom mohli udelat serazeni dat ve  from GeneralReportRdlc podle pozice, musime vytvorit serazeny slovnik                          
                            IOrderedEnumerable<KeyValuePair<int, string>> sortedGroups = from grp in @group orderby grp.Key select grp;
                            // Groups are added in ascending group position. For example, {1:
                            // "Okres", 0: "Kraj"} adds Kraj first and then Okres.
                            foreach (var item in sortedGroups)
                            {
                                //cilem foreache je naplnit serazeny slovnik generalReportRdlc1.ReportGroupDefinition, podle pozice
                                var column = generalReportRdlc1.ReportColumnDefinition[item.Value];
                                // Each group takes its aggregate and sort direction from its
                                // column definition, with default header and footer sections.
                                generalReportRdlc1.ReportGroupDefinition.Add(item.Value, new GeneralReportRdlc.GroupDefinition(new GeneralReportRdlc.SectionGroupFooter(), new GeneralReportRdlc.SectionGroupHeader(), column.Aggregate, column.SortDirection, null, true));
                            }

                            // Row colouring needs the GridShowColor setting to be "true" and the
                            // list to have at least one ColorStyles entry.
                            if (!string.IsNullOrWhiteSpace(gridShowColorProp))
                            {
                                if (gridShowColorProp.Equals("true"))
                                {
                                    //pokud existuje alespoň jedna vlastnost pro zobrazení barvy pro seznam
                                    if (avSeznamSCudly.ColorStyles != null)
                                    {

                                        var backgroundColor = "";
                                        // Innermost fallback that alternates detail colours.
                                        // RowNumber(Nothing) Mod 2 is nonzero on odd rows, which
                                        // get BackgroundColor; even rows get
                                        // BackgroundColorAlternate.
                                        var iif = "iif(RowNumber(Nothing) Mod 2, \"" + ColorTranslator.ToHtml(generalReportRdlc1.ReportSections.TableDetail.BackgroundColor) + "\", \"" + ColorTranslator.ToHtml(generalReportRdlc1.ReportSections.TableDetail.BackgroundColorAlternate) + "\")";
                                        // Builds one nested IIf walking backwards through
                                        // ColorStyles. Each step replaces the quoted placeholder
                                        // with the next IIf, and the first style finally replaces
                                        // it with the alternating colour. With styles S0 and S1
                                        // the result is =IIf(S1,"c1",IIf(S0,"c0",iif(...))), so
                                        // the last style in the array is tested first.
                                        for (int i = avSeznamSCudly.ColorStyles.Length - 1; i > -1; i--)
                                        {
                                            var columnName = avSeznamSCudly.ColorStyles[i].ColumnName;
                                            // A column named in a condition but not yet in the
                                            // report is added hidden with width 0, so the Fields!
                                            // reference in the expression still resolves.
                                            if (!generalReportRdlc1.ReportColumnDefinition.ContainsKey(columnName))
                                            {
                                                //tady se muže stát,že použiji jen pro jednu podmínku stejný data, mnoho tvostí toho nenaděla tak beru že je ok.
                                                var column = new GeneralReportRdlc.ColumnDefinition();
                                                column.ColumnMapping.Add(columnName, columnName);
                                                column.Type = dataSource.Tables[0].Columns[columnName].DataType;
                                                column.ShowInReport = false;
                                                column.Width = 0;
                                                generalReportRdlc1.ReportColumnDefinition.Add(columnName, column);
                                            }
                                            // Maps the colour condition enum to its comparison
                                            // operator; see returnCondition.
                                            var condition = returnCondition(avSeznamSCudly.ColorStyles[i].Podminka);
                                            // Quoted marker left in the expression where the next,
                                            // lower-priority condition will be inserted.
                                            var features = "\"preplacni\"";
                                            var hodnota1 = "";
                                            if (avSeznamSCudly.ColorStyles[i].Hodnota1 != null) hodnota1 = avSeznamSCudly.ColorStyles[i].Hodnota1.ToString();
                                            var isNothing = "";
                                            // For "<>" with a null or DBNull value, the comparison
                                            // is replaced by an IsNothing test on the field, with
                                            // empty operator and value.
                                            if (condition.Equals("<>"))
                                            {
                                                if (avSeznamSCudly.ColorStyles[i].Hodnota1 == DBNull.Value || avSeznamSCudly.ColorStyles[i].Hodnota1 == null)
                                                {
                                                    hodnota1 = "";
                                                    isNothing = "IsNothing";
                                                    condition = "";
                                                }
                                            }

                                            // For "=" with a null or DBNull value, the comparison
                                            // is replaced by a Not IsNothing test on the field.
                                            if (condition.Equals("="))
                                            {
                                                if (avSeznamSCudly.ColorStyles[i].Hodnota1 == DBNull.Value || avSeznamSCudly.ColorStyles[i].Hodnota1 == null)
                                                {
                                                    hodnota1 = "";
                                                    isNothing = "Not IsNothing";
                                                    condition = "";
                                                }
                                                else
                                                {
                                                    // Strings are wrapped in quotes, so abc becomes
                                                    // "abc". Booleans are lowercased, so True becomes
                                                    // true. Other values keep their ToString text.
                                                    if (avSeznamSCudly.ColorStyles[i].Hodnota1 is string)
                                                    {
                                                        hodnota1 = "\"" + hodnota1 + "\"";
                                                    }
                                                    else if (avSeznamSCudly.ColorStyles[i].Hodnota1 is bool)
                                                    {
                                                        hodnota1 = hodnota1.ToLower();
                                                    }
                                                }
                                            }

                                            // The last style starts the expression with a leading
                                            // "=".
                                            if (i == avSeznamSCudly.ColorStyles.Length - 1)
                                            {
                                                // In the IsNothing form the placeholder sits in the
                                                // true branch and the colour in the false branch, so
                                                // the colour applies when the field has a value. For
                                                // example: =IIf(IsNothing(Fields!A.Value)
                                                // ,"preplacni","#FF0000").
                                                if (isNothing.Equals("IsNothing"))
                                                {
                                                    backgroundColor =
                                                      string.Format(
                                                          "=IIf(" + isNothing + "(Fields!{0}.Value) " + condition + " {3},{4},\"{1}\")",
                                                          columnName,
                                                          ColorTranslator.ToHtml(avSeznamSCudly.ColorStyles[i].Barva),
                                                          condition,
                                                          hodnota1,
                                                          features,
                                                          isNothing);
                                                }
                                                else
                                                {
                                                    backgroundColor =
                                                      string.Format(
                                                          "=IIf(" + isNothing + "(Fields!{0}.Value) " + condition + " {3},\"{1}\",{4})",
                                                          columnName,
                                                          ColorTranslator.ToHtml(avSeznamSCudly.ColorStyles[i].Barva),
                                                          condition,
                                                          hodnota1,
                                                          features,
                                                          isNothing);
                                                }
                                            }
                                            else
                                            {
                                                // Every style after the first one built fills the
                                                // existing placeholder with its own IIf, which
                                                // carries a new placeholder for the style that
                                                // follows.
                                                if (isNothing.Equals("IsNothing"))
                                                {
                                                    backgroundColor = backgroundColor.Replace
                                                         (features,
                                                         string.Format(
                                                             "IIf(" + isNothing + "(Fields!{0}.Value) " + condition + " {3},{4},\"{1}\")",
                                                             columnName,
                                                             ColorTranslator.ToHtml(avSeznamSCudly.ColorStyles[i].Barva),
                                                             condition,
                                                             hodnota1,
                                                             features, isNothing));
                                                }
                                                else
                                                {
                                                    backgroundColor = backgroundColor.Replace
                                                         (features,
                                                         string.Format(
                                                             "IIf(" + isNothing + "(Fields!{0}.Value) " + condition + " {3},\"{1}\",{4})",
                                                             columnName,
                                                             ColorTranslator.ToHtml(avSeznamSCudly.ColorStyles[i].Barva),
                                                             condition,
                                                             hodnota1,
                                                             features, isNothing));
                                                }
                                            }

                                            // The first style is processed last, so its
                                            // replacement closes the chain with the alternating
                                            // row colour.
                                            if (i == 0)
                                            {
                                                backgroundColor = backgroundColor.Replace(features, iif);
                                            }
                                        }
                                        // Set only when some expression was built. An empty
                                        // ColorStyles array leaves the loop unrun and the default
                                        // detail colours in place.
                                        if (!string.IsNullOrWhiteSpace(backgroundColor)) 
                                        generalReportRdlc1.ReportSections.TableDetail.BackgroundColorExpression = backgroundColor;
                                    }
                                }
                            }

                            // Sort columns that are not report columns are added hidden with width
                            // 0, so sorting can still use them. Their caption is looked up in the
                            // grid column array, and the name itself is used if none is found.
                            foreach (string columnName in generalReportRdlc1.ColumnsToSort.Keys)
                            {
                                var popisek = columnName;
                                if (!generalReportRdlc1.ReportColumnDefinition.ContainsKey(columnName))
                                {
                                    for (int i = 0; i < columns.GetLength(1); i++)
                                    {
                                        if (columns[0, i] == columnName)
                                        {
                                            popisek = columns[1, i];
                                            break;
                                        }
                                    }
                                    var column = new GeneralReportRdlc.ColumnDefinition();
                                    column.ColumnMapping.Add(columnName, popisek);
                                    column.Type = dataSource.Tables[0].Columns[columnName].DataType;
                                    column.ShowInReport = false;
                                    column.Width = 0;
                                    generalReportRdlc1.ReportColumnDefinition.Add(columnName, column);
                                    sSort = sSort.Replace(columnName, popisek);
                                }

                            }

                            // Prefix placed before summed values.
                            generalReportRdlc1.SumPrefix = "Σ ";
                            generalReportRdlc1.SortKriteriaOnReport = sSort;

                            // "$" is replaced by "_" so that the filter uses the same column names
                            // as the renamed table.
                            string filterstring = (string.IsNullOrWhiteSpace(avSeznamSCudly.GetFilter())) ? "" : avSeznamSCudly.GetFilter().Replace("$", "_");

                            string cSfilterstringcs = null;
                            // Filters the rows here before the data reaches the report. When
                            // nothing matches, Clone gives an empty table with the same columns,
                            // because CopyToDataTable throws on an empty set of rows.
                            if (!string.IsNullOrWhiteSpace(filterstring))
                            {
                                //sestaveni filteru pro tabulku
                                DataRow[] filteredRows = dataSource.Tables[0].Select(filterstring);
                                DataTable dt = filteredRows.Length > 0 ? filteredRows.CopyToDataTable() : dataSource.Tables[0].Clone();

                                // The original table is removed and the filtered copy becomes the
                                // only table, so the names set below apply to that copy.
                                dataSource.Tables.Clear(); //smazani tabulky
                                dataSource.Tables.Add(dt);
                                //pro exact filter na reportu                                  
                                cSfilterstringcs = ReportUtility.vratCSSynataxi(filterstring.Trim());

                                // Swaps each column name that is surrounded by spaces for its
                                // caption in the readable filter text. Names at the very start or
                                // end of the text, or next to brackets, stay unchanged.
                                foreach (string columnName in generalReportRdlc1.ReportColumnDefinition.Keys) 
                                {
                                    var column = generalReportRdlc1.ReportColumnDefinition[columnName];

                                    cSfilterstringcs = cSfilterstringcs.Replace(" " + columnName + " ", " " + column.ColumnMapping[columnName] + " ");
                                }

                                // A real panel filter and the grid filter are joined with " a
                                // zároveň ". Otherwise the grid filter text replaces "žádná".
                                generalReportRdlc1.FilterOnReport = (isFilter) 
                                    ? generalReportRdlc1.FilterOnReport + " a zároveň " + cSfilterstringcs : cSfilterstringcs;
                            }
                              // Fixed dataset and table names given to the data for the RDLC
                              // report.
                              dataSource.DataSetName = "Dataset";
                              dataSource.Tables[0].TableName = "DataTable";

                        }
                        // The source is attached even when the dataset does not have exactly one
                        // table, in which case none of the column setup above was done.
                        generalReportRdlc1.ReportSource = dataSource; 
                        definiceSestavy.GeneralReportRdlc = generalReportRdlc1;
                    }
                    //--------------------------------- NE RDLC -------------------------------
                    else
                    {
                        // Reads the GeneralReport, changes it and writes it back, so the changes
                        // reach the definition whether the property hands out a copy or the same
                        // object.
                        GeneralReport g = definiceSestavy.GeneralReport;
                        if (avSeznamSCudly != null)
                        {
                            g.GridDataSetting = avSeznamSCudly.GetGridColumns();
                            g.GridDataFilter = avSeznamSCudly.GetFilter();
                            g.GridDataSort = avSeznamSCudly.GetSort();
                            g.AgendaDataFilter = avSeznamSCudly.SqlPanelText;
                            // An explicit summaryFields argument wins over the list's summary
                            // items.
                            if (summaryFields == null) summaryFields = avSeznamSCudly.GetSummaryItem();
                            g.SummaryFields = summaryFields;
                        }

                        g.GridShowAllColumns = bZobrazitVsechnySloupce;
                        definiceSestavy.GeneralReport = g;
                    }

                }
                
                // Same dispatch as the definition-based core. Here poTisku fills the after-print
                // slot of PrepareTabsAndForms, and there is no pre-print handler.
                if (!HlavniTrida.Instance.BezimSWebovymRozhranim)
                {
                    frmReports f = new frmReports(agenda);
                    f.PrepareTabsAndForms(ref definiceSestavy, dataSource, poTisku, null, llData);
                    if (!definiceSestavy.HaveSort && !definiceSestavy.HaveFilter)
                        f.AvReportTab_SelectedIndexChanged(null, null);

                    if (definiceSestavy.ReportOutput.Equals(ReportUtility.ReportOutputs.Siroka))
                        f.ShowAsForm(agenda);
                }
                else
                {
                    parametryProWebAkci(agenda, definiceSestavy, dataSource);
                }
            }
            catch (EmptyReport ex)
            {
                //V situaci, že systém nezná cestu ke generovanému reportu, tak se obeti nezdaří
                AvMessageBox.Show(ex.Message, "Tisk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                // Reports the error with the current session id and login name and the agenda.
                CYVETOErrors.UserErrors(exception, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, agenda);
            }
        }

        /// <summary>
        /// Rychlý tisk historie.
        /// </summary>
        /// <param name="Agenda"></param>
        /// <param name="ProcName"></param>
        /// <param name="UID"></param>
        public static void TiskHistorie(PraAgenda Agenda, string ProcName, string UID)
        {
            // Without an object table no parameters are sent, so "tisk" is not set either.
            TiskHistorie(Agenda, ProcName, null, null, UID);
        }

        /// <summary>
        /// Rychlý tisk historie.
        /// </summary>
        /// <param name="Agenda"></param>
        /// <param name="ProcName"></param>
        /// <param name="historicObjectTable"></param>
        /// <param name="UID"></param>
        public static void TiskHistorie(PraAgenda Agenda, string ProcName, string historicObjectTable, string popisObjektu, string UID)
        {
            // Template used when the history is printed through ReportGrid rather than as RDLC.
            const string sReportFileName = "GeneralHist.rpt";
            // A new, empty list is passed to ReportGrid. Because bgrid is false there, the
            // grid-column branch that reads the list is skipped, though its PolozkyProGridReport
            // is still checked.
            AvSeznamSCudly avSeznamSCudlyHist = new AvSeznamSCudly();

            CYVETODataProviderParameters parametersOfLocaliza = new CYVETODataProviderParameters();
            // The object, its description and tisk=1 are sent only when an object table is given.
            if (historicObjectTable != null)
            {
                parametersOfLocaliza.Add("object", historicObjectTable);
                parametersOfLocaliza.Add("popisek", popisObjektu);
                parametersOfLocaliza.Add("tisk", 1);
            }
            // Loads the history rows by procedure name for the session and UID, without a where
            // clause.
            DataTable datTable = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(ProcName, Session.Current.ID, UID, null, parametersOfLocaliza);

            var definiceSestavy = new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id, Environment.MachineName);
            const string sectionName = @"NastaveniAplikace\Sestavy";
            // ReportFormatGrid is read per user and machine. Only the exact value "rdlc" selects
            // the RDLC history.
            string showGridReportByRdlc = AvCompConfigSingl.GetProperty(definiceSestavy.User_id, definiceSestavy.MachineName, sectionName + "\\ReportFormatGrid");
            // In this overload RDLC is also limited to the procedure name "chistoryshow", compared
            // case-insensitively. Any other procedure takes the .rpt route even when RDLC is
            // configured.
            if (!string.IsNullOrWhiteSpace(showGridReportByRdlc) && showGridReportByRdlc.Equals("rdlc") && ProcName.ToLower().Equals("chistoryshow"))
            {
                var generalReport = preparePrintHistoryRdlc(popisObjektu, Agenda, datTable);
                GenerateReportRdlc(Agenda, generalReport);
                definiceSestavy = null;
            }
            else
            {
                // Arguments: no database template lookup, all columns, portrait, no options dialog
                // and bgrid false, so no column setup is done for the history data.
                ReportGrid(avSeznamSCudlyHist, Agenda, sReportFileName, false,
                        true, true, false, datTable, false, null, null, null, null);

                // Disposes the list after ReportGrid has returned, that is, after the form has
                // been prepared and possibly shown.
                avSeznamSCudlyHist.Dispose();
                avSeznamSCudlyHist = null;
            }
        }
        
        /// <summary>
        /// Rychlý tisk historie.
        /// </summary>
        /// <param name="Agenda">Agenda, jejiž nadpis poslouží jako titulek </param>
        /// <param name="ProcName"></param>
        /// <param name="historicObjectTable"></param>
        /// <param name="popisObjektu">Text na nový řádek</param>
        /// <param name="UID"></param>
        public static void TiskHistorie(PraAgenda Agenda, string ProcName, string historicObjectTable, string popisObjektu, string UID, string nazevObjektu)
        {
            // Chains with a null where, which makes "tisk" 1 when an object table is given.
            TiskHistorie(Agenda, ProcName, historicObjectTable, popisObjektu, UID, nazevObjektu, null);
        }
        
        /// <summary>
        /// Rychlý tisk historie.
        /// </summary>
        /// <param name="Agenda">Agenda, jejiž nadpis poslouží jako titulek </param>
        /// <param name="ProcName"></param>
        /// <param name="historicObjectTable"></param>
        /// <param name="popisObjektu">Text na nový řádek</param>
        /// <param name="UID"></param>
        /// <param name="where">Zvolený where</param>
        public static void TiskHistorie(PraAgenda Agenda, string ProcName, string historicObjectTable, string popisObjektu,
            string UID, string nazevObjektu, string where)
        {
            AvSeznamSCudly avSeznamSCudlyHist = new AvSeznamSCudly();

            CYVETODataProviderParameters parametersOfLocaliza = new CYVETODataProviderParameters();
            if (historicObjectTable != null)
            {
                parametersOfLocaliza.Add("object", historicObjectTable);
                parametersOfLocaliza.Add("popisek", popisObjektu);
                parametersOfLocaliza.Add("nazev", nazevObjektu);
                // tisk is 1 without a where clause and 2 with one. An empty string counts as no
                // where clause.
                parametersOfLocaliza.Add("tisk", string.IsNullOrEmpty(where) ? 1 : 2);
            }
            // Unlike the simpler overload, the where clause is passed on to the data call.
            DataTable datTable = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(ProcName,
                Session.Current.ID, UID, where, parametersOfLocaliza);

            var definiceSestavy = new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id, Environment.MachineName);
            const string sectionName = @"NastaveniAplikace\Sestavy";
            string showGridReportByRdlc = AvCompConfigSingl.GetProperty(definiceSestavy.User_id, definiceSestavy.MachineName, sectionName + "\\ReportFormatGrid");
            // Here "rdlc" alone selects RDLC history, with no check on the procedure name.
            if (!string.IsNullOrWhiteSpace(showGridReportByRdlc) && showGridReportByRdlc.Equals("rdlc"))
            {
                var generalReport = preparePrintHistoryRdlc(popisObjektu, Agenda, datTable);
                GenerateReportRdlc(Agenda, generalReport);
                definiceSestavy = null;
            }
            else
            {
                // Same fixed arguments as the simpler overload: no template lookup, all columns,
                // portrait, no dialog, non-grid.
                ReportGrid(avSeznamSCudlyHist, Agenda, "GeneralHist.rpt", false,
                    true, true, false, datTable, false, null, null, null, null);

                avSeznamSCudlyHist.Dispose();
                avSeznamSCudlyHist = null;
            }
        }

        /// <summary>
        /// Rychlý tisk obsahu ITreeViewSeVsemaVlastnostma (členovského TreeView).
        /// </summary>
        /// <param name="tree">Strom, ze kterého se obsah bere.</param>
        /// <param name="agenda"></param>
        public static void TiskTree(ITreeViewSeVsemaVlastnostma tree, PraAgenda agenda)
        {
            // Prints the tree without a report name.
            TiskTree(tree, agenda, null);
        }

        /// <summary>
        /// Flattens the tree into one row per node holding the node's path segments. For RDLC it
        /// turns every path column except the last into a group, so the tree shows through nested
        /// group headers while the table sections are hidden. Otherwise it prints the flat table
        /// through Tree.rpt.
        /// </summary>
        public static void TiskTree(ITreeViewSeVsemaVlastnostma tree, PraAgenda agenda, string jmenoSestavy)
        {
            DataSet ds = new DataSet();
            // Ten string columns, Node0 to Node9, so a node path can have at most ten segments. A
            // deeper path makes the row indexer in PrepareDataTree throw. That happens here,
            // outside any try, so it reaches the caller.
            DataTable dt = new DataTable("Tree");

            #region vtvoření DataTable

            //vytvoření sloupců
            for (int i = 0; i < 10; i++)
                dt.Columns.Add("Node" + i.ToString(), System.Type.GetType("System.String"));

            //vyplnění stromu z datasetu dt a naplní se pole col a row
            PrepareDataTree(tree.CYVETOTreeView.CYVETONodes, dt);
            #endregion

            // Tree.rpt is only used on the non-RDLC route.
            var definiceSestavy = new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id, Environment.MachineName);
            definiceSestavy.PathRpt = "Tree.rpt";
            definiceSestavy.CisloSestavy = jmenoSestavy;

            definiceSestavy.GeneralTemplate = false;

            // The title comes from NadpisNadAgendou only when both the agenda and that value are
            // non-null.
            if (agenda != null)
                if (agenda.NadpisNadAgendou != null)
                    definiceSestavy.Titulek = agenda.NadpisNadAgendou;

            // Frames and grid lines are switched off, and the GeneralReport is written back to the
            // definition.
            GeneralReport g = definiceSestavy.GeneralReport;
            g.ShowReportFrames = false;
            g.ShowReportGrid = false;
            definiceSestavy.GeneralReport = g;

            definiceSestavy.HaveFilter = false;
            definiceSestavy.HaveSort = false;
            definiceSestavy.HaveReport = true;
            definiceSestavy.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Portrait;

            // IsTree is set before the format is chosen, and the RDLC branch reads it again to
            // pick the tree report type.
            definiceSestavy.IsTree = true;
            ReportUtility.SetSideProcessingAndFormat(ref definiceSestavy);
            if (definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.Rdlc))
            {
                // poradi numbers the rows 0, 1, 2 and so on in the order PrepareDataTree added
                // them. It is the last column, so it later receives an ascending sort that keeps
                // that tree order.
                dt.Columns.Add("poradi", typeof(int));
                dt.AcceptChanges();
                int j = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    dr["poradi"] = j;
                    j++;
                }

                dt.AcceptChanges();

                var deleteColumns = new List<string>();
                // Drops every column with no non-null value. For example, a tree three levels deep
                // keeps Node0, Node1, Node2 and poradi. poradi always has values, so it stays
                // last.
                foreach (DataColumn c in dt.Columns)
                {
                    dt.DefaultView.RowFilter = string.Format("{0} is not null", c.ColumnName);
                    if (dt.DefaultView.Count == 0) deleteColumns.Add(c.ColumnName);
                }
                foreach (var deleteColumn in deleteColumns)
                { dt.Columns.Remove(deleteColumn); }
                dt.AcceptChanges();
                ds.Tables.Add(dt);

                GeneralReportRdlc generalReport = new GeneralReportRdlc();
                generalReport.ReportSections.PageHeader.Nadpis = definiceSestavy.Titulek;
                generalReport.JmenoSestavy = jmenoSestavy;

                generalReport.ShowFilterKriteriaOnReport = false;
                generalReport.ShowSortKriteriaOnReport = false;
                generalReport.SortKriteriaVisibleOnReport = false;
                generalReport.FilterKriteriaVisibleOnReport = false;
                generalReport.ShowNumberOfRecords = false;
                if (definiceSestavy.IsTree == true) generalReport.TypeOfReport = GeneralReportRdlc.ReportTypeEnum.Tree;
                generalReport.ReportSource = ds;

                // nastavení databity pro report
                int columnCount = 0;
                // Every column except the last becomes a group, and the last one, poradi after the
                // cleanup, gets an ascending sort instead.
                foreach (DataColumn c in dt.Columns)
                {
                    columnCount++;
                    generalReport.ColumnsMapping.Add(c.ColumnName, c.ColumnName);
                    GeneralReportRdlc.ColumnDefinition column = new GeneralReportRdlc.ColumnDefinition();
                    column.ColumnMapping.Add(c.ColumnName, c.ColumnName);
                    column.Type = c.DataType;
                    if (dt.Columns.Contains("poradi") && c.ColumnName == "poradi")
                    { column.Width = 1; }
                    else
                    {

                        // Path columns share 500 units in portrait or 680 in landscape, split with
                        // integer division over all columns except poradi. For example, four
                        // columns give 500/3 = 166. The orientation checked is the new
                        // GeneralReportRdlc's, which this method never sets.
                        if (generalReport.ReportPaperOrientation.Equals(ReportUtility.ReportPaperOrientations.Portrait))
                            column.Width = 500 / (dt.Columns.Count - 1);
                        else column.Width = 680 / (dt.Columns.Count - 1);
                    }


                    //default nastaveni groupdefinice
                    var footer = new GeneralReportRdlc.SectionGroupFooter();
                    // Group footers are suppressed with zero height, so only the headers show the
                    // tree levels.
                    footer.Supress = true;
                    footer.Height = 0;
                    var header = new GeneralReportRdlc.SectionGroupHeader();
                    //background
                    header.BackgroundColor = Color.White;
                    // Group padding and height apply to each level header.
                    header.GroupPadding = 20;
                    header.Height = 5;
                    //font
                    header.Font = new Font("Arial", 8);
                    generalReport.GroupDefinitionStyle.GroupHeader.BackgroundColor = Color.White;
                    generalReport.GroupDefinitionStyle.GroupFooter.BackgroundColor = Color.White;
                    //aktuální nastavení groupdefinice
                    if (columnCount < dt.Columns.Count)
                    {
                        // The group key is the column name and there is no aggregate. The last
                        // argument differs from the grid groups, which pass true.
                        generalReport.ReportGroupDefinition.Add(c.ColumnName, new GeneralReportRdlc.GroupDefinition(footer, header, GeneralReportRdlc.Aggregate.Nothing, GeneralReportRdlc.SortDirection.None, null, false));
                    }
                    else
                    {
                        // Applies to the last column only, which is poradi once the empty columns
                        // are gone.
                        column.SortDirection = GeneralReportRdlc.SortDirection.Ascending;
                    }
                    generalReport.ReportColumnDefinition.Add(c.ColumnName, column);
                }


                //sekce headr v reportu se ukrije
                generalReport.ReportSections.TableHeader.Supress = true;
                // Header, detail and footer sections are suppressed at height 1, so the printed
                // tree consists only of group headers.
                generalReport.ReportSections.TableHeader.Height = 1;
                //sekce detail v reportu se ukrije
                generalReport.ReportSections.TableDetail.Supress = true;
                generalReport.ReportSections.TableDetail.Height = 1;
                //sekce footer v reportu se ukrije               
                generalReport.ReportSections.TableFooter.Supress = true;
                generalReport.ReportSections.TableFooter.Height = 1;

                // Passing the prepared definition makes GenerateReportRdlc reuse it, keeping
                // title, report name and IsTree. It then forces RDLC format and sends ds on to
                // ReportGrid.
                GenerateReportRdlc(agenda, definiceSestavy, generalReport);
            }
            else ReportGrid(agenda, definiceSestavy, dt);
        }

        #endregion

        #region helpers

        /// <summary>
        /// Simulace rekurze pro sestavení stromu do datasetu.
        /// </summary>
        /// <param name="nodes">Nody.</param>
        /// <param name="dataTableTree">Datový zdroj stromu.</param>
        private static void PrepareDataTree(ITreeViewNode[] nodes, DataTable dataTableTree)
        {
            // Walks depth-first, sorting each level by Text and adding each node before its
            // children. For example, top nodes B (with child B1) and A give the rows A, B, B1.
            foreach (ITreeViewNode node in nodes.OrderBy(x => x.Text))
            {
                // Splits the node's full path at backslashes. For example, "Kraj\Okres" fills
                // Node0 with "Kraj" and Node1 with "Okres".
                col = node.CYVETOFullPath().Split(Convert.ToChar("\\"));
                dr = dataTableTree.NewRow();

                // Columns beyond the path length stay DBNull. TiskTree relies on that to drop
                // levels no node reaches.
                for (int i = 0; i < col.Length; i++)
                    dr[i] = col[i];

                dataTableTree.Rows.Add(dr);

                // Recurses only into nodes that have children.
                if (node.CYVETONodes.Count() > 0)
                    PrepareDataTree(node.CYVETONodes, dataTableTree);
            }
        }

        /// <summary>
        /// Předávání parametrů pro report z Intranetu.
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="definiceSestavy"></param>
        /// <param name="dsSource"></param>
        private static void parametryProWebAkci(PraAgenda agenda, DefiniceSestavy definiceSestavy, DataSet dsSource)
        {
            // The web control receives a two-element array holding the definition first and the
            // dataset second.
            object[] param = new object[2];
            param[0] = definiceSestavy;
            param[1] = dsSource;
            agenda.WebovaNadstavba.ParametryProAkci = (param);
            // Names the user control that the web add-on should load for this action.
            agenda.WebovaNadstavba.WusrControlProAkci = "Sestavy/wusrObecnaSestava.ascx";
        }

        /// <summary>
        /// Builds a fixed-layout history report. datHistory must contain the columns property,
        /// staraHodnota, novaHodnota, cas, login, loginZastupovanyUzivatel, jmenoObjektu and
        /// poradoveCisloZmeny. A missing column makes Columns[name] return null, and reading its
        /// DataType then throws.
        /// </summary>
        private static GeneralReportRdlc preparePrintHistoryRdlc(string popisObjektu, PraAgenda agenda, DataTable datHistory)
        {
            GeneralReportRdlc generalReport = new GeneralReportRdlc();
            // The title is "Historie: " followed by the agenda heading, or just "Historie:"
            // without an agenda.
            if (agenda != null)
                generalReport.ReportSections.PageHeader.Nadpis = $"Historie: {agenda.NadpisNadAgendou}";
            else generalReport.ReportSections.PageHeader.Nadpis = "Historie:";

            DataSet ds = new DataSet("Dataset");
            // The caller's table is renamed and added to the new dataset itself rather than
            // copied.
            datHistory.TableName = "Datatable";
            ds.Tables.Add(datHistory);
            generalReport.ReportSource = ds;

            // Report columns appear in the order they are added here.
            generalReport.ReportColumnDefinition.Add("property",
                new GeneralReportRdlc.ColumnDefinition(70,
                    new Dictionary<string, string>() { { "property", "Vlastnost" } }, true, GeneralReportRdlc.Aggregate.Nothing,
                    GeneralReportRdlc.SortDirection.None, datHistory.Columns["property"].DataType, false,
                    GeneralReportRdlc.Alignment.Left));

            generalReport.ReportColumnDefinition.Add("staraHodnota",
                new GeneralReportRdlc.ColumnDefinition(RdlcConstant.HistoryFieldPortraitWidth,
                    new Dictionary<string, string>() { { "staraHodnota", "Stará hodnota" } }, true,
                    GeneralReportRdlc.Aggregate.Nothing, GeneralReportRdlc.SortDirection.None,
                    datHistory.Columns["staraHodnota"].DataType, true,
                    GeneralReportRdlc.Alignment.Left));

            generalReport.ReportColumnDefinition.Add("novaHodnota",
                new GeneralReportRdlc.ColumnDefinition(RdlcConstant.HistoryFieldPortraitWidth,
                    new Dictionary<string, string>() { { "novaHodnota", "Nová hodnota" } }, true,
                    GeneralReportRdlc.Aggregate.Nothing, GeneralReportRdlc.SortDirection.None,
                    datHistory.Columns["novaHodnota"].DataType, true,
                    GeneralReportRdlc.Alignment.Left));

            generalReport.ReportColumnDefinition.Add("cas",
                new GeneralReportRdlc.ColumnDefinition(50,
                    new Dictionary<string, string>() { { "cas", "Čas" } }, true, GeneralReportRdlc.Aggregate.Nothing,
                    GeneralReportRdlc.SortDirection.None, datHistory.Columns["cas"].DataType, false,
                    GeneralReportRdlc.Alignment.Left));

            generalReport.ReportColumnDefinition.Add("login",
                new GeneralReportRdlc.ColumnDefinition(60,
                    new Dictionary<string, string>() { { "login", "Uživatel" } }, true, GeneralReportRdlc.Aggregate.Nothing,
                    GeneralReportRdlc.SortDirection.None, datHistory.Columns["login"].DataType, false,
                    GeneralReportRdlc.Alignment.Left));

            generalReport.ReportColumnDefinition.Add("loginZastupovanyUzivatel",
                new GeneralReportRdlc.ColumnDefinition(60,
                    new Dictionary<string, string>() { { "loginZastupovanyUzivatel", "Zastup. uživatel" } }, true,
                    GeneralReportRdlc.Aggregate.Nothing, GeneralReportRdlc.SortDirection.None,
                    datHistory.Columns["loginZastupovanyUzivatel"].DataType, false,
                    GeneralReportRdlc.Alignment.Left));

            // jmenoObjektu sorts ascending and is used as the grouping column below.
            generalReport.ReportColumnDefinition.Add("jmenoObjektu",
                new GeneralReportRdlc.ColumnDefinition(100,
                    new Dictionary<string, string>() { { "jmenoObjektu", "Objekt" } }, true,
                    GeneralReportRdlc.Aggregate.Nothing, GeneralReportRdlc.SortDirection.Ascending,
                    datHistory.Columns["jmenoObjektu"].DataType, false,
                    GeneralReportRdlc.Alignment.Left));

            // poradoveCisloZmeny also sorts ascending.
            generalReport.ReportColumnDefinition.Add("poradoveCisloZmeny",
                new GeneralReportRdlc.ColumnDefinition(100,
                    new Dictionary<string, string>() { { "poradoveCisloZmeny", "Číslo změny" } }, false,
                    GeneralReportRdlc.Aggregate.Nothing, GeneralReportRdlc.SortDirection.Ascending,
                    datHistory.Columns["poradoveCisloZmeny"].DataType, false,
                    GeneralReportRdlc.Alignment.Left));

            // The history is grouped per object, taking the group's sort direction from the
            // jmenoObjektu column.
            var groupByColumn = generalReport.ReportColumnDefinition["jmenoObjektu"];
            generalReport.ReportGroupDefinition.Add("jmenoObjektu",
                new GeneralReportRdlc.GroupDefinition(new GeneralReportRdlc.SectionGroupFooter(),
                    new GeneralReportRdlc.SectionGroupHeader(), GeneralReportRdlc.Aggregate.Sum,
                    groupByColumn.SortDirection, null, false));

            // Tells GeneralReportRdlc that this is a history print. Filter and sort texts are
            // hidden, while the record count is shown.
            generalReport.IsHistoryPrint = true;

            generalReport.FixedColumnWidth = true;
            generalReport.ShowFilterKriteriaOnReport = false;
            generalReport.ShowSortKriteriaOnReport = false;
            generalReport.SortKriteriaVisibleOnReport = false;
            generalReport.FilterKriteriaVisibleOnReport = false;
            generalReport.ShowNumberOfRecords = true;
            return generalReport;
        }

        /// <summary>
        /// Maps the colour condition to an RDLC comparison operator. Any enum value not listed
        /// here, including an equality condition, maps to "=".
        /// </summary>
        private static string returnCondition(CYVETO.WinControls.Custom.ColorConditionsEnum colorConditionsEnum)
        {
            string condition = "=";
            if (colorConditionsEnum.Equals(CYVETO.WinControls.Custom.ColorConditionsEnum.Vetsi))
                condition = ">";
            else if (colorConditionsEnum.Equals(CYVETO.WinControls.Custom.ColorConditionsEnum.VetsiNeboStejne))
                condition = ">=";
            else if (colorConditionsEnum.Equals(CYVETO.WinControls.Custom.ColorConditionsEnum.Mensi))
                condition = "<";
            else if (colorConditionsEnum.Equals(CYVETO.WinControls.Custom.ColorConditionsEnum.MensiNeboStejne))
                condition = "<=";
            else if (colorConditionsEnum.Equals(CYVETO.WinControls.Custom.ColorConditionsEnum.Rozdilne))
                condition = "<>";
            // Callers compare the result with "=" and "<>" to handle null values, so these two
            // strings must stay exactly as they are.
            return condition;
        }
        #endregion
    }
}
