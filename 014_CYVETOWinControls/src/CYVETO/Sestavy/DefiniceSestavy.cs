using System;
using System.Collections;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Definice tisku sestavy: ktera sestava (soubor, cislo, kod, procedura s daty), jak se tiskne
    /// a s jakymi daty filtru. Nese se mezi filtrem, ciselniky filtru (podle sestavy upravuji nabidku)
    /// a zobrazenim sestavy.
    /// </summary>
    [Serializable]
    public class DefiniceSestavy
    {
        public DefiniceSestavy(DBGuid sessionId)
        {
            this.SessionId = sessionId;
            // tisky ShowReport.ReportGrid ukazuji okno sestavy jen se sirokym vystupem a zadny z volajicich
            // vystup nenastavuje: siroky vystup je vychozi
            this.ReportOutput = ReportUtility.ReportOutputs.Siroka;
        }

        public DefiniceSestavy(DBGuid sessionId, DBGuid user_id, string machineName)
            : this(sessionId)
        {
            this.User_id = user_id;
            this.MachineName = machineName;
        }

        public DBGuid SessionId { get; private set; }
        public DBGuid User_id { get; private set; }
        public string MachineName { get; private set; }

        /// <summary>
        /// Id sestavy v seznamu sestav.
        /// </summary>
        public string ID { get; set; }
        public DBString Kod { get; set; }
        public DBString CisloSestavy { get; set; }
        public DBString Text { get; set; }
        public DBString PathRpt { get; set; }

        /// <summary>
        /// SQL objekt (procedura), ktery vraci data sestavy.
        /// </summary>
        public DBString IDProc { get; set; }
        public DBBool Portrait { get; set; }
        public DBBool UserModified { get; set; }
        public bool PosilatParametr { get; set; }
        public string PevnyWhere { get; set; }
        public string Titulek { get; set; }
        public string TitulekPopis { get; set; }
        public string WhereProNacteniDatSestavy { get; set; }
        public Hashtable AddpProNacteniDatSestavy { get; set; }
        public Hashtable FormulaFields { get; set; }
        public bool HaveFilter { get; set; }
        public bool HaveSort { get; set; }
        public bool HaveReport { get; set; }
        public bool GeneralTemplate { get; set; }
        public bool ObecnaSestava { get; set; }
        public bool ShowEmptyReport { get; set; }
        public bool ShowFilter { get; set; }
        public bool IsGrid { get; set; }
        public bool IsTree { get; set; }
        public bool UserRdlc { get; set; }

        /// <summary>
        /// Polozky filtru sestavy (z nich frmFilter sestavi sve prvky where).
        /// </summary>
        public SloupecekProSestavu[] SloupeckySestavy { get; set; }
        /// <summary>
        /// Sloupce, podle kterych lze sestavu tridit (frmSort).
        /// </summary>
        public SloupecekProSestavuSortovaci[] SloupeckySestavySortovaci { get; set; }
        public ReportUtility.ReportPaperOrientations ReportPaperOrientation { get; set; }
        /// <summary>
        /// Nastaveni obecne sestavy ze seznamu (Crystal).
        /// </summary>
        public GeneralReport GeneralReport { get; set; }
        /// <summary>
        /// Definice generovane RDLC sestavy.
        /// </summary>
        public GeneralReportRdlc GeneralReportRdlc { get; set; } = new GeneralReportRdlc();
        /// <summary>
        /// Cim se sestava zpracuje (Crystal, RDLC ...); nastavuje ReportUtility.SetSideProcessingAndFormat.
        /// </summary>
        public ReportUtility.ReportFormats ReportFormat { get; set; }
        public ReportUtility.ReportOutputs ReportOutput { get; set; }
        public ReportUtility.SideProcessings SideProcessing { get; set; }
    }
}
