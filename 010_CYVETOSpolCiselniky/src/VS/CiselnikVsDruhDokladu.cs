/*
 * Configures a picker over cVsDruhDokladu. Rows are keyed by id and shown by kod, with nazev as
 * the detail field. The attributed subclass only adds its MDA name.
 */
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VS
{
    public class CiselnikVsDruhDokladuGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        public CiselnikVsDruhDokladuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikVsDruhDokladuGen()
        {
        }

        protected override void InitializeFromMDA()
        {
			this.KeyField = "id";
			// Sets the display width to 35 and uses popup widths of 50 and 150, instead of the 80
			// used by the other pickers here.
			this.DisplayWidth = 35;
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód druhu dokladu", 50);
            this.DetailField = "nazev";
            this.AddPopupColumn("nazev", "Název druhu dokladu", 150);
            //konfigurace pro XAML
            this.Init("cVsDruhDokladu");
        }
    }

	/// <summary>
	/// Číselník druhů dokladu.
	/// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVsDruhDokladu")]
    public class CiselnikVsDruhDokladu : CiselnikVsDruhDokladuGen
	{
    }
}
