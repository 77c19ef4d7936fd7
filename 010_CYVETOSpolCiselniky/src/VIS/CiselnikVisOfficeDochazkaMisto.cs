/*
 * Configures a lookup keyed on id that displays misto, with popis as its detail, and lists both in
 * the popup. It calls Init with cVisOfficeDochazkaMisto without assigning an IDProCache.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.VIS
{
	public class CiselnikVisOfficeDochazkaMistoGen : CYVETOCiselnik
	{
		public CiselnikVisOfficeDochazkaMistoGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikVisOfficeDochazkaMistoGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "misto";
			this.AddPopupColumn("misto", "Místo", 80);

			this.DetailField = "popis";
			this.AddPopupColumn("popis", "Popis", 80);

			// Init is the final step, after key, display, detail and both popup columns are
			// configured.
			this.Init("cVisOfficeDochazkaMisto");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikVisOfficeDochazkaMisto")]
	public class CiselnikVisOfficeDochazkaMisto : CiselnikVisOfficeDochazkaMistoGen
	{																						  
		public CiselnikVisOfficeDochazkaMisto() : base()
		{
			
		}	}
}
