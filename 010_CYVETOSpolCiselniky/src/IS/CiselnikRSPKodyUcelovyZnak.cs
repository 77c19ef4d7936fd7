/*
 * Configures a picker over cRSPKodyUcelovyZnak. Rows are keyed by id and shown by kod, with popis
 * as the detail field, both listed in the popup. The attributed subclass only adds its MDA name.
 */
using CYVETO.WinControls;

using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Generovaná verze - číselník pro Kódy účelového znaku
    /// </summary>
    public class CiselnikRSPKodyUcelovyZnakGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Passes the three strings unchanged to the base constructor.
        /// </summary>
        public CiselnikRSPKodyUcelovyZnakGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyUcelovyZnakGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            // No IDProCache is set before Init in this picker.
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 80);

            //konfigurace pro AV
            this.Init("cRSPKodyUcelovyZnak");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník Kódy účelového znaku
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyUcelovyZnak")]
    public class CiselnikRSPKodyUcelovyZnak : CiselnikRSPKodyUcelovyZnakGen
	{
    }
}
