/*
 * Configures a report-definition picker keyed by id that shows jmeno with nadpis as detail, lists
 * both as popup columns, and registers it under its MDA name.
 */
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.RD
{
    /// <summary>
    /// This picker derives from AvCiselnik, not CYVETOCiselnik like most of the others here.
    /// </summary>
    public class CiselnikRDReportDefinitionGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRDReportDefinitionGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }
        public CiselnikRDReportDefinitionGen()
        {
        }
        /// <summary>
        /// The key, display and detail fields and the columns are all set before Init, which is the
        /// last step.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Ciselnik
            this.KeyField = "id";
            // Hodnotove pole
            this.DisplayField = "jmeno";
            // pridat sloupec
            this.AddPopupColumn("jmeno", "Jméno", 80);
            // pridat hodnotu
            this.DetailField = "nadpis";
            // pridat sloupec
            this.AddPopupColumn("nadpis", "Nadpis", 80);

            // The cache id cRDReportDefinition differs from the cRDReportDefinitionAgenda source
            // passed to Init.
            this.IDProCache = "cRDReportDefinition";

            // inicializace
            Init("cRDReportDefinitionAgenda");

        }

        

    }
    /// <summary>
    /// The subclass adds nothing and exists to carry the MDA name.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRDReportDefinition")]
    public class CiselnikRDReportDefinition : CiselnikRDReportDefinitionGen { }
}
