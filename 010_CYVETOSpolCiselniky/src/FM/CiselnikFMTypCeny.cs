/*
 * Configures a lookup keyed on id that both displays and lists only nazev. Unlike most sibling
 * lookups, it sets no DetailField and no IDProCache before calling Init with cFMTypCeny.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.FM
{
	public class CiselnikFMTypCenyGen : CYVETOCiselnik
	{
		public CiselnikFMTypCenyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikFMTypCenyGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "nazev";
			this.AddPopupColumn("nazev", "Název", 80);

			// IDProCache is not assigned here, so this property keeps whatever value the base
			// class gives it.
			this.Init("cFMTypCeny");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikFMTypCeny")]
	public class CiselnikFMTypCeny : CiselnikFMTypCenyGen
	{																						  
		public CiselnikFMTypCeny() : base()
		{
			
		}	}
}
