using System.Data;

using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;
using CYVETO.WinControls.Report;

namespace CYVETO.XAMLControls.Reports
{
    /// <summary>
    /// Okno sestavy WPF klienta (XAMLReportGrid). Sestavu pripravuje a ukazuje okno sestav
    /// frmReports, pres ktere WPF klient tiskne i ostatni sestavy (ShowReport).
    /// </summary>
    public class frmSestavySestava : frmReports
    {
        public frmSestavySestava(PraAgenda agenda)
            : base(agenda)
        {
        }

        /// <summary>
        /// Pripravi sestavu podle definice nad predanymi daty. Sestava bez trideni a filtru se
        /// hned vytvori, takze vystup jinam nez na obrazovku vznikne uz zde; jinak ji uzivatel
        /// spusti z okna po zadani filtru.
        /// </summary>
        public void Nacti(DefiniceSestavy definiceSestavy, DataSet dataSource)
        {
            PrepareTabsAndForms(ref definiceSestavy, dataSource);
            if (!definiceSestavy.HaveSort && !definiceSestavy.HaveFilter)
                AvReportTab_SelectedIndexChanged(null, null);
        }
    }
}
