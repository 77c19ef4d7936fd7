/*
 * Configures a picker over cRSPKodyTypZavaznyParametr. Rows are keyed by id and shown by kod, with
 * popis as the detail field, and both columns appear in the popup with full captions. The
 * attributed subclass only adds its MDA name.
 */
using CYVETO.WinControls;

using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Generovaná verze - číselník pro Kódy typu závazného parametru
    /// </summary>
    public class CiselnikRSPKodyTypZavaznyParametrGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Forwards the operator and prefill strings to the base constructor.
        /// </summary>
        public CiselnikRSPKodyTypZavaznyParametrGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyTypZavaznyParametrGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód typu závazného parametru", 80);
            // No IDProCache is set here; Init follows the column setup directly.
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis typu závazného parametru", 80);

            //konfigurace pro AV
            this.Init("cRSPKodyTypZavaznyParametr");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník Kódy typu závazného parametru
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyTypZavaznyParametr")]
    public class CiselnikRSPKodyTypZavaznyParametr : CiselnikRSPKodyTypZavaznyParametrGen
	{
    }
}
