/*
 * Configures a picker over cRSPKodyDruhoveTrideniAgenda. Rows are keyed by id and shown by kod,
 * with nazev as the detail field, and the picker is cached as cRSPKodyDruhoveTrideni. The
 * attributed subclass only adds its MDA name.
 */
using CYVETO.WinControls;

using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Generovaná verze - číselník pro Kódy druhového třídění
    /// </summary>
    public class CiselnikRSPKodyDruhoveTrideniGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Forwards the operator and prefill strings to the base constructor.
        /// </summary>
        public CiselnikRSPKodyDruhoveTrideniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyDruhoveTrideniGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            // The popup captions name the druhove trideni in full instead of a bare Kód or Název.
            this.AddPopupColumn("kod", "Kód druhového třídění", 80);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název druhového třídění", 80);

            // The cache id is the Init source name without its Agenda suffix.
            IDProCache = "cRSPKodyDruhoveTrideni";

            //konfigurace pro AV
            this.Init("cRSPKodyDruhoveTrideniAgenda");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník Kódy druhového třídění
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyDruhoveTrideni")]
    public class CiselnikRSPKodyDruhoveTrideni : CiselnikRSPKodyDruhoveTrideniGen
	{
    }
}
