/*
 * Configures a picker over cERMSSpisovyPlan that is keyed by id and shown by nazev. The
 * description label is hidden, and no detail field or cache id is set. The attributed subclass
 * only adds its MDA name.
 */
using CYVETO.WinControls;
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ERMS
{
    public class CiselnikERMSSpisovyPlanGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        public CiselnikERMSSpisovyPlanGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikERMSSpisovyPlanGen()
        {
        }

        protected override void InitializeFromMDA()
        {
			this.KeyField = "id";
            this.DisplayField = "nazev";
            this.AddPopupColumn("nazev", "Název", 80);
            // As in the skartacni rezim picker, PopisekVisible is turned off while no DetailField
            // is assigned.
            this.PopisekVisible = false;
			//konfigurace pro XAML
            this.Init("cERMSSpisovyPlan");
        }
    }

	/// <summary>
	/// Verze číselníku: Číselník spisového plánu
	/// </summary>
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSSpisovyPlan")]
    public class CiselnikERMSSpisovyPlan : CiselnikERMSSpisovyPlanGen
	{
    }
}
