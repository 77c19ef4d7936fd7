using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Pripravi objekt sestavy podle jeji definice: nacte data (nejsou-li predana), podle formatu sestavy
    /// vytvori Crystal (ReportDocument) nebo RDLC (LocalReport) sestavu s daty a urci velikost papiru,
    /// zda je na sestave filtr a hodnoty hlavni sestavy a podsestav.
    /// </summary>
    public class ReturnReport
    {
        public ReturnReport()
        {
            PaperSize = "A4";
        }

        /// <summary>
        /// Data sestavy (predana nebo nactena).
        /// </summary>
        public DataSet ReportDataSource { get; private set; }
        /// <summary>
        /// Velikost papiru sestavy pro zobrazeni, napr. "A4".
        /// </summary>
        public string PaperSize { get; set; }
        /// <summary>
        /// Sestava ma pole s textem filtru (filter_k).
        /// </summary>
        public bool IsFilterOnReport { get; set; }
        /// <summary>
        /// Hodnoty (formula fields) hlavni sestavy.
        /// </summary>
        public Dictionary<string, string> ReportMainValues { get; private set; }
        /// <summary>
        /// Data podsestav podle jmena podsestavy (tabulky dat mimo prvni).
        /// </summary>
        public Dictionary<string, object> SubReportObject { get; private set; }
        /// <summary>
        /// Hodnoty podsestav podle jmena podsestavy.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> SubReportValues { get; private set; }

        public object ReturnReportObject(DefiniceSestavy definiceSestavy, DataSet dataSource, CYVETO.LanbeVan.Servis.cUserActivity userActivityLog)
        {
            if (dataSource == null)
            {
                dataSource = cBaseDataCommunication.VratDataSetZSQL(definiceSestavy.IDProc.ToString(), definiceSestavy.SessionId,
                    definiceSestavy.WhereProNacteniDatSestavy, definiceSestavy.AddpProNacteniDatSestavy);
            }
            ReportDataSource = dataSource;
            if (userActivityLog != null && dataSource.Tables.Count > 0)
                userActivityLog.ZalogujRozsah(dataSource.Tables[0]);

            if (!definiceSestavy.ShowEmptyReport && (dataSource.Tables.Count == 0 || dataSource.Tables[0].Rows.Count == 0))
                throw new EmptyReport("Sestava neobsahuje žádná data.");

            ReportMainValues = new Dictionary<string, string>();
            if (definiceSestavy.FormulaFields != null)
            {
                foreach (DictionaryEntry item in definiceSestavy.FormulaFields)
                    ReportMainValues[item.Key.ToString()] = item.Value == null ? null : item.Value.ToString();
            }
            IsFilterOnReport = ReportMainValues.ContainsKey("filter_k");

            // Podsestavy dostanou dalsi tabulky dat (podle jmena tabulky) a stejne hodnoty jako hlavni sestava.
            SubReportObject = new Dictionary<string, object>();
            SubReportValues = new Dictionary<string, Dictionary<string, string>>();
            for (int i = 1; i < dataSource.Tables.Count; i++)
            {
                SubReportObject[dataSource.Tables[i].TableName] = dataSource.Tables[i];
                SubReportValues[dataSource.Tables[i].TableName] = new Dictionary<string, string>(ReportMainValues);
            }

            if (definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.CrystalReports))
                return vytvorCrystal(definiceSestavy, dataSource);
            return vytvorRdlc(definiceSestavy, dataSource);
        }

        private object vytvorCrystal(DefiniceSestavy definiceSestavy, DataSet dataSource)
        {
            CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            // sablona (cesta od adresare sablon, napr. EDS\Formulare\...rpt) je na disku serveru v SablonyRPT
            // a nacte se z mistni kopie v TempRPT, jako General.rpt pri startu programu
            report.Load(new CYVETO.WinControls.Utils.ReadServerFiles().ReturnLocation(
                definiceSestavy.PathRpt.ToString().Replace('\\', Path.DirectorySeparatorChar), "TempRPT", "SablonyRPT"));
            report.SetDataSource(dataSource);
            bool naSirku = definiceSestavy.ReportPaperOrientation.Equals(ReportUtility.ReportPaperOrientations.Landscape)
                || (!definiceSestavy.Portrait.IsNull && !definiceSestavy.Portrait.IsTrue);
            report.PrintOptions.PaperOrientation = naSirku ? CrystalDecisions.Shared.PaperOrientation.Landscape : CrystalDecisions.Shared.PaperOrientation.Portrait;
            if (report.PrintOptions.PaperSize.Equals(CrystalDecisions.Shared.PaperSize.PaperA3)) PaperSize = "A3";
            else if (report.PrintOptions.PaperSize.Equals(CrystalDecisions.Shared.PaperSize.PaperA4)) PaperSize = "A4";
            return report;
        }

        private object vytvorRdlc(DefiniceSestavy definiceSestavy, DataSet dataSource)
        {
            Microsoft.Reporting.WinForms.LocalReport report = new Microsoft.Reporting.WinForms.LocalReport();
            // Sablona .rdlc se nacte ze souboru; generovana sestava (GeneralReportRdlc) si definici sestavi pri zobrazeni.
            if (definiceSestavy.PathRpt != null && !definiceSestavy.PathRpt.IsNull && File.Exists(definiceSestavy.PathRpt.ToString()))
            {
                using (FileStream fs = File.OpenRead(definiceSestavy.PathRpt.ToString()))
                    report.LoadReportDefinition(fs);
            }
            string jmenoDat = string.IsNullOrEmpty(dataSource.DataSetName) ? "NewDataSet" : dataSource.DataSetName;
            if (dataSource.Tables.Count > 0)
                report.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(jmenoDat, dataSource.Tables[0]));
            if (definiceSestavy.GeneralReportRdlc != null)
                PaperSize = definiceSestavy.GeneralReportRdlc.ReportPaperSize.ToString();
            return report;
        }
    }
}
