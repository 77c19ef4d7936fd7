/*
 * Configures a picker over cVisTechSkupinaZakaznik that keys rows by id and shows them by nazev
 * alone. It sets no detail field, cache id or hidden description label. The attributed subclass
 * only adds its MDA name.
 */
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VIS
{
    /// <summary>
    /// Číselník technologických skupin zákazníků z OTN2000.
    /// </summary>
    public class CiselnikVisTechSkupinaZakaznikGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        /// <summary>
        /// Forwards the operator and prefill strings to the base constructor.
        /// </summary>
        public CiselnikVisTechSkupinaZakaznikGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikVisTechSkupinaZakaznikGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            //konfigurace pro XAML
            this.Init("cVisTechSkupinaZakaznik");
        }
    }

    /// <summary>
    /// Verze číselníku: Číselník technologických skupin zákazníků z OTN2000.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisTechSkupinaZakaznik")]
    public class CiselnikVisTechSkupinaZakaznik : CiselnikVisTechSkupinaZakaznikGen
	{
    }
}
