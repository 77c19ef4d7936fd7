/*
 * Configures a picker keyed by id and shown by nazev, with no detail field and the description
 * label hidden. It is cached as cERMSSkartacniRezim. The attributed subclass only adds its MDA
 * name.
 */
using CYVETO.WinControls;
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ERMS
{
    public class CiselnikERMSSkartacniRezimGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        public CiselnikERMSSkartacniRezimGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikERMSSkartacniRezimGen()
        {
        }

        protected override void InitializeFromMDA()
        {
			this.KeyField = "id";
            this.DisplayField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            this.PopisekVisible = false;
			// This cache id differs from the cERMSSkartacniRezimAgenda name passed to Init below.
			this.IDProCache = "cERMSSkartacniRezim";
            //konfigurace pro XAML
            this.Init("cERMSSkartacniRezimAgenda");
        }
    }

	/// <summary>
	/// Verze číselníku: Číselník skartačních režimů
	/// </summary>
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSSkartacniRezim")]
    public class CiselnikERMSSkartacniRezim : CiselnikERMSSkartacniRezimGen
	{
    }
}
