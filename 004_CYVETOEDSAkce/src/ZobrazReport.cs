/*
 * Builds the dataset behind the EDS/SMVS form report and shows it as a preview. The constructor
 * lays out seven tables whose order is the index that VratDataTable uses. Callers fill tables
 * through VratDataTable, except the first, which naplnProjektUcastnik fills from the two panels.
 * Zobraz then passes the whole dataset, with a template chosen by VratSestavu, to the report
 * viewer. Rows stay in the dataset between calls, and only the first table is cleared by this
 * class, so later previews show whatever the other tables still hold.
 */
using System;
using System.Collections;
using System.Data;

using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.Sestavy;
using CYVETO.WinControls.Report;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Tisk formuláře EDS/SMVS (položka menu PRINTLOCAL). Sestaví dataset sestavy, jehož tabulky plní
    /// záložky formuláře, a zobrazí jej šablonou formuláře podle běžící aplikace.
    /// Pořadí tabulek: 0 projekt a účastník, 1 parametry, 2 harmonogram, 3 bilance, 4 poznámky,
    /// 5 indikátory, 6 cíle (záměr).
    /// </summary>
    public class ZobrazReport
    {
        /// <summary>
        /// Relative template paths; VratSestavu returns one of them, and Zobraz puts it into the
        /// report definition.
        /// </summary>
        public const string SestavaEDS = @"EDS\Formulare\EDSFormular.rpt";
        public const string SestavaSMVS = @"EDS\Formulare\SMVSFormular.rpt";

        /// <summary>
        /// Created once in the constructor and kept for the life of the object, so every table must
        /// exist before any fill or VratDataTable call.
        /// </summary>
        private DataSet dsReport;

        public ZobrazReport()
        {
            dsReport = new DataSet("EDSFormular");
            // This is the first table added, so pridejTabulku gives it no poradoveCislo column and
            // every column is a string.
            pridejTabulku("MainReportData", typeof(string),
                // projekt (ProjektPanel)
                "cisloEDS", "cisloSF", "nazev", "kodKapitola", "kodTypProjektu", "kodDotacniTitul", "kodUcel",
                "kodStredisko", "kodPriority", "prioritaSpravce", "prioritaSpravce2", "formaDotace", "mena",
                "mistoRealizace", "kodUzemiRealizace", "kodStatuRealizace", "ksd", "paragraf", "liniovaStavba",
                // účastník (UcastnikPanel)
                "ucastnik", "adresaUcastnika", "kodPravniForma", "popisPravniForma", "kodUzemiUcastnika",
                "nazevUzemiUcastnika", "kodStatuUcastnika", "statUcastnika", "IC_RC_CZU", "DIC", "ucet", "kodBanky",
                "IBAN", "SWIFT", "kontaktOsoba", "kontaktTelefon", "kontaktFax", "kontaktEmail", "statutarEmail",
                "statutarFunkce", "statutarTelefon", "statutar");
            pridejTabulku("Parametry", typeof(string),
                "parametr", "jednotka", "hodnota", "zavaznost", "minHodnota", "maxHodnota");
            pridejTabulku("Harmonogram", typeof(string),
                "kodRadku", "popisRadku", "zavaznostDatumZahajeni", "zavaznostDatumUkonceni");
            // The date columns are added after pridejTabulku so they are typed DateTime rather
            // than string, and they come after poradoveCislo and the four string columns.
            dsReport.Tables["Harmonogram"].Columns.Add("datumZahajeni", typeof(DateTime));
            dsReport.Tables["Harmonogram"].Columns.Add("datumUkonceni", typeof(DateTime));
            pridejTabulku("Bilance", typeof(string),
                "typBilance", "kodRadku", "popisRadku", "ucelovyZnak", "rok", "castka");
            pridejTabulku("Poznamky", typeof(string), "poznamecka");
            pridejTabulku("Indikatory", typeof(string),
                "Cislo", "indikator", "typIndikatoru", "zdroj", "jednotka", "vychoziHodnota", "cilovaHodnota",
                "datumCile", "zavaznost");
            pridejTabulku("Cile", typeof(string), "cilek");
        }

        /// <summary>
        /// Tabulky 1 až 6 mají vždy pořadové číslo řádku, první tabulka má jediný řádek.
        /// </summary>
        private void pridejTabulku(string nazev, Type typ, params string[] sloupce)
        {
            DataTable dt = dsReport.Tables.Add(nazev);
            // Count is read after the Add, so it is 1 for the first table and greater for the
            // rest; for example, adding Parametry makes it 2, so an int poradoveCislo becomes that
            // table's first column.
            if (dsReport.Tables.Count > 1)
                dt.Columns.Add("poradoveCislo", typeof(int));
            // All listed columns get the one type passed in; a column of another type must be
            // added afterwards, as the constructor does for Harmonogram.
            foreach (string sloupec in sloupce)
                dt.Columns.Add(sloupec, typ);
        }

        /// <summary>
        /// Tabulka sestavy podle pořadí (viz popis třídy).
        /// </summary>
        public DataTable VratDataTable(int index)
        {
            // The index follows the order of the Add calls in the constructor; an index outside 0
            // to 6 makes the DataTableCollection indexer throw.
            return dsReport.Tables[index];
        }

        /// <summary>
        /// Naplní jediný řádek hlavní tabulky údaji projektu a účastníka.
        /// </summary>
        public void naplnProjektUcastnik(ProjektPanel projektPanel, UcastnikPanel ucastnikPanel)
        {
            DataTable dt = VratDataTable(0);
            // Clearing first keeps the table at a single row even when the form is printed several
            // times.
            dt.Rows.Clear();
            DataRow dr = dt.NewRow();
            // Both panels write into the same detached row, project first and then participant,
            // and the row joins the table only after both succeed; if either throws, the table is
            // left empty.
            projektPanel.NaplnReportTable(dr);
            ucastnikPanel.NaplnReportTable(dr);
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Šablona sestavy: formulář EDS pro aplikace EDS, ostatní (SMVS) mají šablonu SMVS.
        /// </summary>
        public static string VratSestavu(CYVETOAplication.ApplicationIdentifierEnum aplikace)
        {
            switch (aplikace)
            {
                case CYVETOAplication.ApplicationIdentifierEnum.EDS:
                case CYVETOAplication.ApplicationIdentifierEnum.EDSForm:
                case CYVETOAplication.ApplicationIdentifierEnum.FormularEDS:
                case CYVETOAplication.ApplicationIdentifierEnum.EDSTest:
                case CYVETOAplication.ApplicationIdentifierEnum.eds:
                    return SestavaEDS;
                // Every identifier not listed above, including any added to the enum later, gets
                // the SMVS template.
                default:
                    return SestavaSMVS;
            }
        }

        /// <summary>
        /// Zobrazí náhled sestavy formuláře.
        /// </summary>
        public void Zobraz()
        {
            // The definition is tied to the current session ID, the user ID and the machine name.
            DefiniceSestavy definice = new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id,
                System.Environment.MachineName);
            definice.HaveFilter = false;
            definice.HaveSort = false;
            definice.HaveReport = true;
            definice.GeneralTemplate = false;
            definice.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Portrait;
            // The template follows the identifier of the running application, so the same data can
            // print as either form.
            definice.PathRpt = VratSestavu(CYVETOAplication.Instance.ApplicationIdentifier);

            Hashtable ht = new Hashtable();
            // A single formula field named nahled with the value "A" is handed to the report.
            ht.Add("nahled", "A");
            definice.FormulaFields = ht;

            // The whole dataset is passed with all seven tables in constructor order, including
            // tables that callers never filled.
            ShowReport.ReportGrid(null, definice, dsReport, null);
        }
    }
}
