/*
 * Configures a picker over cRSPKodyOrganizacniUroven. Rows are keyed by id and shown by kod, with
 * popis as the detail field, and both columns appear in the popup with full captions. The
 * attributed subclass only adds its MDA name.
 */
using CYVETO.WinControls;

using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Generovaná verze - číselník pro Kódy organizační úrovně
    /// </summary>
    public class CiselnikRSPKodyOrganizacniUrovenGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Forwards the operator and prefill strings to the base constructor.
        /// </summary>
        public CiselnikRSPKodyOrganizacniUrovenGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyOrganizacniUrovenGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód organizační úrovně", 80);
            // No IDProCache is assigned before Init, unlike the RSP pickers that name a cache.
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis organizační úrovně", 80);

            //konfigurace pro AV
            this.Init("cRSPKodyOrganizacniUroven");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník Kódy organizační úrovně
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyOrganizacniUroven")]
    public class CiselnikRSPKodyOrganizacniUroven : CiselnikRSPKodyOrganizacniUrovenGen
	{
    }
}
