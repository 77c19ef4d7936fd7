using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;

namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Formular filtru sestavy, jak jej pouziva okno sestav (frmReports): podminky a parametry pro nacteni
    /// dat, texty do hlavicky a paticky sestavy, ulozeni filtru a udalosti kolem tisku.
    /// </summary>
    public interface IfrmReportsSeVsemaVlastnostma
    {
        void NactiSeZDefiniceSestavy(DefiniceSestavy definice);

        string Where { get; set; }
        Hashtable AdditionalParms { get; set; }
        Hashtable FormulaFields { get; set; }
        DataTable DataSourceProSestavu { get; set; }
        string ProceduraSestavy { get; set; }
        string JmenoSestavy { get; set; }
        string JmenoRPTFajlu { get; set; }
        string Titulek { get; set; }
        string FiltrKriteriaCzech { get; set; }
        string Vypracoval { get; set; }
        string Schvalil { get; set; }
        string Sestavil { get; set; }
        string[,] Polozky { get; set; }
        bool ShowItemCount { get; set; }
        bool SporivejTisk { get; set; }
        ReportUtility.ReportPaperOrientations PaperOrientation { get; set; }
        EventHandler AfterPrint { get; set; }
        CancelEventHandler BeforePrint { get; set; }

        bool CheckControl();
        bool CriteriaValidated();
        void SetProcedureParams();
        void SaveFilter();
        string SetSaveFilterValues();
        void GetSavedFilterValues(string[,] sFilter);
    }
}
