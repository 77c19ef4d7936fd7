/*
 * Configures the agenda picker over cERMSAgenda. Rows are keyed by id and shown by nazev, with
 * tabulka as the detail field, and both columns appear in the popup. The attributed subclass only
 * registers it under its MDA name.
 */
using CYVETO.WinControls;
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ERMS
{
    public class CiselnikERMSAgendaGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        public CiselnikERMSAgendaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikERMSAgendaGen()
        {
        }

        protected override void InitializeFromMDA()
        {
			this.KeyField = "id";
            this.DisplayField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            // Unlike several other pickers here, this one sets no IDProCache before Init.
            this.DetailField = "tabulka";
            this.AddPopupColumn("tabulka", "Tabulka", 80);
            //konfigurace pro XAML
            this.Init("cERMSAgenda");
        }
    }

	/// <summary>
	/// Verze číselníku: Číselník agend
	/// </summary>
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSAgenda")]
    public class CiselnikERMSAgenda : CiselnikERMSAgendaGen
	{
    }
}
