/*
 * Configures a lookup keyed on id that displays nazev, with poznamka as its detail, and lists both
 * as popup columns. No IDProCache is set, and the attributed subclass only chains to its base.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.SV
{
	public class CiselnikUdalostGen : CYVETOCiselnik
	{
		public CiselnikUdalostGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikUdalostGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "nazev";
			this.AddPopupColumn("nazev", "Název", 80);

			// poznamka serves both as the detail field and as the second popup column.
			this.DetailField = "poznamka";
			this.AddPopupColumn("poznamka", "Poznámka", 80);

			this.Init("cUdalost");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikUdalost")]
	public class CiselnikUdalost : CiselnikUdalostGen
	{																						  
		public CiselnikUdalost() : base()
		{
			
		}	}
}
